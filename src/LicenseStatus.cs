internal enum LicenseStatus
{
    None = 0
}
