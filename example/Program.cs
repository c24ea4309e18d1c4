using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Web.Services.Protocols;
using LicenseFactories;
using Licensing;
using WordHTML;

/// <summary>
/// Runs the library's jobs once and prints one line a job. The licence server is the stand-in in
/// stubs/, found through WORDHTML_ACTIVATION_URL.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        LicenseInfo info = LicenseInfoFactory.CreateLicenseInfo();
        info.WriteIsTrial(true);
        info.ExpirationDays = 30;
        info.LicenseServer = "licensing.example";
        info.HardwareID = "HW-0001";
        info.WriteIsMetered(true);
        info.WriteMetadata(new SortedList { { "edition", "standard" } });
        Console.WriteLine("Licence record: IsTrial={0}, ExpirationDays={1}, LicenseServer={2}, HardwareID={3}, IsMetered={4}, Metadata edition={5}",
            info.ReadIsTrial(), info.ExpirationDays, info.LicenseServer, info.HardwareID, info.ReadIsMetered(), info.ReadMetadata()["edition"]);

        Console.WriteLine("EncryptText(\"abc\"): " + ActivationLicenseProvider.EncryptText("abc"));
        Console.WriteLine("GetFileSize(1536): " + General.GetFileSize(1536));
        Console.WriteLine("MakeSafeFilename(\"notes/2024.htm\"): " + General.MakeSafeFilename("notes/2024.htm"));

        Type component = typeof(ActivationLicenseProvider).GetNestedType("LicensedComponent", BindingFlags.NonPublic);
        try
        {
            LicenseManager.Validate(component);
            Console.WriteLine("LicenseManager: licensed");
        }
        catch (LicenseException e)
        {
            Console.WriteLine("LicenseManager refused: " + e.Message);
        }

        Console.WriteLine("Registration code (OS and machine name): " + ActivationLicenseProvider.BuildRegistrationCode(false, false, false, false, false, true, true));

        try
        {
            new ActivationLicenseProvider.LicenseClient(Environment.GetEnvironmentVariable("WORDHTML_ACTIVATION_URL")).ProcessBlob(new byte[] { 1, 2, 3 });
            Console.WriteLine("Activation accepted");
        }
        catch (SoapException e)
        {
            Console.WriteLine("Activation refused by the server: " + e.Message);
        }
    }
}
