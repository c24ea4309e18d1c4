using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WordHTML.Properties;
using Xunit;

namespace WordHTML.Tests
{
    /// <summary>
    /// Runs under Xvfb: the dialogs and the message loop need a display.
    /// </summary>
    public class WordHtmlTests
    {
        [Fact]
        public void MakeSafeFilename_ReplacesEachInvalidCharacter()
        {
            string invalid = new string(Path.GetInvalidFileNameChars());
            Assert.Equal("a" + new string('_', invalid.Length) + "b.htm", General.MakeSafeFilename("a" + invalid + "b.htm"));
        }

        [Fact]
        public void GetFileSize_StepsThroughItsUnits()
        {
            Assert.Equal("1023 B", General.GetFileSize(1023));
            Assert.Equal("1.5 KB", General.GetFileSize(1536));
            Assert.Equal("2.35 MB", General.GetFileSize(2.345 * 1024 * 1024 + 10));
            Assert.Equal("3 GB", General.GetFileSize(3.0 * 1024 * 1024 * 1024));
            Assert.Equal("2048 TB", General.GetFileSize(2048.0 * 1024 * 1024 * 1024 * 1024));
        }

        [Fact]
        public void QuoteMod_DoublesEachQuote()
        {
            Assert.Equal("it''s ''here''", General.QuoteMod("it's 'here'"));
        }

        [Fact]
        public void Registry_KeepsAValueAndGivesEmptyForAnAbsentOne()
        {
            General.RegistryWrite("LastDocument", "report.htm");

            Assert.Equal("report.htm", General.RegistryRead("LastDocument"));
            Assert.Equal("", General.RegistryRead("NoSuchValue" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void Resources_LoadEveryResource()
        {
            PropertyInfo[] bitmaps = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(Bitmap)).ToArray();
            Assert.Equal(19, bitmaps.Length);
            foreach (PropertyInfo property in bitmaps)
            {
                Bitmap bitmap = (Bitmap)property.GetValue(null);
                Assert.Equal(new Size(1, 1), bitmap.Size);
            }
            Assert.Single(Resources.arrowdown);
            Assert.Single(Resources.arrowright);
            Assert.Contains("<html>", Resources.HTMLtemplate);
            Assert.Equal("<div></div>", Resources.NodeTemplate);
        }

        [Fact]
        public void InputBox_WritesTheTypedTextBackOnOk()
        {
            string value = "draft";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "Rename");
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                form.Controls.OfType<TextBox>().Single().Text = "final";
                form.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
            };
            timer.Start();

            DialogResult result = General.InputBox("Rename", "New name:", ref value);

            timer.Dispose();
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("final", value);
        }

        [Fact]
        public void InvokeCallback_RunsWhatIsQueuedOnTheMessageLoop()
        {
            bool ran = false;
            using (Control control = new Control())
            {
                control.CreateControl();
                control.BeginInvoke(new Action(() => ran = true));

                CallbackInvoker.InvokeCallback();
            }
            Assert.True(ran);
        }

        [Fact]
        public void SendText_WritesItsLine()
        {
            string output = ConsoleCapture.Run(() => CallbackInvoker.SendText("converted 3 files"));
            Assert.Equal("converted 3 files" + Environment.NewLine, output);
        }
    }
}
