namespace Licensing {
    internal partial class ActivationLicenseProvider : System.ComponentModel.LicenseProvider {
        internal partial class BigNumber {
            private delegate ActivationLicenseProvider.BigNumber DivideIntDelegate(
                ActivationLicenseProvider.BigNumber p0, int p1);

            private delegate ActivationLicenseProvider.BigNumber DivideHandler(
                ActivationLicenseProvider.BigNumber p0,
                ActivationLicenseProvider.BigNumber p1);

            private delegate bool TestFlagHandler(ActivationLicenseProvider.BigNumber p0, uint p1);

            private delegate bool EqualityHandler(ActivationLicenseProvider.BigNumber p0,
                                                  ActivationLicenseProvider.BigNumber p1);

            private delegate bool AreSameHandler(ActivationLicenseProvider.BigNumber p0,
                                                 ActivationLicenseProvider.BigNumber p1);

            private delegate bool AreDifferentHandler(ActivationLicenseProvider.BigNumber p0,
                                                      ActivationLicenseProvider.BigNumber p1);

            private delegate ActivationLicenseProvider.BigNumber FromUintHandler(uint p0);

            private delegate ActivationLicenseProvider.BigNumber FromIntHandler(int p0);

            private delegate ActivationLicenseProvider.BigNumber FromUlongHandler(ulong p0);

            private delegate bool ContainsBitsHandler(ActivationLicenseProvider.BigNumber p0, uint p1);

            private delegate bool InequalityHandler(ActivationLicenseProvider.BigNumber p0,
                                                    ActivationLicenseProvider.BigNumber p1);

            private delegate ActivationLicenseProvider.BigNumber OffsetHandler(
                ActivationLicenseProvider.BigNumber p0, int p1);

            private delegate bool LessThanHandler(ActivationLicenseProvider.BigNumber p0,
                                                  ActivationLicenseProvider.BigNumber p1);

            private delegate bool GreaterThanHandler(ActivationLicenseProvider.BigNumber p0,
                                                     ActivationLicenseProvider.BigNumber p1);

            private delegate int IndexOfHandler(ActivationLicenseProvider.BigNumber p0, int p1);

            private delegate uint ModulusUintHandler(ActivationLicenseProvider.BigNumber p0,
                                                     uint p1);

            private delegate ActivationLicenseProvider.BigNumber ModulusHandler(
                ActivationLicenseProvider.BigNumber p0,
                ActivationLicenseProvider.BigNumber p1);

            private delegate ActivationLicenseProvider.BigNumber AddHandler(
                ActivationLicenseProvider.BigNumber p0,
                ActivationLicenseProvider.BigNumber p1);

            private delegate ActivationLicenseProvider.BigNumber MultiplyIntHandler(
                ActivationLicenseProvider.BigNumber p0, int p1);

            private delegate ActivationLicenseProvider.BigNumber ShiftHandler(
                ActivationLicenseProvider.BigNumber p0, int p1);

            private delegate ActivationLicenseProvider.BigNumber SubtractHandler(
                ActivationLicenseProvider.BigNumber p0,
                ActivationLicenseProvider.BigNumber p1);
        }

        private delegate string CombineStringsHandler(string name, string alias);

        private delegate bool CompareBufferHandler(byte[] p0, byte[] p1, int p2, int p3, int p4);

        private delegate int CountHandler(ActivationLicenseProvider p0);

        private delegate uint ReadUintHandler(ActivationLicenseProvider p0);

        private delegate void TimerTickHandler(object p0, System.Timers.ElapsedEventArgs p1);

        private delegate string SignedCodeHandler(string text, bool processor, bool board, bool bios, bool disk,
                                                  bool network, bool os);

        internal struct FileEntryRecord {
            public nint ModuleHandle;
            public int ReferenceCount;

