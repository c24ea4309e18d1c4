using System;
using System.Management;
using Microsoft.Win32;

namespace WordHTML {
    internal static class General {
        /// <summary>
        /// This is true on Windows Vista, Windows Server 2008 and later, whose major version is 6
        /// or above. It is computed once when the class initializes, but as a public non-readonly
        /// field any code can overwrite it.
        /// </summary>
        public static bool OS = Environment.OSVersion.Version.Major >= 6;
        public static string apTitle;
        /// <summary>
        /// This starts as null and stays so until a caller assigns a connection.
        /// </summary>
        public static SQLiteClass Conne = null;
        public static string prevDB = "";

        public static string MakeSafeFilename(string filename) {
            return ((MakeSafeFilenameDelegate)Module1.Invoke.Invoke(122)).Invoke(filename);
        }

        /// <summary>
        /// The caller's variable is passed by reference, so the delegate can replace its contents
        /// before the dialog result is returned.
        /// </summary>
        public static System.Windows.Forms.DialogResult InputBox(string title, string promptText, ref string value) {
            return ((InputBoxDelegate)Module1.Invoke.Invoke(123)).Invoke(title, promptText, ref value);
        }

        /// <summary>
        /// Called with only a description, this shows the Asterisk icon and a single OK button.
        /// </summary>
        public static System.Windows.Forms.DialogResult Mes(string descr, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons butt = System.Windows.Forms.MessageBoxButtons.OK) {
            return ((MessageDelegate)Module1.Invoke.Invoke(124)).Invoke(descr, icon, butt);
        }


        /// <summary>
        /// The byte count is a double, so sizes beyond the int range are accepted.
        /// </summary>
        public static string GetFileSize(double byteCount) {
            return ((GetFileSizeDelegate)Module1.Invoke.Invoke(125)).Invoke(byteCount);
        }
        //注册表读写
        internal static string RegistryRead(string valName) {
            return ((RegistryReadDelegate)Module1.Invoke.Invoke(126)).Invoke(valName);
        }

        internal static void RegistryWrite(string valName, string val) {
            ((RegistryWriteDelegate)Module1.Invoke.Invoke(127)).Invoke(valName, val);
        }

        /// <summary>
        /// 字符串内容替换
        /// </summary>
        public static string QuoteMod(string StripStr) {
            return ((QuoteModDelegate)Module1.Invoke.Invoke(128)).Invoke(StripStr);
        }

        internal static string SaveDialog(string Filename, string defaultExtension, string fFilter) {
            return ((SaveDialogDelegate)Module1.Invoke.Invoke(129)).Invoke(Filename, defaultExtension, fFilter);
        }

        internal static string OpenDialog(string Filename, string defaultExtension, string fFilter) {
            return ((OpenDialogDelegate)Module1.Invoke.Invoke(130)).Invoke(Filename, defaultExtension, fFilter);
        }


        internal static void PointFile(string filepath) {
            ((PointFileDelegate)Module1.Invoke.Invoke(131)).Invoke(filepath);
        }

        /// <summary>
        /// Each delegate type must match its index's target exactly, including the ref parameter of
        /// InputBoxDelegate.
        /// </summary>
        private delegate string GetFileSizeDelegate(double byteCount);

        private delegate System.Windows.Forms.DialogResult InputBoxDelegate(string title, string promptText, ref string value);

        private delegate string MakeSafeFilenameDelegate(string filename);

        /// <summary>
        /// These defaults repeat those of Mes, but Mes always passes all three arguments, so they
        /// never apply on that path.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult MessageDelegate(string descr, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons butt = System.Windows.Forms.MessageBoxButtons.OK);

        private delegate string OpenDialogDelegate(string Filename, string defaultExtension, string fFilter);

        private delegate void PointFileDelegate(string filepath);

        private delegate string QuoteModDelegate(string StripStr);

        private delegate string RegistryReadDelegate(string valName);

        private delegate void RegistryWriteDelegate(string valName, string val);

        private delegate string SaveDialogDelegate(string Filename, string defaultExtension, string fFilter);
    }
}
