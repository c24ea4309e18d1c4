namespace Licensing
{
    internal enum BigNumberSeed
    {
    }
}
