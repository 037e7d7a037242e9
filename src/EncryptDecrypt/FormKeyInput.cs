/*
 * Asks for the key that FormEncrypt encrypts the selected files with. The key follows the rule of
 * the decrypt dialog (8 characters), so a file encrypted here decrypts with the same key typed
 * into FormDecrypt. OK closes the dialog only for a valid key and hands it on as a read-only
 * SecureString; Abbrechen or closing the window gives Cancel. The mode flag picks the image.
 */
using System;
using System.Security;
using System.Windows.Forms;
using Utilities.Security.Properties;

namespace EncryptDecrypt
{
    /// <summary>
    /// Returns the key through the Key property; the caller reads it only after DialogResult OK.
    /// </summary>
    public sealed class FormKeyInput : Form
    {
        #region Members
        private PictureBox pictureBox1;
        private Label lblHinweis;
        private Label lblSchluessel;
        private TextBox txtBoxKEY;
        private Button btnOK;
        private Button btnAbbrechen;

        /// <summary>
        /// The entered key; null until the dialog was closed with OK.
        /// </summary>
        public SecureString Key { get; private set; }
        #endregion Members

        /// <summary>
        /// The flag only picks the image; the key rule is the same in both modes.
        /// </summary>
        public FormKeyInput(bool isDATXEnabled)
        {
            this.InitializeComponent();
            this.pictureBox1.Image = isDATXEnabled ? Resources.FrmKeyInput_DATX : Resources.FrmKeyInput_DAT;
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblHinweis = new Label();
            this.lblSchluessel = new Label();
            this.txtBoxKEY = new TextBox();
            this.btnOK = new Button();
            this.btnAbbrechen = new Button();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // lblHinweis
            // 
            this.lblHinweis.Location = new System.Drawing.Point(70, 12);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(330, 48);
            this.lblHinweis.Text = "Geben Sie den Schlüssel der Betriebsnummer ein, mit dem die ausgewählten Dateien verschlüsselt werden.";
            // 
            // lblSchluessel
            // 
            this.lblSchluessel.Location = new System.Drawing.Point(12, 72);
            this.lblSchluessel.Name = "lblSchluessel";
            this.lblSchluessel.Size = new System.Drawing.Size(230, 23);
            this.lblSchluessel.Text = "Schlüssel der Betriebsnummer: ";
            this.lblSchluessel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBoxKEY
            // 
            this.txtBoxKEY.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxKEY.Location = new System.Drawing.Point(250, 72);
            this.txtBoxKEY.MaxLength = 8;
            this.txtBoxKEY.Name = "txtBoxKEY";
            this.txtBoxKEY.ShortcutsEnabled = false;
            this.txtBoxKEY.Size = new System.Drawing.Size(94, 24);
            this.txtBoxKEY.TabIndex = 0;
            this.txtBoxKEY.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(214, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(310, 112);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(90, 28);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "&Abbrechen";
            // 
            // FormKeyInput
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(412, 152);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.lblSchluessel);
            this.Controls.Add(this.txtBoxKEY);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKeyInput";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "eCrypt - Schlüsseleingabe";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Accepts only a key of 8 characters, as FormDecrypt does; otherwise the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Exactly 8 characters; since no DialogResult is set on this path, the dialog stays
            // open after the warning.
            if (this.txtBoxKEY.Text.Length != 8)
            {
                MessageBox.Show(
                    "Der Schlüssel der Betriebsnummer besteht aus 8 Zeichen!",
                    "Bitte prüfen Sie Ihre Eingabe",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Each character is copied into a new SecureString.
            this.Key = new SecureString();
            foreach (char c in this.txtBoxKEY.Text)
            {
                this.Key.AppendChar(c);
            }
            // Read-only, so no receiver can change the key.
            this.Key.MakeReadOnly();
            // Cleared so the plain key no longer stays in the text box.
            this.txtBoxKEY.Text = string.Empty;
            // Setting DialogResult on a modal form closes it with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
