internal class CryptoContext
{
    internal enum CipherState
    {
        None = 0
    }
}
