// The start window and the jobs it opens besides encrypt and decrypt: about box, help, hash
// dialog and the two portals.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Utilities.Security;
using Utilities.Security.FormsPrint;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests the start window and the windows it opens, driven through Ui.
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void ProgramStartShowsTheMainWindowWithAboutBoxAndHelp()
        {
            // Expected title, version and other data come from the attributes of the assembly
            // containing FormMain.
            Assembly program = typeof(FormMain).Assembly;
            string title = program.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            string version = program.GetName().Version.ToString();

            // Running the entry point shows FormMain; the answer returns true so the timer does
            // not close it, and the queued clicks open the about box and help before the window is
            // closed.
            var seen = Ui.Run(() => program.EntryPoint.Invoke(null, null), f =>
            {
                if (!(f is FormMain)) return false;
                f.BeginInvoke((Action)(() =>
                {
                    Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItemInfoUeber").PerformClick();
                    Ui.Get<Button>(f, "btnHilfeAnzeigen").PerformClick();
                    f.Close();
                }));
                return true;
            });

            // Exactly three windows: main window, about box, help.
            Assert.Equal(3, seen.Count);
            Assert.StartsWith(string.Format("{0} (Version: {1}): ", title, version), seen[0]);
            // The main window's control texts must contain these button labels.
            foreach (string button in new[] { "Verschlüsseln", "Entschlüsseln", "Hashwert-", "Hilfe" }) Assert.Contains(button, seen[0]);
            Assert.StartsWith("Info über " + title, seen[1]);
            // Each attribute value must appear among the about box's control texts.
            foreach (string data in new[] { version, program.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright,
                program.GetCustomAttribute<AssemblyCompanyAttribute>().Company, program.GetCustomAttribute<AssemblyDescriptionAttribute>().Description })
            {
                Assert.Contains(data, seen[1]);
            }
            Assert.StartsWith("eCrypt - Hilfe: ", seen[2]);
            Assert.Contains("Hashwert berechnen", seen[2]);
        }

        [Fact]
        public void HashDialogOpensKeyAfterFiveDigitsAndHashesITANAndKey()
        {
            var form = new FormHash();
            TextBox iTAN = Ui.Get<TextBox>(form, "txtBoxiTAN"), key = Ui.Get<TextBox>(form, "txtBoxPWD");
            Button hash = Ui.Get<Button>(form, "btnHash");

            // Four digits keep the key box disabled; five enable it.
            iTAN.Text = "1234";
            Assert.False(key.Enabled);
            iTAN.Text = "12345";
            Assert.True(key.Enabled);
            // The hash button needs an eight-character key; seven is not enough.
            key.Text = "abcdefg";
            Assert.False(hash.Enabled);
            key.Text = "abcdefgh";
            Assert.True(hash.Enabled);

            // A non-digit shows a message box, so the change runs under Ui.Run to record and close
            // it; the field is then emptied and the key box disabled again.
            var seen = Ui.Run(() => iTAN.Text = "12a45");
            Assert.Contains(seen, s => s.Contains("exakt 5 Ziffern"));
            Assert.Equal(string.Empty, iTAN.Text);
            Assert.False(key.Enabled);

            iTAN.Text = "12345";
            key.Text = "K7M2QX9P";
            Ui.Click(form, "btnHash_Click");
            // A fixed expected value for this iTAN and key.
            Assert.Equal("2E2695966CD7EA4DEAD4F6E7785D39E7F3BDCC07BEB3685179967814F9808FF8", Ui.Get<TextBox>(form, "txtBoxHash").Text);
            // After hashing, both inputs become read-only.
            Assert.True(iTAN.ReadOnly && key.ReadOnly);
        }

        [Fact]
        public void PortalItemsHandTheirUrlsToTheRegisteredBrowser()
        {
            // Log file that the registered browser writes each URL it receives to; the folder
            // comes from the environment variable when set.
            string log = Path.Combine(Environment.GetEnvironmentVariable("ECRYPT_BROWSER_DIR") ?? "/usr/local/lib/ecrypt-stubs", "urls.txt");
            // Deleted first so the waits below count only URLs from this test.
            File.Delete(log);
            var form = new FormMain(240);
            // The two portal URLs are read from the form's private fields.
            string[] urls = { Ui.Get<string>(form, "urlEnergiedatenPortal"), Ui.Get<string>(form, "urlEnergieMonitoringPortal") };

            // The second portal is opened once the first URL is logged, so the two browsers do not
            // append to the log at the same time.
            var seen = Ui.Run(() => Ui.Click(form, "toolStripMenuItemEDPAufrufen_Click"));
            // Waits at most 100 × 100 ms, about 10 seconds, for the first line.
            for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
            seen.AddRange(Ui.Run(() => Ui.Click(form, "toolStripMenuItemEMPAufrufen_Click")));

            // Opening a portal must show no window.
            Assert.Empty(seen);
            for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllLines(log).Length == 2); i++) System.Threading.Thread.Sleep(100);
            // Sorted on both sides, so the order of the lines does not matter.
            Assert.Equal(urls.OrderBy(u => u), File.ReadAllLines(log).OrderBy(u => u));
        }
    
        [Fact]
        public void PrinterDialogListsTheStandInAndTheReceiptUsesTheChosenPrinter()
        {
            var printer = new FormPrinter();
            Ui.Click(printer, "btnPopulateInstalledPrinters_Click");
            // Choosing the printer in the combo box updates the default device label.
            Ui.Get<ComboBox>(printer, "cboBoxDrucker").SelectedItem = "eCrypt-Beleg";
            Assert.Equal("eCrypt-Beleg", Ui.Get<Label>(printer, "lblDefaultDevice").Text);

            string used = null;
            // The receipt form's constructor shows a print preview; the answer records its printer
            // name and returns false, so the preview is closed.
            Ui.Run(() => new FormBelegDrucken("Beleg.datx", new System.Collections.Generic.List<string> { "Belegdatum: heute" }).Dispose(), f =>
            {
                var preview = f as PrintPreviewDialog;
                if (preview != null) used = preview.Document.PrinterSettings.PrinterName;
                return false;
            });
            Assert.Equal("eCrypt-Beleg", used);
        }
    }
}
