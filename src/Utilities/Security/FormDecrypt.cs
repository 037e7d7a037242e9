/*
 * Provides a Windows Forms dialog that takes one or more encrypted files and an 8-character key
 * and writes the decrypted files next to them. The open button clears the previous run and refills
 * the shared list lstFileNames and both list boxes. It checks suffixes, invalid path characters
 * and that each name has three dot-separated parts before it enables decryption. The decrypt
 * button copies the key into a SecureString and walks lstFileNames in order. Files ending in .dat
 * are copied, decrypted, GZip-decompressed and their temporaries removed. .datx files are
 * decrypted to an XML wrapper whose metadata and Base64 payload are unpacked, BZip2-decompressed
 * and checked against a SHA-512 hash. Each file fails or succeeds on its own, and a summary
 * reports how many succeeded.
 */
namespace Utilities.Security
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Security;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using CompressDecompress;
    using EncryptDecrypt;
    using Hash;

    /// <summary>
    /// Only the public constructor is usable; the parameterless one throws, so callers must supply
    /// the .datx flag and the path length shown in the help text.
    /// </summary>
    public sealed class FormDecrypt : Form
    {
        #region Members
        /// <summary>
        /// Chooses the dialog filter (.datx and .dat when true, .dat only when false) and the
        /// suffix rule in btnDecrypt_Click (.datx or .dat when true, .dat only when false).
        /// </summary>
        private bool _isDATXEnabled = false;
        #endregion Members

        #region Constructors
        /// <summary>
        /// Private and throwing, so the form can only be built through the constructor that takes
        /// its settings.
        /// </summary>
        private FormDecrypt()
        {
            throw new NotImplementedException("Unzulässiger Konstruktor-Aufruf!");
        }

        /// <summary>
        /// Builds the designer controls first, then stores both settings and overrides the
        /// designer's dialog setup: title with the assembly version, multiselect, existence checks
        /// and the filter chosen by isDATXEnabled.
        /// </summary>
        public FormDecrypt(bool isDATXEnabled, int iMaxPathLength)
        {
            this.InitializeComponent();

            _isDATXEnabled = isDATXEnabled;
            // Replaces the field's initial value of 240; the value is only shown in the help
            // message.
            _iMaxPathLength = iMaxPathLength;

            var appName = "eCrypt Entschlüsselungs-Tool";
            var appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var fullAppName = String.Format("{0} (Version: {1})", appName, appVersion);
            this.Text = fullAppName;
            // Falls back to the user's Documents folder only when no start folder was set.
            if (String.IsNullOrEmpty(this.openFileDialog.InitialDirectory))
            {
                this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            this.openFileDialog.CheckFileExists = true;
            this.openFileDialog.CheckPathExists = true;
            this.openFileDialog.DefaultExt = "dat";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "Entschlüsselung - Dateiauswahl";
            this.openFileDialog.ValidateNames = true;
            // Replaces the designer's .dat filter; the branch below widens it when .datx input is
            // enabled.
            this.openFileDialog.Filter = "Verschlüsselte Dateien (*.dat)|*.dat";
            if (this._isDATXEnabled)
            {
                this.openFileDialog.Filter = "Verschlüsselte Dateien (*.datx)|*.datx|Verschlüsselte Dateien (*.dat)|*.dat";
            }
            this.openFileDialog.FilterIndex = 0;
            this.openFileDialog.AutoUpgradeEnabled = true;
            this.openFileDialog.DereferenceLinks = true;
            this.openFileDialog.SupportMultiDottedExtensions = true;
            this.openFileDialog.ShowHelp = true;
            // With ShowHelp on, the dialog's Help button raises HelpRequest, which
            // openFileDialog_HelpRequest answers.
            this.openFileDialog.HelpRequest += new EventHandler(this.openFileDialog_HelpRequest);

            // Both lists start empty; the output list allows one selection at a time, and the two
            // handlers at the end clear even that.
            this.lstBoxInput.Items.Clear();
            this.checkedListBoxOutput.Items.Clear();
            this.checkedListBoxOutput.SelectionMode = SelectionMode.One;
        }
        #endregion Constructors

        /// <summary>
        /// Shows the selection rules in a message box: the allowed suffixes depending on
        /// _isDATXEnabled, the maximum path length, and that output goes to the same folder.
        /// </summary>
        private void openFileDialog_HelpRequest(object sender, EventArgs e)
        {
            MessageBox.Show(
                "Wählen Sie die Datei oder auch mehrere Dateien aus," + nl +
                "die Sie entschlüsseln möchten. Die verschlüsselten Dateien" + nl + 
                (this._isDATXEnabled ? "müssen die Dateiendung ».dat« oder ».datx« aufweisen." : "müssen die Dateiendung ».dat« aufweisen.") + nl +
                String.Format("Die gesamte Pfadlänge darf {0} Zeichen nicht überschreiten.", this._iMaxPathLength) + nl + nl +
                "Die entschlüsselten Dateien werden im selben Ordner abgelegt.",
                "Entschlüsselung von Dateien der Bravivan",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        #region Implementation
        #region Properties
        /// <summary>
        /// Default of 240 characters, overwritten by the constructor argument and read only by the
        /// help text.
        /// </summary>
        private int _iMaxPathLength = 240;

        /// <summary>
        /// Line break used to build the multi-line message texts.
        /// </summary>
        internal string nl = System.Environment.NewLine;

        /// <summary>
        /// Full paths of the current selection, filled by btnOpen_Click and read by
        /// btnDecrypt_Click; the decrypt loop uses each file's 1-based position minus one as the
        /// index into checkedListBoxOutput.
        /// </summary>
        private List<string> lstFileNames = new List<string>();

        /// <summary>
        /// Holds the key characters during decryption; btnDecrypt_Click replaces it on each run and
        /// Dispose releases the last one.
        /// </summary>
        internal SecureString secureString = new SecureString();

        /// <summary>
        /// Characters that make btnOpen_Click reject a selected path.
        /// </summary>
        internal char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();
        #endregion Properties

        /// <summary>
        /// Disposes the designer components and the SecureString before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (secureString != null)
                {
                    secureString.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnDecrypt;
        private System.Windows.Forms.Label lblPhase2;
        private System.Windows.Forms.Label lblPhase1;
        private System.Windows.Forms.Label lblBerechneterHashwert;
        private System.Windows.Forms.Label lblHashwert;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Label lblSchluessel;
        /// <summary>
        /// Key entry; the designer limits it to 8 characters and disables shortcuts, so the key
        /// cannot be pasted with keyboard shortcuts.
        /// </summary>
        private System.Windows.Forms.TextBox txtBoxKEY;
        private System.Windows.Forms.Label lblAchtStellen;
        private System.Windows.Forms.ListBox lstBoxInput;
        private System.Windows.Forms.CheckedListBox checkedListBoxOutput;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDecrypt));
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.lblPhase1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnDecrypt = new System.Windows.Forms.Button();
            this.lblPhase2 = new System.Windows.Forms.Label();
            this.lblBerechneterHashwert = new System.Windows.Forms.Label();
            this.lblHashwert = new System.Windows.Forms.Label();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.lblSchluessel = new System.Windows.Forms.Label();
            this.txtBoxKEY = new System.Windows.Forms.TextBox();
            this.lblAchtStellen = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lstBoxInput = new System.Windows.Forms.ListBox();
            this.checkedListBoxOutput = new System.Windows.Forms.CheckedListBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Image = global::Utilities.Security.Properties.Resources.Network_Folder;
            this.btnFileOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFileOpen.Location = new System.Drawing.Point(419, 158);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(189, 55);
            this.btnFileOpen.TabIndex = 1;
            this.btnFileOpen.Text = "      Ö&ffnen";
            this.btnFileOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnFileOpen, "Auswahl der zu entschlüssenden Datei");
            this.btnFileOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblPhase1
            // 
            this.lblPhase1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhase1.Location = new System.Drawing.Point(5, 175);
            this.lblPhase1.Name = "lblPhase1";
            this.lblPhase1.Size = new System.Drawing.Size(408, 23);
            this.lblPhase1.TabIndex = 9;
            this.lblPhase1.Text = "Schritt 1: Verschlüsselte Datei(en) auswählen";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 152);
            this.panel1.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.Location = new System.Drawing.Point(250, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(366, 138);
            this.label3.TabIndex = 1;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 138);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Verschlüsselte Datei | *.dat";
            // 
            // btnDecrypt
            // 
            this.btnDecrypt.Enabled = false;
            this.btnDecrypt.Image = global::Utilities.Security.Properties.Resources.Encrypt;
            this.btnDecrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDecrypt.Location = new System.Drawing.Point(419, 279);
            this.btnDecrypt.Name = "btnDecrypt";
            this.btnDecrypt.Size = new System.Drawing.Size(189, 55);
            this.btnDecrypt.TabIndex = 3;
            this.btnDecrypt.Text = "     En&tschlüsseln";
            this.toolTip1.SetToolTip(this.btnDecrypt, "Die ausgewählte verschlüsselte Datei mit dem Schlüssel der Betriebsnummer entschlü" +
        "sseln");
            this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
            // 
            // lblPhase2
            // 
            this.lblPhase2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhase2.Location = new System.Drawing.Point(5, 279);
            this.lblPhase2.Name = "lblPhase2";
            this.lblPhase2.Size = new System.Drawing.Size(408, 23);
            this.lblPhase2.TabIndex = 14;
            this.lblPhase2.Text = "Schritt 2: Ausgewählte Datei(en) entschlüsseln";
            // 
            // lblBerechneterHashwert
            // 
            this.lblBerechneterHashwert.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBerechneterHashwert.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBerechneterHashwert.Location = new System.Drawing.Point(100, 408);
            this.lblBerechneterHashwert.Name = "lblBerechneterHashwert";
            this.lblBerechneterHashwert.Size = new System.Drawing.Size(508, 23);
            this.lblBerechneterHashwert.TabIndex = 5;
            this.toolTip1.SetToolTip(this.lblBerechneterHashwert, "Für die entschlüsselte Datei neu berechneter Hashwert");
            // 
            // lblHashwert
            // 
            this.lblHashwert.Location = new System.Drawing.Point(5, 408);
            this.lblHashwert.Name = "lblHashwert";
            this.lblHashwert.Size = new System.Drawing.Size(80, 23);
            this.lblHashwert.TabIndex = 18;
            this.lblHashwert.Text = "Hashwert:";
            this.lblHashwert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusBar1
            // 
            this.statusBar1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar1.Location = new System.Drawing.Point(0, 443);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(616, 22);
            this.statusBar1.TabIndex = 19;
            this.statusBar1.Text = "Status: Warten auf Benutzereingabe";
            // 
            // lblSchluessel
            // 
            this.lblSchluessel.Location = new System.Drawing.Point(5, 305);
            this.lblSchluessel.Name = "lblSchluessel";
            this.lblSchluessel.Size = new System.Drawing.Size(239, 23);
            this.lblSchluessel.TabIndex = 23;
            this.lblSchluessel.Text = "Schlüssel der Betriebsnummer: ";
            this.lblSchluessel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBoxKEY
            // 
            this.txtBoxKEY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxKEY.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxKEY.Location = new System.Drawing.Point(250, 305);
            this.txtBoxKEY.MaxLength = 8;
            this.txtBoxKEY.Name = "txtBoxKEY";
            this.txtBoxKEY.ShortcutsEnabled = false;
            this.txtBoxKEY.Size = new System.Drawing.Size(94, 24);
            this.txtBoxKEY.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtBoxKEY, "Von der Bravivan vergebene Zeichenfolge für den Schlüssel der Betriebsnum" +
        "mer");
            this.txtBoxKEY.WordWrap = false;
            // 
            // lblAchtStellen
            // 
            this.lblAchtStellen.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAchtStellen.Location = new System.Drawing.Point(344, 305);
            this.lblAchtStellen.Name = "lblAchtStellen";
            this.lblAchtStellen.Size = new System.Drawing.Size(69, 26);
            this.lblAchtStellen.TabIndex = 24;
            this.lblAchtStellen.Text = "(8 Zeichen)";
            this.lblAchtStellen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstBoxInput
            // 
            this.lstBoxInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstBoxInput.FormattingEnabled = true;
            this.lstBoxInput.ItemHeight = 16;
            this.lstBoxInput.Location = new System.Drawing.Point(8, 223);
            this.lstBoxInput.Name = "lstBoxInput";
            this.lstBoxInput.Size = new System.Drawing.Size(600, 50);
            this.lstBoxInput.TabIndex = 26;
            // 
            // checkedListBoxOutput
            // 
            this.checkedListBoxOutput.FormattingEnabled = true;
            this.checkedListBoxOutput.Location = new System.Drawing.Point(8, 340);
            this.checkedListBoxOutput.Name = "checkedListBoxOutput";
            this.checkedListBoxOutput.Size = new System.Drawing.Size(600, 61);
            this.checkedListBoxOutput.Sorted = false;
            this.checkedListBoxOutput.TabIndex = 27;
            this.checkedListBoxOutput.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxOutput_ItemCheck);
            this.checkedListBoxOutput.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxOutput_SelectedIndexChanged);
            // 
            // FormDecrypt
            // 
            this.AccessibleDescription = "eCrypt - Entschlüsselung";
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 17);
            this.ClientSize = new System.Drawing.Size(616, 465);
            this.Controls.Add(this.checkedListBoxOutput);
            this.Controls.Add(this.lstBoxInput);
            this.Controls.Add(this.lblAchtStellen);
            this.Controls.Add(this.lblSchluessel);
            this.Controls.Add(this.txtBoxKEY);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.lblHashwert);
            this.Controls.Add(this.lblBerechneterHashwert);
            this.Controls.Add(this.btnDecrypt);
            this.Controls.Add(this.lblPhase2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnFileOpen);
            this.Controls.Add(this.lblPhase1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDecrypt";
            this.ShowInTaskbar = false;
            this.Text = "eCrypt - Entschlüsselung";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Clears everything from a previous run, shows the dialog, then validates the whole
        /// selection in three passes; any failed check shows a message and returns at once.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Intended")]
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Update repaints the emptied controls immediately, and DoEvents below flushes pending
            // messages before the modal dialog opens.
            this.lstBoxInput.Items.Clear();
            this.lstBoxInput.Update();
            this.checkedListBoxOutput.Items.Clear();
            this.checkedListBoxOutput.Update();
            this.lstFileNames.Clear();
            this.btnDecrypt.Enabled = false;

            this.lblBerechneterHashwert.Text = String.Empty;
            this.lblBerechneterHashwert.Update();
            // The key is cleared with every new selection, so it must be typed again.
            this.txtBoxKEY.Text = String.Empty;
            this.txtBoxKEY.Update();
            System.Windows.Forms.Application.DoEvents();

            // Cancelling leaves the form in its cleared state.
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Guards against an empty FileNames array even after OK.
            if (this.openFileDialog.FileNames.GetLength(0) < 1)
            {
                MessageBox.Show(
                    "Fehler: Es wurde keine verschlüsselte Datei ausgewählt.",
                    "Bitte prüfen Sie Ihre Auswahl",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Datei-Pfad/Namensliste aufbauen
            foreach (string fileName in this.openFileDialog.FileNames)
            {
                // lstFileNames and lstBoxInput receive the same paths in the same order.
                this.lstFileNames.Add(fileName);
                this.lstBoxInput.Items.Add(fileName);
            }

            // Prüfung, ob ausgewählte Dateien gültig
            foreach (string fileName in this.lstFileNames)
            {
                // Lowercasing makes this check case-insensitive, e.g. 'A.CSV.DATX' gives '.datx';
                // both suffixes pass here, and only the message text depends on _isDATXEnabled.
                string ext = System.IO.Path.GetExtension(fileName.ToLower());
                if (!ext.Equals(".dat") && !ext.Equals(".datx"))
                {
                    MessageBox.Show(
                        "Es können nur verschlüsselte Dateien ausgewählt werden," + nl +
                        (this._isDATXEnabled ? "die das Dateisuffix ».dat« oder ».datx« verwenden." : "die das Dateisuffix ».dat« verwenden.") + nl + nl +
                        String.Format("Fehlerhafte Auswahl: »{0}«", fileName),
                        "Bitte prüfen Sie Ihre Auswahl",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                // Compares every character of the path with every invalid path character; the
                // first match names the character and stops the selection.
                foreach (char characterInName in fileName.ToCharArray())
                {
                    foreach (char invalidChar in this.invalidPathChars)
                    {
                        if (invalidChar == characterInName)
                        {
                            MessageBox.Show(
                                String.Format(
                                "Die Datei" + nl +
                                "»{0}«" + nl +
                                "enthält das ungültige Zeichen »{1}« im Dateipfad oder Dateinamen.", fileName, invalidChar),
                                "Bitte prüfen Sie Ihre Auswahl",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }

            // Anzeige-Liste der ausgewählten Datei(en) aufbauen
            System.Windows.Forms.Application.DoEvents();
            foreach (string fileName in lstFileNames)
            {
                // Splits the bare file name on dots; only exactly three parts are accepted, and
                // the first two become the shown output name. Example: 'report.csv.datx' shows
                // 'report.csv', while 'report.datx' has two parts and gets the old-program
                // message.
                string[] unprotectedName = System.IO.Path.GetFileName(fileName).Split(new char[] { '.' });
                if (unprotectedName.Length == 3)
                {
                      this.checkedListBoxOutput.Items.Add(String.Format("{0}.{1}", unprotectedName[0], unprotectedName[1]), false);
                      // Enabling decrypt and locking the open button moves the user to step two,
                      // and the bold font moves from the step 1 label to the step 2 label.
                      this.btnDecrypt.Enabled = true;
                      this.btnFileOpen.Enabled = false;
                      this.lblPhase1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                      this.lblPhase2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                }
                else
                {
                    // A rejected name locks decryption again and reopens step one.
                    this.btnDecrypt.Enabled = false;
                    this.btnFileOpen.Enabled = true;
                    MessageBox.Show(
                        "Diese Programmversion kann nur Dateien entschlüsseln," + nl +
                        "die mit »SelretorEncrypt2007« oder »eCrypt« verschlüsselt wurden!",
                        "Altes Verschlüsselungsprogramm entdeckt", 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
            }

            // The status bar reports how many names went into the output list.
            this.statusBar1.Text = String.Format("Anzahl zu entschlüsselnder Dateien: {0}", this.checkedListBoxOutput.Items.Count);
            this.statusBar1.Update();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Decrypts every file in lstFileNames with one key. Each file runs in its own try block,
        /// so a failure shows a message and the loop goes on with the next file. iSuccess counts
        /// completed files, and the summary and button states are set after the loop.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Intended")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA1806:DoNotIgnoreMethodResults", Justification = "Reviewed. Suppression is OK here.")]
        private void btnDecrypt_Click(object sender, EventArgs e)
        {
            #region - Validate Input
            // Only the length is checked; with MaxLength 8, too short input is what this catches.
            if (txtBoxKEY.Text.Length != 8)
            {
                MessageBox.Show(
                    "Der Schlüssel der Betriebsnummer besteht aus 8 Zeichen!",
                    "Bitte prüfen Sie Ihre Eingabe", 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            #endregion - Validate Input

            //-- 0. Buttons der Eingabemaske in diesem Block blockieren
            this.btnDecrypt.Enabled = false;
            // Both buttons stay disabled until the end of the method, so clicks processed by the
            // DoEvents calls cannot start a second run.
            this.btnFileOpen.Enabled = false;

            // The previous SecureString was made read-only, so it is disposed and replaced by a
            // fresh, appendable one for this run.
            this.secureString.Dispose();
            this.secureString = new SecureString();
            this.secureString.Clear();

            //-- 1. Secure Eingabe für den Schlüssel KEY
            string KEY = txtBoxKEY.Text;
            // Copies the key character by character into the SecureString, which the decrypt calls
            // receive instead of the text.
            for (int n = 0; n < KEY.Length; n++)
            {
                this.secureString.AppendChar(KEY[n]);
            }
            // Read-only from here on; appending again would throw, which is why each run starts
            // with a new instance.
            this.secureString.MakeReadOnly();

            //-- 2. Sanduhr aktivieren
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            // 3. Initialisierung
            string workDir = System.IO.Path.GetDirectoryName(lstFileNames[0]);
            // The start time feeds the elapsed time in the summary; workDir above comes from the
            // first file and serves every .datx output, matching the dialog's single-folder
            // multiselect.
            DateTime dtStart = DateTime.Now;
            int iSuccess = 0;
            // iFileCount is the 1-based position in lstFileNames and is incremented before any
            // check, so failed files still advance it.
            int iFileCount = 0;
            foreach (string fileName in this.lstFileNames)
            {
                iFileCount++;
                #region //-- Nested Infra-Structure Supporting Functions
                /* Entschlüsselung */
                string strTemporaryPath = string.Empty;
                // Temporaries of a .dat file, removed by the catch below when decryption fails.
                string tmpDecrypted = string.Empty;
                string tmpZipFile = string.Empty;
                #endregion

                try
                {
                    #region //-- 5. FileExtension check
                    // EndsWith here is case-sensitive, unlike the lowercase checks below, so a
                    // name ending in '.DATX' throws NotSupportedException, which the outer catch
                    // reports.
                    if (this._isDATXEnabled)
                    {
                        if (!fileName.EndsWith(".datx") && !fileName.EndsWith(".dat"))
                        {
                            throw new NotSupportedException("Dateisuffix nicht unterstützt!");
                        }
                    }
                    else
                    {
                        if (!fileName.EndsWith(".dat"))
                        {
                            throw new NotSupportedException("Dateisuffix nicht unterstützt!");
                        }
                    }
                    #endregion                    

                    //-- 6. File Computations for output path
                    int separateIndex = fileName.LastIndexOf(".");
                    // Strips the last suffix: 'C:\in\report.csv.dat' gives 'C:\in\report.csv', the
                    // final output path for .dat files.
                    string unsecuredFileName_AND_Path = fileName.Substring(0, separateIndex);

                    // .dat path: copy to .comp, decrypt the copy into .zip, decompress the .zip
                    // into the stripped name, then delete both temporaries.
                    if (fileName.ToLower().EndsWith(".dat"))
                    {
                        //-- 7. Kopieren der Datei
                        tmpDecrypted = unsecuredFileName_AND_Path + ".comp";
                        // Works on a copy so the selected file stays untouched; overwrite is true,
                        // so a .comp left from an earlier run is replaced.
                        System.IO.File.Copy(fileName, tmpDecrypted, true);

                        //-- Temporäre Zip-Datei nach Entschlüsseung
                        tmpZipFile = unsecuredFileName_AND_Path + ".zip";

                        //-- 8. Entschlüsselung der Datei (mindestens: Phase 1 - Entschlüsseln)
                        if (OSEncrpytDecrypt.DecryptFileAES256(this.secureString, tmpDecrypted, tmpZipFile))
                        {
                            //-- 9. Phase 2 - Dekompression
                            using (GZipStreamHelper unzipper = new GZipStreamHelper())
                            {
                                string decompressMessage = string.Empty;
                                // Writes the decompressed result to the stripped path, e.g.
                                // 'report.csv' beside the input.
                                unzipper.DecompressFile(tmpZipFile, unsecuredFileName_AND_Path, ref decompressMessage);
                                // The helper reports a failure only in its message, e.g. when a wrong
                                // key decrypted to data that is no GZip stream.
                                if (!string.IsNullOrEmpty(decompressMessage))
                                {
                                    throw new IOException(decompressMessage);
                                }
                            }

                            //-- 10. Anzeige des Hash-Wertes
                            string recalculatedHash = string.Empty;
                            // Computes the MD5 of the decrypted file and shows it in the hash label.
                            OSHash.OSComputeHashFromFile(unsecuredFileName_AND_Path, OSHash.HashAlgorithm.MD5, ref recalculatedHash);
                            this.lblBerechneterHashwert.Text = recalculatedHash;

                            //-- 11. Aufräumen - Löschen zunächst der Zip-Datei.

                            //-- 12. komprimierte Datei
                            if (System.IO.File.Exists(tmpZipFile))
                            {
                                // The .zip and .comp temporaries are removed here on success (the
                                // outer catch removes them on failure), and iSuccess is counted after
                                // both deletions.
                                System.IO.File.Delete(tmpZipFile);
                            }

                            if (System.IO.File.Exists(tmpDecrypted))
                            {
                                System.IO.File.Delete(tmpDecrypted);
                            }
                            iSuccess++;
                        }
                    }
                    else if (fileName.ToLower().EndsWith(".datx"))
                    {
                        // .datx path with its own catch: a failure shows a resource-based message
                        // and continues with the next file, so the list update below is skipped
                        // for it.
                        try
                        {
                            //-- 1. Decrypt to temporary disk location
                            strTemporaryPath = System.IO.Path.Combine(workDir, fileName);

                            //-- 2. Take the whole Filename
                            string temporaryName = System.IO.Path.GetFileName(strTemporaryPath);
                            // Combine returns fileName unchanged because dialog paths are
                            // absolute; the whole name is kept, so 'report.csv.datx' yields the
                            // temporary 'report.csv.datx.xml' in the same folder, which is never the
                            // name of the decrypted file.
                            strTemporaryPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strTemporaryPath), temporaryName);

                            //-- 3. Create XML filename
                            strTemporaryPath = String.Format("{0}.xml", strTemporaryPath);

                            //-- 4. First decrypt to temporary XML file
                            OSEncrpytDecrypt.DecryptFileAES256(this.secureString, fileName, strTemporaryPath);

                            //-- 5. Parse XML file
                            IEnumerable<XNode> xNodes = XDocument.Load(strTemporaryPath).Document.Root.Nodes();

                            // The root's first child node must be the metadata element and the
                            // second the Base64 payload; any other node in those positions makes
                            // the cast throw and fails the file.
                            XElement xmdata = (XElement)xNodes.ElementAt(0);
                            XElement xbase64file = (XElement)xNodes.ElementAt(1);

                            //-- a. FN - Filename as Base64 - requires Conversion
                            string FN = xmdata.Element("FN").Value;
                            //-- b. HA - Hashalgorithmus angewendet auf original Datei (nach Decryption)
                            string HA = xmdata.Element("HA").Value;
                            //-- c. HV - Hashwert (mit dem in HA genannten Algorithmus)
                            string HV = xmdata.Element("HV").Value;
                            //-- d. OFS - Filesize
                            string OFS = xmdata.Element("OFS").Value;
                            //-- e. ZFS - Compressed Filesize
                            string ZFS = xmdata.Element("ZFS").Value;
                            //-- f.  OCRDT  - Erstelldatum
                            string strCreateDate = xmdata.Element("OCRDT").Value;
                            //-- g.  OLWDT - Änderungsdatum
                            string strModifyDate = xmdata.Element("OLWDT").Value;

                            // FN is Base64 of a UTF-8 name; GetFileName drops any directory part,
                            // so the output is placed in workDir.
                            byte[] FN_B64 = Convert.FromBase64String(FN);
                            string actFileName = Path.GetFileName(Encoding.UTF8.GetString(FN_B64, 0, FN_B64.Length));
                            // Both dates are parsed with the current culture; a value it cannot
                            // read throws and fails this file.
                            DateTime createDate = DateTime.Parse(strCreateDate);
                            DateTime modifyDate = DateTime.Parse(strModifyDate);

                            // Read file as base64 string
                            var base64xBinary = Convert.FromBase64String(xbase64file.Value);

                            //-- 6. Third, create BZip2 compressed Datafile
                            string dataFile = string.Format("{0}.bzip2", System.IO.Path.Combine(workDir, actFileName));
                            // Writes the decoded payload to '<name>.bzip2' in workDir, replacing a
                            // file of that name.
                            using (System.IO.FileStream fs = new System.IO.FileStream(dataFile, System.IO.FileMode.Create))
                            {
                                fs.Write(base64xBinary, 0, base64xBinary.Length);
                                fs.Flush();
                            }

                            //-- 7. Create decompressed filestream from compressed filestream
                            string finalfilename = System.IO.Path.Combine(workDir, actFileName);
                            // Opens the compressed file for reading while the output is created
                            // beside it.
                            System.IO.FileInfo compressedFileInfo = new System.IO.FileInfo(dataFile);
                            using (System.IO.FileStream fsIn = compressedFileInfo.OpenRead())
                            {
                                // An existing output is announced and deleted before writing, so
                                // an earlier decryption is overwritten.
                                if (System.IO.File.Exists(finalfilename))
                                {
                                    MessageBox.Show(
                                        String.Format(
                                        "Die Datei ist bereits vorhanden:{0}{1}{2}Vermutlich wurde die Datei bereits zuvor entschlüsselt.{3}Die Datei wird überschrieben.",
                                        this.nl,
                                        finalfilename,
                                        this.nl,
                                        this.nl),
                                        "Vorhandene Datei überschreiben",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    System.IO.File.Delete(finalfilename);
                                }

                                using (System.IO.FileStream fsOut = new System.IO.FileStream(finalfilename, System.IO.FileMode.Create))
                                {
                                    BZip2Wrapper.Decompress(fsIn, fsOut, true);
                                }
                            }

                            //-- 8. Check computed filehash vs. hash received within XML
                            string computedHash = string.Empty;
                            // Recomputes SHA-512 over the written file and compares it with HV by
                            // exact string equality, so any difference in case or format counts as
                            // a mismatch and fails the file.
                            OSHash.OSComputeHashFromFile(finalfilename, OSHash.HashAlgorithm.SHA2_512, ref computedHash);

                            if (!HV.Equals(computedHash))
                            {
                                // The unverified output and the compressed intermediate are removed.
                                System.IO.File.Delete(finalfilename);
                                System.IO.File.Delete(dataFile);
                                throw new Exception(string.Format("Hashwerte nicht identisch bei {0}", dataFile));
                            }
                            //-- </ END DECRYPT >--//

                            //-- 9. Move to target path
                            System.IO.File.Move(finalfilename, System.IO.Path.Combine(workDir, actFileName));

                            //-- </ Housekeeping >--//
                            //-- a. Delete XML File
                            System.IO.File.Delete(strTemporaryPath);

                            //-- b. Delete Datafile
                            System.IO.File.Delete(dataFile);

                            //-- c. Dispose intermediate variables
                            base64xBinary = null;
                            xmdata = null;
                            // Counted only after the hash matched and the temporaries were
                            // deleted.
                            iSuccess++;
                        }
                        catch (Exception)
                        {
                            //-- 7. </Consolidated Error Handling and Dispose>--//

                            // Cursor zurücksetzen
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            System.Windows.Forms.Application.DoEvents();

                            // The key hint and the note to reselect the file fill the second
                            // placeholder of the resource text; the first is the file name.
                            string extraMessage = string.Format(
                                "{0}Bitte prüfen Sie, ob der korrekte Schlüssel eingetragen wurde." +
                                "{1}Für einen weiteren Entschlüsselungsversuch muss die Datei" +
                                "{2}erneut über den »Öffnen« - Dialog ausgewählt werden.",
                                this.nl,
                                this.nl + this.nl,
                                this.nl);
                            MessageBox.Show(
                                String.Format(Properties.Resources.btnDecrypt_Click_6, fileName, extraMessage),
                                Properties.Resources.VerschluesselungDekompressionsfehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            // continue skips the list tick and status update for this file; the
                            // finally block still runs first.
                            continue;
                        }
                        finally
                        {
                            //-- 11. XML Datei auf jeden Fall löschen, wenn eine Datei 
                            //- ohne IO-Exception erstellt wurde.
                            if (System.IO.File.Exists(strTemporaryPath))
                            {
                                // Deletes the decrypted XML whenever it exists, after success or
                                // failure, so the decrypted wrapper does not stay on disk.
                                System.IO.File.Delete(strTemporaryPath);
                            }

                            // Forces garbage collection after each .datx file, once the payload
                            // and metadata references have been dropped.
                            GC.Collect(2, GCCollectionMode.Forced);
                            GC.Collect(1, GCCollectionMode.Forced);
                        }
                    }

                    //-- </ Housekeeping >--//
                    //-- 12. Anzeigeliste aufbauen
                    this.checkedListBoxOutput.SetSelected(iFileCount - 1, true);
                    // Ticks the output item at iFileCount - 1; the selection set just before it is
                    // cleared again by the SelectedIndexChanged handler.
                    this.checkedListBoxOutput.SetItemChecked(iFileCount - 1, true);
                    // Shows successes so far against the total, e.g. 2 of 3 after two good files.
                    this.statusBar1.Text = string.Format("Datei {0} von {1} entschlüsselt.", iSuccess, this.lstFileNames.Count);
                    System.Windows.Forms.Application.DoEvents();
                }               
                #region Exception Handling
                catch (Exception)
                {
                    // Removes what a failed .dat file left behind; both names stay empty for .datx.
                    foreach (string tmpFile in new[] { tmpDecrypted, tmpZipFile })
                    {
                        if (System.IO.File.Exists(tmpFile))
                        {
                            System.IO.File.Delete(tmpFile);
                        }
                    }

                    // Cursor zurücksetzen
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.Application.DoEvents();

                    // Reports suffix errors, exceptions from the .dat path and from the list
                    // update with a generic message; the loop then moves to the next file.
                    MessageBox.Show(
                        "Die ausgewählte Datei konnte nicht entschlüsselt werden:" + nl +
                        String.Format("{0}", fileName) + nl + nl +
                        "Bitte prüfen Sie, ob der korrekte Schlüssel eingetragen wurde." + nl +
                        "Für einen weiteren Entschlüsselungsversuch muss die verschlüsselte Datei " +
                        "erneut über den »Öffnen« - Dialog ausgewählt werden.",
                        "Entschlüsselung fehlgeschlagen",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                #endregion
            }

            // Cursor zurücksetzen
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.DoEvents();

            // Zeitmessung
            TimeSpan ts = DateTime.Now - dtStart;
            // Formats days:hours:minutes:seconds,hundredths; 75.5 seconds gives 00:00:01:15,50.
            string strTime = ts.ToString(@"dd\:hh\:mm\:ss\,ff");

            // Erfolgsnachricht
            if (iSuccess > 1)
            {
                // With more than one success the status text, holding counts and time, is also the
                // message box text, e.g. 2 of 3 files.
                this.statusBar1.Text = string.Format("{0} von {1} Dateien entschlüsselt in {2}", iSuccess, this.lstFileNames.Count, strTime);
                System.Windows.Forms.Application.DoEvents();
                MessageBox.Show(
                    this.statusBar1.Text,
                    "Mehrfach-Dateientschlüsselung",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else if (iSuccess == 1)
            {
                // Exactly one success gets its own wording with the elapsed time.
                this.statusBar1.Text = string.Format("Eine Datei entschlüsselt in {0}", strTime);
                System.Windows.Forms.Application.DoEvents();
                MessageBox.Show(
                    "Die ausgewählte Datei wurde entschlüsselt.",
                    "Eine ausgewählte Datei entschlüsselt",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else if (iSuccess == 0)
            {
                // No success at all is reported without a time.
                this.statusBar1.Text = "Keine Datei entschlüsselt!";
                System.Windows.Forms.Application.DoEvents();
                MessageBox.Show(
                    "Es wurde keine Datei entschlüsselt!",
                    "Keine Datei entschlüsselt",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // Buttons der Eingabemaske entsperren
            this.btnDecrypt.Enabled = true;
            // Both buttons are enabled again and lstFileNames keeps its files, so the same
            // selection can be retried with another key.
            this.btnFileOpen.Enabled = true;
        }

        /// <summary>
        /// Clears any selection right away, so the output list shows only check marks and never a
        /// highlighted item.
        /// </summary>
        private void checkedListBoxOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.checkedListBoxOutput.ClearSelected();
        }

        private void checkedListBoxOutput_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Also clears the selection when an item's check state changes.
            this.checkedListBoxOutput.ClearSelected();
        }
        #endregion Implementation
    }
}