            [System.Runtime.InteropServices.MarshalAs(
                 System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string FilePath;

            [System.Runtime.InteropServices.MarshalAs(
                 System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 132)]
            public string ModuleName;

            public uint UsageCount;

            [System.Runtime.InteropServices.MarshalAs(
                 System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Checksum;

            public int Flags;
            public uint ParentId;
            public uint PriorityLevel;
            public nint ExtraHandle;
            public ActivationLicenseProvider.LinkRecord PrimaryLink;
            public ActivationLicenseProvider.LinkRecord SecondaryLink;
            public ActivationLicenseProvider.LinkRecord TertiaryLink;
            public bool IsActive;
            public ActivationLicenseProvider.LinkRecord ParentLink;
            public ActivationLicenseProvider.LinkRecord ChildLink;
            public int Width;
            public int Height;
        }

        private delegate string TransformStringHandler(string p0);

        private delegate bool VerifyBlockHandler(
            byte[] p0, byte[] p1, byte[] p2,
            ActivationLicenseProvider.ActionCallback p3,
            ActivationLicenseProvider.ActionCallback p4,
            ref CryptoContext.CipherState p5);

        private delegate System.ComponentModel.License CreateLicenseHandler(
            ActivationLicenseProvider p0,
            System.ComponentModel.LicenseContext p1, System.Type p2,
            object p3, bool p4);

        private delegate bool TryHandler(int p0, ActivationLicenseProvider.ActionCallback p1);

        private delegate string GetLicenseKeyHandler(System.ComponentModel.LicenseContext p0);

        private delegate byte[] ReadResourceBytesHandler(string p0);

        private delegate bool DerivedKeyVerifier(ActivationLicenseProvider.DerivedKeyMaterial p0,
                                                 byte[] p1, byte[] p2);

        private delegate void ApplyTypeHandler(ref ActivationLicenseProvider.ContextHandle p0,
                                               System.Type p1, bool p2);

        private delegate string HashTextHandler(string text, string salt);

        private delegate double ComputeRatioHandler(ActivationLicenseProvider p0);

        private delegate bool UnwrapHandler(
            byte[] p0, byte[] p1,
            ActivationLicenseProvider.ActionCallback p2,
            ActivationLicenseProvider.ActionCallback p3,
            ref CryptoContext.CipherState p4);

        private delegate uint ChecksumHandler(string first, string second, string third);

        private delegate ActivationLicenseProvider.DerivedKeyMaterial DerivedKeyFactory(string p0, int p1);

        private delegate void MessageDisplayer(string message);

        private delegate void ProcessBytesHandler(ActivationLicenseProvider p0, byte[] p1);

        private delegate void SetFieldHandler(ref ActivationLicenseProvider.ContextHandle p0,
                                              string p1, bool p2);

        private delegate string FingerprintHandler(bool processor, bool board, bool bios, bool disk, bool network, bool os);

        internal struct LinkRecord {
            public nint Identifier;
            public ActivationLicenseProvider.LabelBox FirstLabel;
            public ActivationLicenseProvider.LabelBox SecondLabel;
            public int Level;
        }

        private delegate string ManagementStringResolver(
            System.Management.ManagementObjectCollection collection,
            string name);

        private delegate System.Management.ManagementObjectCollection ManagementQuery(string query);

        private delegate int GetIndexHandler(ActivationLicenseProvider p0);

        private delegate string StringPairResolver(string name, string key);

        private delegate void SetBoolHandler(ref ActivationLicenseProvider.ContextHandle p0,
                                             string p1, bool p2);

        private delegate void WorkerDoneHandler(ActivationLicenseProvider p0, object p1,
                                                System.ComponentModel.RunWorkerCompletedEventArgs p2);

        private delegate void InitTypeHandler(ref ActivationLicenseProvider.ContextHandle p0,
                                              System.Type p1);

        private delegate string BoolStringResolver(bool licensed);

        private delegate uint SeedHandler(string first, string second, string third);

        private delegate string NormalizeTextHandler(string p0);

        private delegate string EncodeTextHandler(string p0);

        private delegate void ReleaseHandler(ActivationLicenseProvider.ActionCallback p0);

        private delegate void CloseHandler(ActivationLicenseProvider.ActionCallback p0);

        private delegate void DisposeHandler(ActivationLicenseProvider p0);

        private delegate string RegistrationCodeHandler(bool processor, bool board, bool bios, bool disk,
                                                        bool network, bool os, bool machine);

        private delegate string LicenseStringHandler(bool processor, bool board, bool bios, bool disk,
                                                     bool network, bool os, bool machine);

        private delegate string AssemblyLicenseResolver(ActivationLicenseProvider p0, System.Reflection.Assembly p1,
                                                        System.Type p2);

        internal struct LabelBox {
            [System.Runtime.InteropServices.MarshalAs(
                 System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Text;
        }

        private delegate void LogLineHandler(string txt);

        private delegate void FlagHandler(bool p0);

        private delegate void WorkHandler(ActivationLicenseProvider p0, object p1,
                                          System.ComponentModel.DoWorkEventArgs p2);

        private delegate int AdjustValueHandler(ActivationLicenseProvider p0, int p1);

        private delegate string ActivationCodeHandler(bool processor, bool board, bool bios, bool disk,
                                                      bool network, bool os, bool machine);

        private delegate void SetLevelHandler(ActivationLicenseProvider p0, int p1);

        private delegate string TrimTextHandler(string p0);

        private delegate bool IsReadyHandler(ActivationLicenseProvider p0);

        private delegate int ComputeRangeHandler(ActivationLicenseProvider p0, int p1, int p2);

        private delegate int ComputeSpanHandler(ActivationLicenseProvider p0, int p1, int p2);

        private delegate string StringTransformer(string name);

        private delegate void SetPairHandler(ref ActivationLicenseProvider.ContextHandle p0, string p1,
                                             string p2);

        private delegate void SetOtherPairHandler(ref ActivationLicenseProvider.ContextHandle p0, string p1,
                                                  string p2);

        [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
        internal delegate void ActivateCompletedEventHandler(
            object sender, ActivationLicenseProvider.ActivateCompletedEventArgs e);

        private delegate void EventHandlerDelegate(object p0, System.EventArgs p1);

        private delegate void DoWorkHandler(object p0, System.ComponentModel.DoWorkEventArgs p1);

        private delegate void SaveBytesHandler(string p0, byte[] p1);
    }
}

namespace FeatureAttributes {
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true,
                                   StripAfterObfuscation = true)]
    [System.AttributeUsage(
        System.AttributeTargets.Class | System.AttributeTargets.Struct,
        AllowMultiple = false, Inherited = false)]
    internal sealed class FeatureMarkerAttribute : System.Attribute {
    }
}

namespace Utilities {
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true,
                                   StripAfterObfuscation = true)]
    internal class OptionFormatter {
        static OptionFormatter() {
            Module1.Invoke.Add(371, new FormatFlagsHandler((option1, option2, option3, option4, option5, option6) => new string(System.Array.ConvertAll(new[] { option1, option2, option3, option4, option5, option6 }, flag => flag ? '1' : '0'))));
        }

        public static string FormatFlags(bool option1, bool option2, bool option3, bool option4, bool option5,
                                         bool option6) {
            try {
                return ((OptionFormatter.FormatFlagsHandler)Module1.Invoke.Invoke(371))(option1, option2, option3, option4,
                                                                                        option5, option6);
            } catch {
                throw;
            }
        }

        private delegate string FormatFlagsHandler(bool option1, bool option2, bool option3, bool option4, bool option5,
                                                   bool option6);
    }
}
