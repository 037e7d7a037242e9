/*
 * Shows a help text on the functions of the start window and its menu, and closes with a button.
 */
using System;
using System.Windows.Forms;

namespace Utilities.Security
{
    /// <summary>
    /// Help dialog that can only be closed, since its one button is both the accept and the cancel
    /// button and returns DialogResult.OK.
    /// </summary>
    public sealed class FormHilfe : Form
    {
        /// <summary>
        /// Platform line break used to build the help text; two in a row leave a blank line between
        /// sections.
        /// </summary>
        private readonly string nl = Environment.NewLine;
        private TextBox txtBoxHilfe;
        private Button btnSchliessen;

        public FormHilfe()
        {
            // Must run first because it creates txtBoxHilfe; setting Text before it would hit a
            // null reference.
            this.InitializeComponent();
            // Four sections (encryption, decryption, hash value, menu), each a heading line
            // followed by its text.
            this.txtBoxHilfe.Text =
                "Verschlüsseln" + nl +
                "Wählen Sie eine oder mehrere Dateien aus und geben Sie den Schlüssel der Betriebsnummer (8 Zeichen) ein. " +
                "Jede Datei wird mit AES-256 verschlüsselt und als ».datx«-Datei im selben Ordner abgelegt; zu jeder Datei wird ein Beleg angezeigt, den Sie drucken können." + nl + nl +
                "Entschlüsseln" + nl +
                "Wählen Sie die verschlüsselten Dateien (».datx« oder ».dat«) aus, geben Sie denselben Schlüssel ein und klicken Sie auf »Entschlüsseln«. " +
                "Die ursprünglichen Dateien werden im selben Ordner wiederhergestellt." + nl + nl +
                "Hashwert berechnen" + nl +
                "Geben Sie die bei der Webeingabe verwendete iTAN (5 Ziffern) und den Schlüssel (8 Zeichen) ein. " +
                "Der errechnete Hashwert wird angezeigt und in die Zwischenablage kopiert, damit Sie ihn in die Webanwendung übertragen können." + nl + nl +
                "Menü" + nl +
                "Datei - Beenden schließt das Programm. Unter Extras rufen Sie das Energiedaten-Portal und das Monitoring-Portal (Energie-Daten) im Standard-Webbrowser auf " +
                "und wählen im Drucker-Dialog den Drucker für die Belege. Info - Info über zeigt Version und Hersteller des Programms.";
        }

        /// <summary>
        /// The text box is read-only and not a tab stop, so focus goes to the close button, and
        /// Enter or Escape closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBoxHilfe = new TextBox();
            this.btnSchliessen = new Button();
            this.SuspendLayout();
            // 
            // txtBoxHilfe
            // 
            this.txtBoxHilfe.BackColor = System.Drawing.Color.White;
            this.txtBoxHilfe.Location = new System.Drawing.Point(12, 12);
            this.txtBoxHilfe.Multiline = true;
            this.txtBoxHilfe.Name = "txtBoxHilfe";
            this.txtBoxHilfe.ReadOnly = true;
            this.txtBoxHilfe.ScrollBars = ScrollBars.Vertical;
            this.txtBoxHilfe.Size = new System.Drawing.Size(460, 300);
            this.txtBoxHilfe.TabStop = false;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.DialogResult = DialogResult.OK;
            this.btnSchliessen.Location = new System.Drawing.Point(362, 322);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(110, 28);
            this.btnSchliessen.TabIndex = 0;
            this.btnSchliessen.Text = "&Schließen";
            // 
            // FormHilfe
            // 
            this.AcceptButton = this.btnSchliessen;
            this.CancelButton = this.btnSchliessen;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.txtBoxHilfe);
            this.Controls.Add(this.btnSchliessen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHilfe";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "eCrypt - Hilfe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
