/*
 * Implements a component license provider that looks for a key in a .lic file beside the assembly
 * and has it checked. It also offers helpers that fingerprint the machine from WMI hardware
 * queries, hash, encrypt and group codes, keep small values on disk, and test for trial expiry,
 * clock rollback, virtual machines, network, trust level and debug builds. The static constructor
 * registers one delegate per operation in Module1.Invoke under ids 201 to 242. Each wrapper method
 * below fetches its delegate by id, casts it and calls it, and many registered lambdas call other
 * wrappers, so one request can pass through the registry several times. Persistent state is kept
 * in files written by StoreValue and read back by ConvertToBytes, such as the FirstRun and LastRun
 * timestamps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using CryptoProviders;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        private uint trialCounter = 1U;

        /// <summary>
        /// Registers 42 handlers, ids 201 through 242. A static constructor runs before any static
        /// member is used, so the registry is filled before the first wrapper call. Each wrapper
        /// casts its entry to a fixed delegate type, so a changed registration must keep that type
        /// or the cast throws InvalidCastException.
        /// </summary>
        static ActivationLicenseProvider()
        {
            Module1.Invoke.Add(201, new CreateLicenseHandler(CreateLicense));
            // The lambda ignores the provider argument and looks only at the assembly folder and
            // the type name.
            Module1.Invoke.Add(202, new AssemblyLicenseResolver((provider, assembly, type) => ReadLicenseFile(assembly, type)));
            Module1.Invoke.Add(203, new MessageDisplayer(message => MessageBox.Show(message)));
            Module1.Invoke.Add(204, new LogLineHandler(Console.WriteLine));
            Module1.Invoke.Add(205, new ParameterlessStringProvider(() => ReadConfigString("ProductKey")));
            Module1.Invoke.Add(206, new StringTransformer(name => ConfigurationManager.AppSettings[name]));
            Module1.Invoke.Add(207, new LicenseStringHandler(JoinParts));
            Module1.Invoke.Add(208, new ParameterlessStringProvider(() => typeof(ActivationLicenseProvider).Assembly.GetName().Version.ToString()));
            Module1.Invoke.Add(209, new ParameterlessStringProvider(() => typeof(ActivationLicenseProvider).Assembly.GetName().Name));
            // The fingerprint is the grouped registration code with the machine flag forced to
            // false, so the machine name never enters it.
            Module1.Invoke.Add(210, new FingerprintHandler((processor, board, bios, disk, network, os) => BuildRegistrationCode(processor, board, bios, disk, network, os, false)));
            // An activation code is the joined hardware string, AES-encrypted and Base64-encoded
            // by EncryptText.
            Module1.Invoke.Add(211, new ActivationCodeHandler((processor, board, bios, disk, network, os, machine) => EncryptText(BuildLicenseString(processor, board, bios, disk, network, os, machine))));
            // The fingerprint of the same six flags acts as the salt. The result is SHA-256 of
            // text followed by a grouped registration code, giving 64 hex characters.
            Module1.Invoke.Add(212, new SignedCodeHandler((text, processor, board, bios, disk, network, os) => HashText(text, BuildFingerprint(processor, board, bios, disk, network, os))));
            Module1.Invoke.Add(213, new RegistrationCodeHandler(GroupCode));
            Module1.Invoke.Add(214, new BoolStringResolver(licensed => licensed ? "Licensed" : "Unlicensed"));
            Module1.Invoke.Add(215, new ParameterlessStringProvider(() => Environment.MachineName));
            // Hashes the three strings after plain concatenation, so ("ab", "c", "") and ("a",
            // "bc", "") give the same checksum. The first four MD5 bytes are read as a uint in the
            // machine's byte order.
            Module1.Invoke.Add(216, new ChecksumHandler((first, second, third) => BitConverter.ToUInt32(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(first + second + third)), 0)));
            // BitConverter.ToString gives uppercase pairs such as "3F-A0-…". With the dashes
            // removed, a SHA-256 digest becomes 64 hex characters.
            Module1.Invoke.Add(217, new HashTextHandler((text, salt) => BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text + salt))).Replace("-", "")));
            Module1.Invoke.Add(218, new DerivedKeyFactory(LoadKey));
            Module1.Invoke.Add(219, new DerivedKeyVerifier(VerifyWithKey));
            // Returns null when no file of that name has been saved yet; callers use null as "not
            // stored".
            Module1.Invoke.Add(220, new ReadResourceBytesHandler(name => File.Exists(ValuePath(name)) ? File.ReadAllBytes(ValuePath(name)) : null));
            Module1.Invoke.Add(221, new SaveBytesHandler(SaveValue));
            // An alias that is null or empty falls back to the name; any other alias wins.
            Module1.Invoke.Add(222, new CombineStringsHandler((name, alias) => string.IsNullOrEmpty(alias) ? name : alias));
            // The seed handler is the checksum wrapper itself, so seeds and checksums agree for
            // the same inputs.
            Module1.Invoke.Add(223, new SeedHandler(ComputeChecksum));
            // Each hardware getter runs one WQL query and takes the first non-empty trimmed value,
            // or "" when none has one.
            Module1.Invoke.Add(224, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT SerialNumber FROM Win32_BIOS"), "SerialNumber")));
            Module1.Invoke.Add(225, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT ProcessorId FROM Win32_Processor"), "ProcessorId")));
            Module1.Invoke.Add(226, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT Version FROM Win32_BIOS"), "Version")));
            Module1.Invoke.Add(227, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT SerialNumber FROM Win32_DiskDrive"), "SerialNumber")));
            Module1.Invoke.Add(228, new StringPairResolver((name, key) => name + ": " + key));
            Module1.Invoke.Add(229, new ManagementStringResolver(FirstValue));
            Module1.Invoke.Add(230, new ManagementQuery(query => new ManagementObjectSearcher(query).Get()));
            Module1.Invoke.Add(231, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT SerialNumber FROM Win32_BaseBoard"), "SerialNumber")));
            // Only adapters with IP enabled are considered, so the result depends on which
            // adapters are active when the query runs.
            Module1.Invoke.Add(232, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT MACAddress FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = True"), "MACAddress")));
            Module1.Invoke.Add(233, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT Description FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = True"), "Description")));
            Module1.Invoke.Add(234, new ParameterlessStringProvider(() => ExtractProperty(QueryWmi("SELECT Name FROM Win32_Processor"), "Name")));
            Module1.Invoke.Add(235, new ParameterlessStringProvider(() => Environment.OSVersion.VersionString));
            Module1.Invoke.Add(236, new ParameterlessStringProvider(Dns.GetHostName));
            Module1.Invoke.Add(237, new BooleanProvider(TrialExpired));
            Module1.Invoke.Add(238, new BooleanProvider(ClockTampered));
            Module1.Invoke.Add(239, new BooleanProvider(RunsInVirtualMachine));
            Module1.Invoke.Add(240, new BooleanProvider(NetworkInterface.GetIsNetworkAvailable));
            Module1.Invoke.Add(241, new BooleanProvider(() => !AppDomain.CurrentDomain.IsFullyTrusted));
            // True only when the assembly carries a DebuggableAttribute with JIT tracking enabled;
            // a missing attribute yields false through the null-conditional access.
            Module1.Invoke.Add(242, new BooleanProvider(() => ((DebuggableAttribute)Attribute.GetCustomAttribute(typeof(ActivationLicenseProvider).Assembly, typeof(DebuggableAttribute)))?.IsJITTrackingEnabled == true));
        }

        /// <summary>
        /// Produces a license only when a key is found and ActionCallback accepts it; otherwise it
        /// returns null. The context and allowExceptions arguments are not consulted.
        /// </summary>
        private static License CreateLicense(ActivationLicenseProvider provider, LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string key = provider.ResolveLicenseKey(type.Assembly, type);
            return key != null && new ActionCallback().ValidateKey(key) ? new ProtectedLicense(instance, key) : null;
        }

        private static string ReadLicenseFile(Assembly assembly, Type type)
        {
            // For a type named Foo.Bar, this looks for Foo.Bar.lic in the folder the assembly was
            // loaded from. Surrounding whitespace and newlines are trimmed from the key.
            string path = Path.Combine(Path.GetDirectoryName(assembly.Location), type.FullName + ".lic");
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        private static string JoinParts(bool processor, bool board, bool bios, bool disk, bool network, bool os, bool machine)
        {
            // Builds the hardware string that activation and registration codes start from. Each
            // flag adds one part, and paired values are concatenated without a separator.
            List<string> parts = new List<string>();
            if (processor)
            {
                parts.Add(GetProcessorId() + GetCpuName());
            }
            if (board)
            {
                parts.Add(GetBoardSerial());
            }
            if (bios)
            {
                parts.Add(GetBiosVersion() + GetSerialNumber());
            }
            if (disk)
            {
                parts.Add(GetDiskSerial());
            }
            if (network)
            {
                parts.Add(GetMacAddress() + GetAdapterProperty());
            }
            if (os)
            {
                parts.Add(GetOsVersion());
            }
            if (machine)
            {
                parts.Add(GetMachineName());
            }
            // Unset flags add no empty slot. With only processor and os set, the result is
            // processor ID plus CPU name, then "|", then the OS version string. With no flags set,
            // the result is "".
            return string.Join("|", parts);
        }

        private static string GroupCode(bool processor, bool board, bool bios, bool disk, bool network, bool os, bool machine)
        {
            // Hashes with an empty salt, so the result depends only on the joined hardware string.
            string hash = HashText(BuildLicenseString(processor, board, bios, disk, network, os, machine), "");
            // Keeps the first 16 of the 64 hex characters in four dash-separated groups, e.g.
            // "3FA0C1D2-…" becomes "3FA0-C1D2-…-…". The Substring calls assume the hash is at
            // least 16 characters long, which SHA-256 hex always is.
            return string.Join("-", hash.Substring(0, 4), hash.Substring(4, 4), hash.Substring(8, 4), hash.Substring(12, 4));
        }

        private static DerivedKeyMaterial LoadKey(string xml, int bits)
        {
            // Creates key material of the requested size and then overwrites it from the XML
            // string; the XML decides the key actually used.
            DerivedKeyMaterial key = new DerivedKeyMaterial(bits);
            key.FromXmlString(xml);
            return key;
        }

        /// <summary>
        /// RSA PKCS#1 v1.5 check of the signature over the data with MD5
        /// </summary>
        private static bool VerifyWithKey(DerivedKeyMaterial key, byte[] data, byte[] signature)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                // Passing false exports only the public parameters, so only public key data is
                // imported for verification. A mismatch returns false rather than throwing.
                rsa.ImportParameters(key.ExportParameters(false));
                return rsa.VerifyData(data, "MD5", signature);
            }
        }

        /// <summary>
        /// Kept values live as files in the folder WordHTML of the user's application data.
        /// </summary>
        private static string ValuePath(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordHTML", name);
        }

        private static void SaveValue(string name, byte[] value)
        {
            // Creates the folder on first save; File.WriteAllBytes replaces any earlier value of
            // the same name.
            Directory.CreateDirectory(Path.GetDirectoryName(ValuePath(name)));
            File.WriteAllBytes(ValuePath(name), value);
        }

        private static string FirstValue(ManagementObjectCollection collection, string name)
        {
            foreach (ManagementBaseObject item in collection)
            {
                // Convert.ToString turns a null property into "", so items with null or blank
                // values are skipped.
                string value = Convert.ToString(item[name]).Trim();
                if (value != "")
                {
                    return value;
                }
            }
            return "";
        }

        private static bool TrialExpired()
        {
            // The first call records the current local time. Later calls read that stored value
            // back instead of writing a new one.
            if (ConvertToBytes("FirstRun") == null)
            {
                StoreValue("FirstRun", BitConverter.GetBytes(DateTime.Now.Ticks));
            }
            DateTime firstRun = new DateTime(BitConverter.ToInt64(ConvertToBytes("FirstRun"), 0));
            // Expired once the stored start is more than TrialDays days ago. With TrialDays 30 and
            // a start 31 days ago, the first test holds. A start later than now, as after the
            // clock is set back, also counts as expired. A stored file shorter than eight bytes
            // makes ToInt64 throw.
            return firstRun < DateTime.Now.AddDays(-new ActionCallback().TrialDays) || firstRun > DateTime.Now;
        }

        private static bool ClockTampered()
        {
            byte[] lastRun = ConvertToBytes("LastRun");
            DateTime now = DateTime.Now;
            // A current time earlier than the last recorded run means the clock went backwards.
            // Returning here leaves LastRun unchanged, so the result stays true until the clock
            // passes the stored value.
            if (lastRun != null && now < new DateTime(BitConverter.ToInt64(lastRun, 0)))
            {
                return true;
            }
            // Every check without rollback moves LastRun forward to now, so each call writes a
            // file.
            StoreValue("LastRun", BitConverter.GetBytes(now.Ticks));
            return false;
        }

        private static bool RunsInVirtualMachine()
        {
            ManagementObjectCollection system = QueryWmi("SELECT Manufacturer, Model FROM Win32_ComputerSystem");
            // Manufacturer and model are joined with a space, so a marker can match in either
            // field.
            string text = ExtractProperty(system, "Manufacturer") + " " + ExtractProperty(system, "Model");
            // The match is a case-insensitive substring test: a model such as "Virtual Machine
            // Platform" would match the "Virtual Machine" marker.
            return new[] { "VMware", "VirtualBox", "Virtual Machine", "QEMU", "KVM", "Xen" }.Any(name => text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// The entry point a LicenseManager calls. It goes through handler 201 to CreateLicense and
        /// returns null when no valid key is found.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            try
            {
                return ((CreateLicenseHandler)Module1.Invoke.Invoke(201)).Invoke(this, context, type, instance, allowExceptions);
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the handler's failure unchanged.
                throw;
            }
        }

        /// <summary>
        /// Handler 202 returns the trimmed contents of the type's .lic file, or null when none
        /// exists.
        /// </summary>
        private string ResolveLicenseKey(Assembly f, Type g)
        {
            try
            {
                return ((AssemblyLicenseResolver)Module1.Invoke.Invoke(202)).Invoke(this, f, g);
            }
            catch
            {
                throw;
            }
        }

        internal static void ShowMessage(string message)
        {
            try
            {
                ((MessageDisplayer)Module1.Invoke.Invoke(203)).Invoke(message);
            }
            catch
            {
                throw;
            }
        }

        internal static void DisplayText(string txt)
        {
            try
            {
                ((LogLineHandler)Module1.Invoke.Invoke(204)).Invoke(txt);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the ProductKey entry from appSettings through ReadConfigString. It is null when
        /// the entry is missing.
        /// </summary>
        private static string GetProductKey()
        {
            try
            {
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(205)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static string ReadConfigString(string name)
        {
            try
            {
                // ConfigurationManager.AppSettings returns null for a name that is not configured.
                return ((StringTransformer)Module1.Invoke.Invoke(206)).Invoke(name);
            }
            catch
            {
                throw;
            }
        }

        internal static string BuildLicenseString(bool processor, bool board, bool bios, bool disk, bool network, bool os, bool machine)
        {
            try
            {
                return ((LicenseStringHandler)Module1.Invoke.Invoke(207)).Invoke(processor, board, bios, disk, network, os, machine);
            }
            catch
            {
                throw;
            }
        }

        internal static string GetVersionString()
        {
            try
            {
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(208)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static string GetPackageName()
        {
            try
            {
                // This is the simple assembly name, without version or culture.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(209)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This takes one flag fewer than BuildLicenseString and BuildActivationCode, because it
        /// goes through a different delegate type (FingerprintHandler) with six parameters.
        /// </summary>
        internal static string BuildFingerprint(bool processor, bool board, bool bios, bool disk, bool network, bool os)
        {
            try
            {
                // Handler 210 ends in BuildRegistrationCode, so the result has the same grouped
                // four-by-four form as a registration code.
                return ((FingerprintHandler)Module1.Invoke.Invoke(210)).Invoke(processor, board, bios, disk, network, os);
            }
            catch
            {
                throw;
            }
        }

        internal static string BuildActivationCode(bool processor, bool board, bool bios, bool disk, bool network, bool os, bool machine)
        {
            try
            {
                // The same flags always give the same output on the same machine, because
                // EncryptText uses a fixed key and IV.
                return ((ActivationCodeHandler)Module1.Invoke.Invoke(211)).Invoke(processor, board, bios, disk, network, os, machine);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The string comes first and the six flags follow, matching SignedCodeHandler's
        /// signature.
        /// </summary>
        internal static string BuildSignedCode(string text, bool processor, bool board, bool bios, bool disk, bool network, bool os)
        {
            try
            {
                // Output is uppercase hex from HashText, salted with the fingerprint of the six
                // flags.
                return ((SignedCodeHandler)Module1.Invoke.Invoke(212)).Invoke(text, processor, board, bios, disk, network, os);
            }
            catch
            {
                throw;
            }
        }

        internal static string BuildRegistrationCode(bool processor, bool board, bool bios, bool disk, bool network, bool os, bool machine)
        {
            try
            {
                // Handler 213 is GroupCode, which hashes the joined hardware string.
                return ((RegistrationCodeHandler)Module1.Invoke.Invoke(213)).Invoke(processor, board, bios, disk, network, os, machine);
            }
            catch
            {
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncryptText(string text)
        {
            // AES accepts 16, 24 or 32 key bytes, and CBC needs a 16-byte IV; other lengths make
            // CreateEncryptor throw.
            byte[] key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_BYTE_SECRET_KEY!");
            byte[] iv = Encoding.ASCII.GetBytes("REPLACE_WITH_IV!");
            SymmetricAlgorithm algorithm = AesProviderFactory.Create();
            algorithm.Mode = CipherMode.CBC;
            ICryptoTransform transform = algorithm.CreateEncryptor(key, iv);
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
            // Encoding.Unicode is UTF-16 little-endian, so whoever decrypts the result must decode
            // with the same encoding.
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            cryptoStream.Write(bytes, 0, bytes.Length);
            // The final padded block is written only on FlushFinalBlock, so ToArray must come
            // after it or the ciphertext would be short.
            cryptoStream.FlushFinalBlock();
            byte[] cipherText = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            // Base64 keeps the ciphertext printable for display or copying.
            return Convert.ToBase64String(cipherText);
        }

        internal static string GetStatusText(bool licensed)
        {
            try
            {
                // Maps true to "Licensed" and false to "Unlicensed".
                return ((BoolStringResolver)Module1.Invoke.Invoke(214)).Invoke(licensed);
            }
            catch
            {
                throw;
            }
        }

        internal static string GetMachineName()
        {
            try
            {
                // Gives Environment.MachineName, which is part of the joined string only when the
                // machine flag is set.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(215)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static uint ComputeChecksum(string first, string second, string third)
        {
            try
            {
                // Goes to handler 216: MD5 of the concatenated strings, cut to 32 bits.
                return ((ChecksumHandler)Module1.Invoke.Invoke(216)).Invoke(first, second, third);
            }
            catch
            {
                throw;
            }
        }

        internal static string HashText(string text, string salt)
        {
            try
            {
                // A null salt concatenates like an empty one, so HashText(t, null) equals
                // HashText(t, "").
                return ((HashTextHandler)Module1.Invoke.Invoke(217)).Invoke(text, salt);
            }
            catch
            {
                throw;
            }
        }

        internal static DerivedKeyMaterial DeriveKey(string f, int g)
        {
            try
            {
                // Goes to LoadKey; the bit count is only the initial size before the XML is
                // loaded.
                return ((DerivedKeyFactory)Module1.Invoke.Invoke(218)).Invoke(f, g);
            }
            catch
            {
                throw;
            }
        }

        internal static bool VerifyKey(DerivedKeyMaterial f, byte[] g, byte[] h)
        {
            try
            {
                // Goes to VerifyWithKey for an MD5-based RSA check.
                return ((DerivedKeyVerifier)Module1.Invoke.Invoke(219)).Invoke(f, g, h);
            }
            catch
            {
                throw;
            }
        }

        internal static byte[] ConvertToBytes(string f)
        {
            try
            {
                // Returns null when nothing has been stored under that name.
                return ((ReadResourceBytesHandler)Module1.Invoke.Invoke(220)).Invoke(f);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Overwrites any value already stored under the same name.
        /// </summary>
        public static void StoreValue(string f, byte[] g)
        {
            try
            {
                ((SaveBytesHandler)Module1.Invoke.Invoke(221)).Invoke(f, g);
            }
            catch
            {
                throw;
            }
        }

        private static string ResolveAlias(string name, string alias)
        {
            try
            {
                // Returns the alias unless it is null or empty.
                return ((CombineStringsHandler)Module1.Invoke.Invoke(222)).Invoke(name, alias);
            }
            catch
            {
                throw;
            }
        }

        private static uint ComputeSeed(string first, string second, string third)
        {
            try
            {
                // Handler 223 forwards to ComputeChecksum, so this equals ComputeChecksum with the
                // same arguments.
                return ((SeedHandler)Module1.Invoke.Invoke(223)).Invoke(first, second, third);
            }
            catch
            {
                throw;
            }
        }

        private static string GetSerialNumber()
        {
            try
            {
                // Reads the BIOS serial; JoinParts appends it after the BIOS version.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(224)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetProcessorId()
        {
            try
            {
                // Reads the processor ID; JoinParts puts the CPU name right after it.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(225)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetBiosVersion()
        {
            try
            {
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(226)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetDiskSerial()
        {
            try
            {
                // Returns "" when no drive reports a non-empty serial.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(227)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static string FormatLicense(string name, string key)
        {
            try
            {
                // Produces "name: key", with a colon and a space between the two.
                return ((StringPairResolver)Module1.Invoke.Invoke(228)).Invoke(name, key);
            }
            catch
            {
                throw;
            }
        }

        internal static string ExtractProperty(ManagementObjectCollection collection, string name)
        {
            try
            {
                // Goes to FirstValue, which returns the first non-empty value or "".
                return ((ManagementStringResolver)Module1.Invoke.Invoke(229)).Invoke(collection, name);
            }
            catch
            {
                throw;
            }
        }

        internal static ManagementObjectCollection QueryWmi(string query)
        {
            try
            {
                // Each call builds a new searcher and runs the WQL query at once through Get().
                return ((ManagementQuery)Module1.Invoke.Invoke(230)).Invoke(query);
            }
            catch
            {
                throw;
            }
        }

        private static string GetBoardSerial()
        {
            try
            {
                // Reads the baseboard serial, used when the board flag is set.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(231)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetMacAddress()
        {
            try
            {
                // Gives the first non-empty MAC address among IP-enabled adapters.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(232)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetAdapterProperty()
        {
            try
            {
                // Gives the description from the same adapter query, which JoinParts appends after
                // the MAC.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(233)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetCpuName()
        {
            try
            {
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(234)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        private static string GetOsVersion()
        {
            try
            {
                // Environment.OSVersion.VersionString, for example in the form "Microsoft Windows
                // NT …".
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(235)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static string GetHostName()
        {
            try
            {
                // Dns.GetHostName may differ from MachineName, since it returns the DNS host name.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(236)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static bool IsTrialExpired()
        {
            try
            {
                // The first call also creates the FirstRun file, so calling this has side effects.
                return ((BooleanProvider)Module1.Invoke.Invoke(237)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static bool IsClockTampered()
        {
            try
            {
                // Each call that finds no rollback updates the stored LastRun time.
                return ((BooleanProvider)Module1.Invoke.Invoke(238)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static bool IsVirtualMachine()
        {
            try
            {
                // Runs a WMI query on every call; no result is cached.
                return ((BooleanProvider)Module1.Invoke.Invoke(239)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static bool IsNetworkAvailable()
        {
            try
            {
                // NetworkInterface.GetIsNetworkAvailable is true when any interface other than
                // loopback or tunnel is up.
                return ((BooleanProvider)Module1.Invoke.Invoke(240)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static bool IsSandboxed()
        {
            try
            {
                // True when the current AppDomain runs with partial trust.
                return ((BooleanProvider)Module1.Invoke.Invoke(241)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal static bool IsDebugBuild()
        {
            try
            {
                // Looks at the attribute on this assembly, not at the calling assembly.
                return ((BooleanProvider)Module1.Invoke.Invoke(242)).Invoke();
            }
            catch
            {
                throw;
            }
        }

        internal partial class StringTable
        {
            /// <summary>
            /// All forty fields have no initializer here, so each stays null until some code
            /// assigns it.
            /// </summary>
            internal static string Text01;

            internal static string Text02;

            internal static string Text03;

            internal static string Text04;

            internal static string Text05;

            internal static string Text06;

            internal static string Text07;

            internal static string Text08;

            internal static string Text09;

            internal static string Text10;

            internal static string Text11;

            internal static string Text12;

            internal static string Text13;

            internal static string Text14;

            internal static string Text15;

            internal static string Text16;

            internal static string Text17;

            internal static string Text18;

            internal static string Text19;

            internal static string Text20;

            internal static string Text21;

            internal static string Text22;

            internal static string Text23;

            internal static string Text24;

            internal static string Text25;

            internal static string Text26;

            internal static string Text27;

            internal static string Text28;

            internal static string Text29;

            internal static string Text30;

            internal static string Text31;

            internal static string Text32;

            internal static string Text33;

            internal static string Text34;

            internal static string Text35;

            internal static string Text36;

            internal static string Text37;

            internal static string Text38;

            internal static string Text39;

            internal static string Text40;
        }
    }
}
