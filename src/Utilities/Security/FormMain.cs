/*
 * Event handlers for the start window. Each function button and the printer and about menu items
 * open a modal dialog, and the buttons and printer item also show a status text while that dialog
 * is open. The two portal menu items look up the default browser with GetStandardBrowserPath and
 * start it with a portal URL from the resources. If no browser is found, or starting it fails, a
 * warning is shown instead. The public constructor stores the maximum path length that the encrypt
 * and decrypt dialogs receive, and sets the window title.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Utilities.Security.FormsPrint;
using Microsoft.Win32;

namespace Utilities.Security
{
    public sealed partial class FormMain : Form
    {
        /// <summary>
        /// Set to true and never changed here; it goes unchanged into both FormDecrypt and
        /// FormEncrypt.
        /// </summary>
        private readonly bool isDATXEnabled = true;
        /// <summary>
        /// The value 240 stays only when the private parameterless constructor is used; the public
        /// constructor always overwrites it.
        /// </summary>
        private int _iMaxPathLength = 240;
        private readonly string nl = Environment.NewLine;
        /// <summary>
        /// Both URLs are read from the resources when the form is built, and used both to start the
        /// browser and as text in the warning when no browser is found.
        /// </summary>
        private readonly string urlEnergiedatenPortal = Properties.Resources.URLEnergiedatenPortal;
        private readonly string urlEnergieMonitoringPortal = Properties.Resources.URLEnergieMonitoringPortal;

        /// <summary>
        /// Private, so outside code has to use the constructor that supplies a maximum path length.
        /// </summary>
        private FormMain() 
        {
            InitializeComponent();
        }

        public FormMain(int iMaxPathLength)
        {
            InitializeComponent();
            _iMaxPathLength = iMaxPathLength;
            Type myType = typeof(FormEncrypt);
            Type attType = typeof(AssemblyTitleAttribute);
            // The title comes from the AssemblyTitleAttribute of the assembly that holds
            // FormEncrypt, taking the first match; with no such attribute, indexing [0] throws.
            string myTitle = ((AssemblyTitleAttribute)(myType.Assembly.GetCustomAttributes(attType, false)[0])).Title;
            // The version comes from the executing assembly, so the title becomes the assembly
            // title followed by " (Version: a.b.c.d)".
            string myVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string myText = string.Format("{0} (Version: {1})", myTitle, myVersion);
            // Replaces the caption set in InitializeComponent.
            Text = myText;
        }

        private void toolStripMenuItemBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripMenuItemInfoUeber_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; ShowInTaskbar is false,
            // so it gets no taskbar button of its own.
            using (AboutBox dlg = new AboutBox())
            {
                dlg.ShowInTaskbar = false;
                dlg.ShowDialog();
            }
        }

        private void toolStripMenuItemEDPAufrufen_Click(object sender, EventArgs e) 
        {
            string browserPath = GetStandardBrowserPath();
            // With no browser path, the URL is shown so the user can open it by hand, and the
            // method returns without starting anything.
            if (string.IsNullOrEmpty(browserPath))
            {
                MessageBox.Show(string.Format("Der Standard-Webbrowser konnte nicht ermittelt werden." + 
                nl + "Sie erreichen das Energiedaten-Portal unter folgender URL:" + nl + "{0}",
                urlEnergiedatenPortal), "Energiedaten-Portal öffnen", 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The URL is passed as the command-line argument of the browser executable, not
                // opened through a shell association.
                Process.Start(browserPath, urlEnergiedatenPortal);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (IOException ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolStripMenuItemEMPAufrufen_Click(object sender, EventArgs e)
        {
            string browserPath = GetStandardBrowserPath();
            if (string.IsNullOrEmpty(browserPath))
            {
                MessageBox.Show(string.Format("Der Standard-Webbrowser konnte nicht ermittelt werden." + 
                nl + "Sie erreichen das Energiemonitoring-Portal unter folgender URL:" + nl + "{0}",
                urlEnergieMonitoringPortal), "Energiedaten-Portal öffnen", 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                Process.Start(browserPath, urlEnergieMonitoringPortal);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (IOException ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Beim Versuch, den Standard-Webbrowser zu öffnen," + nl +
                "ist folgender Fehler aufgetreten:" + nl + "{0}", ex.Message), "Energiedaten-Portal öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the executable path of the default browser, lower-cased and without quotes, or
        /// an empty string when it can't be read.
        /// </summary>
        private string GetStandardBrowserPath()
        {
            string browserPath = String.Empty;
            RegistryKey browserKey = null;
            try
            {
                // Reads the default value of the HTTP open command from HKEY_CLASSES_ROOT; only if
                // that key is missing does it try the current user's http URL association key.
                browserKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);

                if (browserKey == null)
                {
                    browserKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\Shell\\Associations\\UrlAssociations\\http", false);
                }
                if (browserKey != null)
                {
                    // A key with no default string value makes the cast yield null, so ToLower
                    // throws and the catch below returns an empty string.
                    browserPath = (browserKey.GetValue(null) as string).ToLower().Replace("\"", "");
                    // Drops any arguments after the executable: "\"C:\\B\\b.exe\" -- \"%1\""
                    // becomes "c:\\b\\b.exe -- %1" above and is cut to "c:\\b\\b.exe" at the last
                    // ".exe" plus its 4 characters; a command without ".exe" stays whole.
                    if (!browserPath.EndsWith("exe") && browserPath.Contains(".exe")) browserPath = browserPath.Substring(0, browserPath.LastIndexOf(".exe") + 4);
                    browserKey.Close();
                }
            }
            catch
            {
                // Any failure in the lookup or the parsing gives the same empty result that the
                // callers treat as "no browser found"; the key is released first.
                if (browserKey != null) browserKey.Close();
                return String.Empty;
            }
            return browserPath;
        }

        private void btnDecrypt_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Entschlüsselung...";
            // DoEvents lets the new status text paint before ShowDialog blocks this window.
            Application.DoEvents();
            using (var dlg = new FormDecrypt(isDATXEnabled, _iMaxPathLength))
            {
                dlg.ShowDialog();
            }
            // Runs only after the modal dialog is closed, so "Bereit..." shows again once the user
            // is back in the start window.
            toolStripStatusLabel1.Text = "Bereit...";
            Application.DoEvents();
        }

        private void btnEncrypt_Click(object sender, EventArgs e) 
        {
            toolStripStatusLabel1.Text = "Verschlüsselung...";
            Application.DoEvents();
            using (var dlg = new FormEncrypt(isDATXEnabled, _iMaxPathLength))
            {
                dlg.ShowDialog();
            }
            toolStripStatusLabel1.Text = "Bereit...";
            Application.DoEvents();
        }

        private void btnHash_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Hashwert-Berechnung...";
            Application.DoEvents();
            // Unlike the encrypt and decrypt dialogs, the hash dialog gets neither the DATX flag
            // nor the path length.
            using (var dlg = new FormHash())
            {
                dlg.ShowDialog();
            }
            toolStripStatusLabel1.Text = "Bereit...";
            Application.DoEvents();
        }

        private void btnHilfeAnzeigen_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Hilfe anzeigen...";
            Application.DoEvents();
            using (var dlg = new FormHilfe())
            {
                dlg.ShowDialog();
                dlg.BringToFront();
            }
            toolStripStatusLabel1.Text = "Bereit...";
            Application.DoEvents();
        }

        private void druckerDialogAufrufenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Druckdialog anzeigen...";
            Application.DoEvents();
            // Same pattern as the buttons: the status text is set, the dialog runs modally and is
            // disposed, then the status is reset.
            using (var dlg = new FormPrinter())
            {
                dlg.ShowDialog();
            }
            toolStripStatusLabel1.Text = "Bereit...";
            Application.DoEvents();
        }
    }
}
