/*
 * Supplies shared helpers: file-name cleanup, a text prompt, message boxes, size formatting,
 * per-user registry values, quote doubling, open and save dialogs, and showing a file in Explorer.
 * The static constructor stores each implementation in Module1.Invoke under a fixed key from 122
 * to 131. Each public wrapper passes its key to Module1.Invoke.Invoke, casts the result to its
 * private delegate type and calls it. The static constructor runs before any static member is
 * used, so registration precedes the first wrapper call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WordHTML {
    internal static class General {
        /// <summary>
        /// True when the reported OS major version is 6 or higher; it is computed once, at type
        /// initialization.
        /// </summary>
        public static bool OS = Environment.OSVersion.Version.Major >= 6;
        /// <summary>
        /// Caption of every message box shown through Mes; null until assigned.
        /// </summary>
        public static string apTitle;
        public static SQLiteClass Conne = null;
        public static string prevDB = "";

        static General() {
            // Each key here must match the key its wrapper below passes to Module1.Invoke.Invoke,
            // and the delegate types must agree, or the wrapper's cast throws
            // InvalidCastException.
            Module1.Invoke.Add(122, new MakeSafeFilenameDelegate(ReplaceInvalidChars));
            Module1.Invoke.Add(123, new InputBoxDelegate(ShowInputBox));
            Module1.Invoke.Add(124, new MessageDelegate((descr, icon, butt) => MessageBox.Show(descr, apTitle, butt, icon)));
            Module1.Invoke.Add(125, new GetFileSizeDelegate(FormatSize));
            // GetValue gives null when the key is missing and the "" default when the value name
            // is missing; Convert.ToString turns null into "", so neither case returns null.
            Module1.Invoke.Add(126, new RegistryReadDelegate(valName => Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\WordHTML", valName, ""))));
            Module1.Invoke.Add(127, new RegistryWriteDelegate((valName, val) => Registry.SetValue(@"HKEY_CURRENT_USER\Software\WordHTML", valName, val)));
            // Doubles each single quote, as SQL string literals require: it's becomes it''s.
            Module1.Invoke.Add(128, new QuoteModDelegate(StripStr => StripStr.Replace("'", "''")));
            Module1.Invoke.Add(129, new SaveDialogDelegate((Filename, defaultExtension, fFilter) => ShowFileDialog(new SaveFileDialog(), Filename, defaultExtension, fFilter)));
            Module1.Invoke.Add(130, new OpenDialogDelegate((Filename, defaultExtension, fFilter) => ShowFileDialog(new OpenFileDialog(), Filename, defaultExtension, fFilter)));
            // The path is wrapped in double quotes so a path with spaces reaches Explorer as one
            // argument.
            Module1.Invoke.Add(131, new PointFileDelegate(filepath => Process.Start("explorer.exe", "/select,\"" + filepath + "\"")));
        }

        /// <summary>
        /// Replaces each character the platform forbids in file names with an underscore, so
        /// a:b?.txt becomes a_b_.txt; slashes are forbidden too, so a full path is flattened into
        /// one name. A null filename throws NullReferenceException.
        /// </summary>
        private static string ReplaceInvalidChars(string filename) {
            foreach (char c in Path.GetInvalidFileNameChars()) {
                filename = filename.Replace(c, '_');
            }
            return filename;
        }

        /// <summary>
        /// A modal form with the prompt, a text box holding value, OK and Cancel. OK writes the
        /// box's text back into value.
        /// </summary>
        private static DialogResult ShowInputBox(string title, string promptText, ref string value) {
            using (Form form = new Form()) {
                Label label = new Label { Text = promptText, Left = 9, Top = 12, Width = 372 };
                TextBox textBox = new TextBox { Text = value, Left = 12, Top = 36, Width = 372 };
                Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 228, Top = 72 };
                Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 309, Top = 72 };
                form.Text = title;
                form.ClientSize = new System.Drawing.Size(396, 107);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;
                // Enter triggers OK through AcceptButton, and Esc triggers Cancel through
                // CancelButton; the text box is read before the using block disposes the form.
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK) {
                    value = textBox.Text;
                }
                return result;
            }
        }

        /// <summary>
        /// B, KB, MB, GB and TB in steps of 1024, with at most two decimals.
        /// </summary>
        private static string FormatSize(double byteCount) {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int unit = 0;
            // The unit bound stops at TB, so 2^50 bytes shows as 1024 TB; values below 1024,
            // negatives included, stay in B.
            while (byteCount >= 1024 && unit < units.Length - 1) {
                byteCount /= 1024;
                unit++;
            }
            // For 1536 the loop divides once to 1.5, giving 1.5 KB; 0.## drops trailing zeros,
            // rounds to two places and uses the current culture's decimal separator.
            return byteCount.ToString("0.##") + " " + units[unit];
        }

        /// <summary>
        /// The chosen path, or "" when the dialog is cancelled.
        /// </summary>
        private static string ShowFileDialog(FileDialog dialog, string Filename, string defaultExtension, string fFilter) {
            // Disposes the dialog it is given, so each call needs a fresh one, as the save and
            // open registrations create.
            using (dialog) {
                dialog.FileName = Filename;
                dialog.DefaultExt = defaultExtension;
                dialog.Filter = fFilter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        public static string MakeSafeFilename(string filename) {
            // The cast must name the delegate type registered under the same key.
            return ((MakeSafeFilenameDelegate)Module1.Invoke.Invoke(122)).Invoke(filename);
        }

        public static System.Windows.Forms.DialogResult InputBox(string title, string promptText, ref string value) {
            // ref value passes through the delegate, so the caller's string changes only when the
            // user presses OK.
            return ((InputBoxDelegate)Module1.Invoke.Invoke(123)).Invoke(title, promptText, ref value);
        }

        public static System.Windows.Forms.DialogResult Mes(string descr, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons butt = System.Windows.Forms.MessageBoxButtons.OK) {
            // All three arguments are forwarded explicitly, so the wrapper's defaults decide icon
            // and buttons when callers omit them; the result is the button pressed.
            return ((MessageDelegate)Module1.Invoke.Invoke(124)).Invoke(descr, icon, butt);
        }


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

        private delegate string GetFileSizeDelegate(double byteCount);

        private delegate System.Windows.Forms.DialogResult InputBoxDelegate(string title, string promptText, ref string value);

        private delegate string MakeSafeFilenameDelegate(string filename);

        private delegate System.Windows.Forms.DialogResult MessageDelegate(string descr, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons butt = System.Windows.Forms.MessageBoxButtons.OK);

        private delegate string OpenDialogDelegate(string Filename, string defaultExtension, string fFilter);

        private delegate void PointFileDelegate(string filepath);

        private delegate string QuoteModDelegate(string StripStr);

        private delegate string RegistryReadDelegate(string valName);

        private delegate void RegistryWriteDelegate(string valName, string val);

        private delegate string SaveDialogDelegate(string Filename, string defaultExtension, string fFilter);
    }
}
