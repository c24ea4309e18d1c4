using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Licensing;
using Xunit;

namespace WordHTML.Tests
{
    public class EncryptTextTests
    {
        [Fact]
        public void EncryptText_GivesAesCbcOfUtf16TextAsBase64()
        {
            string encrypted = ActivationLicenseProvider.EncryptText("abc");

            Assert.Equal(24, encrypted.Length);
            using (Aes aes = Aes.Create())
            {
                ICryptoTransform decryptor = aes.CreateDecryptor(Encoding.ASCII.GetBytes("REPLACE_WITH_32_BYTE_SECRET_KEY!"), Encoding.ASCII.GetBytes("REPLACE_WITH_IV!"));
                byte[] cipher = Convert.FromBase64String(encrypted);
                Assert.Equal("abc", Encoding.Unicode.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length)));
            }
            Assert.Equal(16, Convert.FromBase64String(ActivationLicenseProvider.EncryptText("")).Length);
        }
    }
}
