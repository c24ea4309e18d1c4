using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Licensing;
using Xunit;

namespace WordHTML.Tests
{
    /// <summary>
    /// Only the OS and machine-name parts: the hardware parts need WMI, which Mono does not have.
    /// </summary>
    public class MachineIdentityTests
    {
        [Fact]
        public void BuildLicenseString_JoinsTheChosenParts()
        {
            Assert.Equal(Environment.OSVersion.VersionString + "|" + Environment.MachineName, ActivationLicenseProvider.BuildLicenseString(false, false, false, false, false, true, true));
            Assert.Equal("", ActivationLicenseProvider.BuildLicenseString(false, false, false, false, false, false, false));
        }

        [Fact]
        public void Codes_FollowFromTheLicenseString()
        {
            string code = ActivationLicenseProvider.BuildRegistrationCode(false, false, false, false, false, true, true);

            Assert.Matches(new Regex("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$"), code);
            Assert.Equal(code, ActivationLicenseProvider.BuildRegistrationCode(false, false, false, false, false, true, true));
            Assert.NotEqual(code, ActivationLicenseProvider.BuildRegistrationCode(false, false, false, false, false, true, false));
            Assert.Equal(ActivationLicenseProvider.BuildRegistrationCode(false, false, false, false, false, true, false), ActivationLicenseProvider.BuildFingerprint(false, false, false, false, false, true));
            Assert.Equal(ActivationLicenseProvider.EncryptText(ActivationLicenseProvider.BuildLicenseString(false, false, false, false, false, true, true)), ActivationLicenseProvider.BuildActivationCode(false, false, false, false, false, true, true));
            Assert.NotEqual(ActivationLicenseProvider.BuildSignedCode("a", false, false, false, false, false, true), ActivationLicenseProvider.BuildSignedCode("b", false, false, false, false, false, true));
        }

        [Fact]
        public void HashText_IsTheSha256OfTextThenSalt()
        {
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", ActivationLicenseProvider.HashText("abc", ""));
            Assert.Equal(ActivationLicenseProvider.HashText("abc", ""), ActivationLicenseProvider.HashText("a", "bc"));
        }

        [Fact]
        public void ComputeChecksum_IsStableAndChangesWithEachText()
        {
            uint checksum = ActivationLicenseProvider.ComputeChecksum("a", "b", "c");
            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("abc"));

            Assert.Equal((uint)(md5[0] | md5[1] << 8 | md5[2] << 16 | md5[3] << 24), checksum);
            Assert.Equal(checksum, ActivationLicenseProvider.ComputeChecksum("a", "b", "c"));
            Assert.NotEqual(checksum, ActivationLicenseProvider.ComputeChecksum("x", "b", "c"));
            Assert.NotEqual(checksum, ActivationLicenseProvider.ComputeChecksum("a", "x", "c"));
            Assert.NotEqual(checksum, ActivationLicenseProvider.ComputeChecksum("a", "b", "x"));
            Assert.Equal(checksum, Private("ComputeSeed", "a", "b", "c"));
        }

        [Fact]
        public void TextHelpers()
        {
            Assert.Equal("alias", Private("ResolveAlias", "name", "alias"));
            Assert.Equal("name", Private("ResolveAlias", "name", ""));
            Assert.Equal("WordHTML: KEY-1", ActivationLicenseProvider.FormatLicense("WordHTML", "KEY-1"));
            Assert.Equal("Licensed", ActivationLicenseProvider.GetStatusText(true));
            Assert.Equal("Unlicensed", ActivationLicenseProvider.GetStatusText(false));
            Assert.Equal("WordHTML", ActivationLicenseProvider.GetPackageName());
            Assert.Equal("1.0.0.0", ActivationLicenseProvider.GetVersionString());
        }

        [Fact]
        public void EnvironmentChecks_ReadThisProcess()
        {
            Assert.False(ActivationLicenseProvider.IsSandboxed());
#if DEBUG
            Assert.True(ActivationLicenseProvider.IsDebugBuild());
#else
            Assert.False(ActivationLicenseProvider.IsDebugBuild());
#endif
        }

        private static object Private(string name, params object[] args)
        {
            return typeof(ActivationLicenseProvider).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }
    }
}
