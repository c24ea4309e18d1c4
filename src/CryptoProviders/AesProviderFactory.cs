// The hidden string table that GetString and DecryptString stand for is not part of this source.
// They return null and decode nothing; nothing here is a decoder for it.
using System.Security.Cryptography;

namespace CryptoProviders
{
    internal static class AesProviderFactory
    {
        internal static SymmetricAlgorithm Create()
        {
            return Aes.Create();
        }

        internal static SymmetricAlgorithm CreateAlgorithm()
        {
            return Aes.Create();
        }

        internal static string GetString(int index)
        {
            return null;
        }

        internal static string DecryptString(int index)
        {
            return null;
        }
    }
}
