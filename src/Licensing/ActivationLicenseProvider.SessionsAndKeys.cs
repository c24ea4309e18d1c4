/*
 * Holds the state types behind the activation license provider: a session for one activation
 * against a licensing service reached through System.ServiceModel, timer-holding classes for
 * assembly checks and scans, the license object handed to callers, and an RSA key class backed by
 * a small unsigned big-integer type. Most timer-holding classes pair a static instance field with
 * a Timer field, so one shared object of each kind can be reached anywhere in the provider. Key
 * material enters through ImportParameters, which turns big-endian byte arrays into BigNumber
 * words, and leaves through ExportParameters, which pads them back out with GetBytes.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Threading;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// State of one activation against the licensing service
        /// </summary>
        private class LicenseSession
        {
            /// <summary>
            /// Static, so one session is shared by the whole process rather than kept per provider
            /// instance.
            /// </summary>
            internal static LicenseSession SessionInstance;
            /// <summary>
            /// Holding a System.Threading.Timer in a field keeps it reachable while this object is,
            /// since an unreferenced timer can be collected and stop firing.
            /// </summary>
            internal Timer RenewalTimer;
            private ulong LicenseId;
            private byte[] KeyData;
            private int Revision;
            private string ProductName;
            private DateTime IssuedAt;
            private Guid ProductId;
            private int Edition;
            private LicenseService Channel;
            private ActionCallback Record;
            /// <summary>
            /// The constructor stores the channel and this factory as given and opens nothing
            /// itself.
            /// </summary>
            private ChannelFactory<LicenseService> ServiceFactory;
            private bool IsActivated;

            /// <summary>
            /// Only stores its arguments; IsActivated stays false and RenewalTimer stays null until
            /// other code sets them.
            /// </summary>
            public LicenseSession(ulong licenseId, byte[] keyData, Guid productId, int revision, string productName, int edition, ActionCallback record, LicenseService channel, ChannelFactory<LicenseService> factory)
            {
                LicenseId = licenseId;
                KeyData = keyData;
                ProductId = productId;
                Revision = revision;
                ProductName = productName;
                Edition = edition;
                Record = record;
                Channel = channel;
                // The session starts now
                IssuedAt = DateTime.Now;
                ServiceFactory = factory;
            }
        }

        /// <summary>
        /// Periodic check of a signed assembly
        /// </summary>
        private class AssemblyValidator
        {
            /// <summary>
            /// Static, so one validator is shared across the process.
            /// </summary>
            internal static AssemblyValidator ValidatorInstance;
            internal Timer CheckTimer;
            private ActionCallback Record;
            private Assembly ValidatedAssembly;

            /// <summary>
            /// Stores the callback and assembly only; no check runs here and CheckTimer stays null.
            /// </summary>
            public AssemblyValidator(ActionCallback record, Assembly assembly)
            {
                ValidatedAssembly = assembly;
                Record = record;
            }
        }

        private class RefreshScheduler
        {
            /// <summary>
            /// This class holds only a static timer and no instance state.
            /// </summary>
            internal static Timer RefreshTimer;
        }

        private class LicenseScanner
        {
            internal static LicenseScanner ScannerInstance;
            internal Timer ScanTimer;
            /// <summary>
            /// TrialDays and CheckCount are not set by the constructor, so both start at zero.
            /// </summary>
            internal int TrialDays;
            internal int CheckCount;
            private ActionCallback Record;
            private ContextHandle Context;
            private Type TargetType;
            /// <summary>
            /// The empty-array initializers run first and are then replaced by the constructor
            /// arguments, so passing null leaves these fields null.
            /// </summary>
            private byte[] PublicKey = new byte[0];
            private byte[] Signature = new byte[0];

            public LicenseScanner(ActionCallback record, ContextHandle context, Type targetType, byte[] publicKey, byte[] signature)
            {
                Record = record;
                Context = context;
                TargetType = targetType;
                PublicKey = publicKey;
                Signature = signature;
            }
        }

        private class SignatureScanner
        {
            internal static SignatureScanner SignatureScannerInstance;
            internal Timer ScanTimer;
            private ActionCallback Record;
            private ContextHandle Context;
            /// <summary>
            /// RetryCount and MaxRetries are not set by the constructor, so both start at zero.
            /// </summary>
            internal int RetryCount;
            internal int MaxRetries;
            private Type TargetType;
            private byte[] PublicKey = new byte[0];
            private byte[] Signature = new byte[0];

            public SignatureScanner(ActionCallback record, ContextHandle context, Type targetType, byte[] publicKey, byte[] signature)
            {
                Record = record;
                Context = context;
                TargetType = targetType;
                PublicKey = publicKey;
                Signature = signature;
            }
        }

        private class PublicKeyScanner
        {
            internal static PublicKeyScanner InspectorInstance;
            internal Timer InspectTimer;
            private ActionCallback SourceRecord;
            private ContextHandle Scope;
            private Type TargetType;
            private byte[] Key = new byte[0];
            private byte[] Signature = new byte[0];

            public PublicKeyScanner(ActionCallback sourceRecord, ContextHandle scope, Type targetType, byte[] key, byte[] signature)
            {
                SourceRecord = sourceRecord;
                Scope = scope;
                TargetType = targetType;
                Key = key;
                Signature = signature;
            }
        }

        /// <summary>
        /// The attribute ties this type to ActivationLicenseProvider, so LicenseManager uses that
        /// provider when asked to validate or create a license for it.
        /// </summary>
        [LicenseProvider(typeof(ActivationLicenseProvider))]
        private class LicensedComponent
        {
        }

        /// <summary>
        /// License handed out by the provider
        /// </summary>
        private partial class ProtectedLicense : License
        {
            private object Owner;
            private string KeyText;

            /// <summary>
            /// Stores the key text as given, with no check, so LicenseKey can return null.
            /// </summary>
            public ProtectedLicense(object owner, string keyText)
            {
                Owner = owner;
                KeyText = keyText;
            }

            public override string LicenseKey
            {
                get { return KeyText; }
            }

            /// <summary>
            /// The licence holds no resource, so there is nothing to release.
            /// </summary>
            public override void Dispose()
            {
            }
        }

        /// <summary>
        /// RSA key material used to verify license signatures
        /// </summary>
        internal partial class DerivedKeyMaterial : RSA
        {
            private const int PaddingModeStandard = 1;
            private const int PaddingModeOaep = 2;
            /// <summary>
            /// Static and filled once by the static constructor, so every instance shares the same
            /// 18 bytes.
            /// </summary>
            internal static byte[] DigestAlgorithmPrefix;
            /// <summary>
            /// ExportParameters passes this value to GetBytes as a byte count, so 256 pads the
            /// modulus to at least 256 bytes.
            /// </summary>
            internal int KeySizeBits;
            internal BigNumber Modulus;
            internal BigNumber PublicExponent;
            internal BigNumber PrivateExponent;
            internal BigNumber PrimeP;
            internal BigNumber PrimeQ;
            internal BigNumber ExponentP;
            internal BigNumber ExponentQ;
            internal BigNumber CrtCoefficient;

            public DerivedKeyMaterial()
            {
                KeySizeBits = 256;
            }

            public DerivedKeyMaterial(int keySize)
            {
                // Divides by eight, so new DerivedKeyMaterial(2048) stores 256, the same value the
                // parameterless constructor sets.
                KeySizeBits = keySize / 8;
            }

            static DerivedKeyMaterial()
            {
                // DER prefix of the digest info written in front of the hash
                DigestAlgorithmPrefix = new byte[] { 0x30, 0x20, 0x30, 0x0C, 0x06, 0x08, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };
            }

            /// <summary>
            /// The modulus and the private exponent are padded to the key size in bytes, the
            /// primes and their exponents to half of it
            /// </summary>
            public override RSAParameters ExportParameters(bool includePrivateParameters)
            {
                RSAParameters parameters = new RSAParameters();
                // Throws NullReferenceException if nothing has been imported yet, since Modulus is
                // still null.
                parameters.Modulus = Modulus.GetBytes(KeySizeBits);
                // Length zero asks for the minimal bytes: an exponent of 65537 is word 0x00010001,
                // which gives {01,00,01}.
                parameters.Exponent = PublicExponent.GetBytes(0);
                if (includePrivateParameters)
                {
                    parameters.D = PrivateExponent.GetBytes(KeySizeBits);
                    // GetBytes only pads and never truncates, so a prime longer than half the key
                    // size comes back longer than KeySizeBits / 2.
                    parameters.P = PrimeP.GetBytes(KeySizeBits / 2);
                    parameters.Q = PrimeQ.GetBytes(KeySizeBits / 2);
                    parameters.DP = ExponentP.GetBytes(KeySizeBits / 2);
                    parameters.DQ = ExponentQ.GetBytes(KeySizeBits / 2);
                    parameters.InverseQ = CrtCoefficient.GetBytes(KeySizeBits / 2);
                }
                return parameters;
            }

            public override void ImportParameters(RSAParameters parameters)
            {
                Modulus = new BigNumber(parameters.Modulus);
                PublicExponent = new BigNumber(parameters.Exponent);
                // D alone decides whether private parts are read; if D is null the earlier private
                // fields stay unchanged, and if D is set but P is null, the BigNumber constructor
                // throws on data.Length.
                if (parameters.D != null)
                {
                    PrivateExponent = new BigNumber(parameters.D);
                    PrimeP = new BigNumber(parameters.P);
                    PrimeQ = new BigNumber(parameters.Q);
                    ExponentP = new BigNumber(parameters.DP);
                    ExponentQ = new BigNumber(parameters.DQ);
                    CrtCoefficient = new BigNumber(parameters.InverseQ);
                }
            }
        }

        /// <summary>
        /// Unsigned big integer stored as 32 bit words, least significant first
        /// </summary>
        internal partial class BigNumber
        {
            /// <summary>
            /// Words can be longer than WordCount; only the first WordCount words, least
            /// significant first, make up the value.
            /// </summary>
            private uint[] Words;
            private uint WordCount = 1u;

            public BigNumber(BigNumberSeed seed, uint length)
            {
                // All words start at zero and WordCount equals length, so the value is zero until
                // words are written.
                Words = new uint[length];
                WordCount = length;
            }

            public BigNumber(BigNumber other)
            {
                // Clone gives a separate array, so later changes to either number do not affect
                // the other.
                Words = (uint[])other.Words.Clone();
                WordCount = other.WordCount;
            }

            public BigNumber(BigNumber other, uint length)
            {
                // The loop copies other.WordCount words, so length below that throws
                // IndexOutOfRangeException; extra words stay zero and do not enter WordCount.
                Words = new uint[length];
                for (uint i = 0u; i < other.WordCount; i++)
                {
                    Words[i] = other.Words[i];
                }
                WordCount = other.WordCount;
            }

            /// <summary>
            /// Builds the number from big-endian bytes
            /// </summary>
            public BigNumber(byte[] data)
            {
                // For five bytes {01,02,03,04,05} the remainder is 1 and WordCount becomes 2.
                int remainder = data.Length & 3;
                WordCount = (uint)(data.Length >> 2);
                if (remainder != 0)
                {
                    WordCount++;
                }

                Words = new uint[WordCount];

                // Take whole words from the end of the buffer
                int wordIndex = 0;
                // Walking back four bytes at a time from the end, the five-byte example gives
                // Words[0] = 0x02030405 and stops once fewer than four bytes are left.
                for (int last = data.Length - 1; last >= 3; last -= 4)
                {
                    Words[wordIndex++] = (uint)data[last - 3] << 24 | (uint)data[last - 2] << 16 | (uint)data[last - 1] << 8 | data[last];
                }

                // The leading bytes form the highest, partial word
                if (remainder == 1)
                {
                    Words[WordCount - 1u] = data[0];
                }
                else if (remainder == 2)
                {
                    Words[WordCount - 1u] = (uint)data[0] << 8 | data[1];
                }
                else if (remainder == 3)
                {
                    Words[WordCount - 1u] = (uint)data[0] << 16 | (uint)data[1] << 8 | data[2];
                }

                // Leading zero bytes would otherwise count: {00,00,00,00,00,07} fills two words,
                // the high one zero, and Normalize brings WordCount down to 1; empty input leaves
                // WordCount at 0.
                Normalize();
            }

            public BigNumber(uint value)
            {
                // WordCount keeps its initializer of 1, so zero is stored as one zero word.
                Words = new uint[] { value };
            }

            public BigNumber(ulong value)
            {
                // Low half first; for 5UL the high word is zero and Normalize leaves WordCount at
                // 1.
                Words = new uint[] { (uint)value, (uint)(value >> 32) };
                WordCount = 2u;
                Normalize();
            }

            /// <summary>
            /// Drops the high zero words from the count, keeping at least one
            /// </summary>
            private void Normalize()
            {
                // Stopping at one word keeps zero as a single zero word rather than an empty
                // number.
                while (WordCount > 1u && Words[WordCount - 1u] == 0u)
                {
                    WordCount--;
                }
            }

            /// <summary>
            /// The big-endian bytes without leading zeros, padded with zeros to at least length
            /// </summary>
            internal byte[] GetBytes(int length)
            {
                // Each word is written big-endian, and word 0, the lowest, goes at the end of the
                // buffer.
                byte[] bytes = new byte[WordCount * 4u];
                for (int i = 0; i < WordCount; i++)
                {
                    for (int b = 0; b < 4; b++)
                    {
                        bytes[bytes.Length - 1 - 4 * i - b] = (byte)(Words[i] >> (8 * b));
                    }
                }

                int skip = 0;
                // Stopping one byte short means zero comes back as the single byte {00} and never
                // as an empty array.
                while (skip < bytes.Length - 1 && bytes[skip] == 0)
                {
                    skip++;
                }

                // When length is smaller than the value's size, the result keeps its full size and
                // is not truncated.
                byte[] result = new byte[Math.Max(bytes.Length - skip, length)];
                // Copies the significant bytes right-aligned, so any extra room at the front stays
                // zero; {05} with length 4 gives {00,00,00,05}.
                Array.Copy(bytes, skip, result, result.Length - (bytes.Length - skip), bytes.Length - skip);
                return result;
            }
        }
    }
}
