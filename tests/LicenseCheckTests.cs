using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Licensing;
using Xunit;

namespace WordHTML.Tests
{
    public class LicenseCheckTests
    {
        private static readonly Type LicensedComponent = typeof(ActivationLicenseProvider).GetNestedType("LicensedComponent", BindingFlags.NonPublic);

        private static readonly byte[] Content = Encoding.UTF8.GetBytes("ProductName=WordHTML\nSeatCount=5\nSerialNumber=7340033\nExpiryDate=2030-12-31\n");

        /// <summary>
        /// A licence key in the product's format, signed by a key that the test made, which the
        /// product does not hold.
        /// </summary>
        private static string SignedKey(byte[] content)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                byte[] signature = rsa.SignData(content, "MD5");
                MemoryStream stream = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(stream);
                writer.Write(signature.Length);
                writer.Write(signature);
                writer.Write(content);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        [Fact]
        public void LicenseManager_RefusesTheComponentWithoutAndWithAForeignKey()
        {
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(LicensedComponent));

            string file = Path.Combine(Path.GetDirectoryName(LicensedComponent.Assembly.Location), LicensedComponent.FullName + ".lic");
            File.WriteAllText(file, SignedKey(Content) + "\n");
            try
            {
                Assert.False(LicenseManager.IsValid(LicensedComponent));
                Assert.Throws<LicenseException>(() => LicenseManager.Validate(LicensedComponent));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void VerifySignedData_IsFalseForNullTruncatedAndForgedData()
        {
            byte[] forged = Convert.FromBase64String(SignedKey(Content));

            Assert.False(ActivationLicenseProvider.ActionCallback.VerifySignedData(null));
            Assert.False(ActivationLicenseProvider.ActionCallback.VerifySignedData(new byte[] { 200, 0 }));
            Assert.False(ActivationLicenseProvider.ActionCallback.VerifySignedData(forged));
            Assert.False(new ActivationLicenseProvider.ActionCallback().ValidateKey(Convert.ToBase64String(forged)));
        }

        [Fact]
        public void GenerateBlock_ReadsSuccessiveBlocksAndMovesTheOffset()
        {
            MethodInfo generateBlock = typeof(ActivationLicenseProvider.ActionCallback).GetMethod("GenerateBlock", BindingFlags.NonPublic | BindingFlags.Static);
            byte[] data = { 2, 0, 0, 0, 10, 11, 1, 0, 0, 0, 12 };
            object[] args = { 0, data };

            Assert.Equal(new byte[] { 10, 11 }, generateBlock.Invoke(null, args));
            Assert.Equal(6, args[0]);
            Assert.Equal(new byte[] { 12 }, generateBlock.Invoke(null, args));
            Assert.Equal(11, args[0]);
        }

        [Fact]
        public void VerifyKey_HoldsForTheSignersKeyAndFailsForChangedData()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                byte[] data = (byte[])Content.Clone();
                byte[] signature = rsa.SignData(data, "MD5");
                ActivationLicenseProvider.DerivedKeyMaterial key = ActivationLicenseProvider.DeriveKey(rsa.ToXmlString(false), 1024);

                Assert.True(ActivationLicenseProvider.VerifyKey(key, data, signature));
                Assert.True(new ActivationLicenseProvider.ContextHandle().VerifySignature(rsa.ToXmlString(false), data, signature));
                data[3] ^= 1;
                Assert.False(ActivationLicenseProvider.VerifyKey(key, data, signature));
            }
        }

        [Fact]
        public void ExportParameters_GivesBackWhatImportParametersTook()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                RSAParameters original = rsa.ExportParameters(true);
                ActivationLicenseProvider.DerivedKeyMaterial key = new ActivationLicenseProvider.DerivedKeyMaterial(1024);
                key.ImportParameters(original);
                RSAParameters exported = key.ExportParameters(true);

                Assert.Equal(original.Modulus, exported.Modulus);
                Assert.Equal(original.Exponent, exported.Exponent);
                Assert.Equal(original.D, exported.D);
                Assert.Equal(original.P, exported.P);
                Assert.Equal(original.Q, exported.Q);
                Assert.Equal(original.DP, exported.DP);
                Assert.Equal(original.DQ, exported.DQ);
                Assert.Equal(original.InverseQ, exported.InverseQ);
                Assert.Null(key.ExportParameters(false).D);

                byte[] modulus = (byte[])original.Modulus.Clone();
                modulus[0] = 0;
                key.ImportParameters(new RSAParameters { Modulus = modulus, Exponent = new byte[] { 1, 0, 1 } });
                Assert.Equal(modulus, key.ExportParameters(false).Modulus);
                Assert.Equal(new byte[] { 1, 0, 1 }, key.ExportParameters(false).Exponent);
            }
        }

        [Fact]
        public void KeyReaders_GiveTheValuesOfTheKeysContent()
        {
            string key = SignedKey(Content);
            ActivationLicenseProvider.ActionCallback callback = new ActivationLicenseProvider.ActionCallback();
            ActivationLicenseProvider.ContextHandle context = new ActivationLicenseProvider.ContextHandle();

            Assert.Equal(5, callback.GetSeatCount(key));
            Assert.Equal("WordHTML", callback.GetProductName(key));
            Assert.Equal(new DateTime(2030, 12, 31), callback.GetExpiryDate(key));
            Assert.Equal(5, context.GetSeatCount(key));
            Assert.Equal(7340033uL, context.GetSerialNumber(key));
            Assert.Equal(new DateTime(2030, 12, 31), context.ParseDate(key));
        }

        [Fact]
        public void Activate3_WithAnUnverifiedKey_LeavesTheContextAsItWas()
        {
            ActivationLicenseProvider.ContextHandle context = new ActivationLicenseProvider.ContextHandle();
            DateTime expiry = context.ExpiryDate;

            context.Activate3(SignedKey(Content));

            Assert.False(context.IsActive);
            Assert.Equal(1, context.SeatCount);
            Assert.Equal(0uL, context.SerialNumber);
            Assert.Equal(expiry, context.ExpiryDate);

            string output = ConsoleCapture.Run(() => context.Report("checked"));
            Assert.Equal(string.Format("checked: serial 0, seats 1, expires {0:yyyy-MM-dd}, active False", expiry) + Environment.NewLine, output);
        }

        [Fact]
        public void KeptValues_AndTheClockAndTrialChecks()
        {
            string name = "Test" + Guid.NewGuid().ToString("N");
            ActivationLicenseProvider.StoreValue(name, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, ActivationLicenseProvider.ConvertToBytes(name));
            Assert.Null(ActivationLicenseProvider.ConvertToBytes("Unknown" + Guid.NewGuid().ToString("N")));
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordHTML", name));

            byte[] lastRun = ActivationLicenseProvider.ConvertToBytes("LastRun");
            ActivationLicenseProvider.StoreValue("LastRun", BitConverter.GetBytes(DateTime.Now.AddDays(1).Ticks));
            Assert.True(ActivationLicenseProvider.IsClockTampered());
            ActivationLicenseProvider.StoreValue("LastRun", lastRun ?? BitConverter.GetBytes(DateTime.Now.Ticks));

            Assert.False(ActivationLicenseProvider.ActionCallback.IsTrialPeriod());
            Assert.True(ActivationLicenseProvider.ActionCallback.IsRuntimeValid());
        }
    }
}
