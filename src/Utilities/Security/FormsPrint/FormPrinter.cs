/*
 * Lets the user choose a printer. A button click fills a sorted drop-down list with the installed
 * printer names, then asks WMI for the default printer, shows its name and stores it under the
 * AppDomain data key "SelectedPrinter". Picking an entry from the list writes the same key, so
 * whichever of the two happened last decides the stored printer.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;

namespace Utilities.Security.FormsPrint
{
    public partial class FormPrinter : Form
    {
        string _SelectedPrinter = string.Empty;
        public FormPrinter()
        {
            InitializeComponent();
            this.Text = @"eCrypt Druckdialog";
        }

        private void btnPopulateInstalledPrinters_Click(object sender, EventArgs e)
        {
            // Clearing first keeps repeated clicks from listing each printer twice.
            cboBoxDrucker.Items.Clear();

            try
            {
                foreach (string szPrinter in PrinterSettings.InstalledPrinters)
                {
                    cboBoxDrucker.Items.Add(szPrinter);
                }
                toolStripStatusLbl1.Text = string.Format(@"{0} Drucker ermittelt", cboBoxDrucker.Items.Count);

            }
            catch (Win32Exception exception)
            {
                MessageBox.Show(@"Beim Versuch, die vorhandenen Drucker aufzulisten, ist eine Ausnahme aufgetreten." + Environment.NewLine + string.Format(@"Systemfehlermeldung: {0}", exception.Message), @"Fehler bei Drucker-Auswahl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips the default-printer lookup, so the stored value and the
                // default label stay as they were.
                return;
            }

            // Ermittle den Standard-Drucker:
            try
            {
                using (ManagementObjectSearcher printers = new ManagementObjectSearcher("SELECT DeviceId FROM Win32_Printer Where Default = TRUE"))
                using (ManagementObjectCollection printerCollection = printers.Get())
                {
                    string szDefaultPrinterName = string.Empty;
                    // If WMI reports no default printer, this loop never runs and the label keeps its
                    // previous text.
                    foreach (ManagementObject printer in printerCollection)
                    {
                        foreach (PropertyData p in printer.Properties)
                        {
                            if (p.Name != null && p.Name.ToLower() == "deviceid")
                            {
                                // A null DeviceId stores an empty string under the key while the label
                                // shows "(unbekannt)".
                                szDefaultPrinterName = (p.Value != null) ? p.Value.ToString() : string.Empty;
                                lblDefaultDeviceId.Text = string.IsNullOrEmpty(szDefaultPrinterName)?"(unbekannt)" : szDefaultPrinterName;
                                AppDomain.CurrentDomain.SetData(@"SelectedPrinter",szDefaultPrinterName);
                            }
                        }
                    }
                }
            }
            catch (Exception) {}
        }

        private void cboBoxDrucker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check skips the -1 state of a list with nothing selected.
            if (cboBoxDrucker.SelectedIndex > -1)
            {
                _SelectedPrinter = cboBoxDrucker.SelectedItem.ToString();
                AppDomain.CurrentDomain.SetData(@"SelectedPrinter", _SelectedPrinter);
                lblDefaultDevice.Text = _SelectedPrinter;
            }
        }

        private void toolStripBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
