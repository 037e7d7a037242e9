/*
 * Encrypts the files the user picks in a two-step window: the open button collects full paths into
 * a list, checks them for invalid characters and length, then enables the encrypt button. The
 * encrypt handler asks for a password through a key dialog and works through that list one file at
 * a time. For each file it reads its metadata, hashes it, copies it to a backup, and compresses
 * the backup. In one mode the compressed data goes into an XML envelope; in the other it stays a
 * plain GZip file. The result is encrypted with the password, a receipt is shown, and the
 * temporary files are deleted. A boolean mode flag set by the constructor picks the hash, the
 * compression, the envelope and the output extension.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using CompressDecompress;
using EncryptDecrypt;
using Hash;
using Utilities.Security.FormsPrint;
using Utilities.Security.Properties;

namespace Utilities.Security
{
    /// <summary>
    /// Hauptfenster von eCrypt.
    /// </summary>
    public sealed partial class FormEncrypt : Form
    {
        #region Membervariablen
        private System.Windows.Forms.Label lblSchritt1;
        private System.Windows.Forms.Label lblSchritt2;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnEncrypt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblErlaeuterung;
        private System.Windows.Forms.Label lblFileToEncrypt;
        private System.Windows.Forms.Label lblEncryptedFile;

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;

        private System.ComponentModel.Container components;
        /// <summary>
        /// Shows only the shortened display form of each chosen path; the full paths used for
        /// processing are kept in lstFileNames.
        /// </summary>
        private System.Windows.Forms.ListBox lstBoxInput;
        /// <summary>
        /// Receives the path of each encrypted file as it is produced; item indexes line up with
        /// the success counter in btnEncrypt_Click because the list is cleared on every open.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxOutput;

        /// <summary>
        /// Assembly version as text; it is written into the comment of each XML envelope, after the
        /// UTC timestamp.
        /// </summary>
        internal string sVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Chooses the processing mode. When true, the code uses SHA-512, BZip2, the XML envelope
        /// and the ".datx" extension. When false, it uses MD5, GZip, no envelope and ".dat". The
        /// default is replaced by the constructor argument.
        /// </summary>
        private bool _isDATXEnabled = true;
        /// <summary>
        /// Upper limit for a full path's character count, checked when files are opened and shown
        /// in the dialog's help text; the default is replaced by the constructor argument.
        /// </summary>
        private int _iMaxPathLength = 240;

        /// <summary>
        /// Enthält die noch zu verarbeitenden Dateien
        /// </summary>
        private List<string> lstFileNames = new List<string>();
        /// <summary>
        /// Regular and bold variants of the same resource font are swapped onto the two step labels
        /// to mark which step is active.
        /// </summary>
        private Font regularFont = new Font(Resources.Font, 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        private Font boldFont = new Font(Resources.Font, 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);

        internal string nl = Environment.NewLine;
        /// <summary>
        /// Characters that Path rejects; btnOpen_Click compares every character of every chosen
        /// path against this array.
        /// </summary>
        internal System.Char[] invalidPathChars = Path.GetInvalidPathChars();
        #endregion Membervariablen

        #region Konstruktoren
        /// <summary>
        /// Default-Konstruktor ist verboten.
        /// </summary>
        private FormEncrypt()
        {
            // Always throws, so a usable form can only be built through the constructor that takes
            // the mode flag and the path limit.
            throw new NotImplementedException(Resources.UnzulaessigerKonstruktoraufruf);
        }

        /// <summary>
        /// Konstruktor, legt die Eigenschaften von Klassenobjekten fest und konfiguriert den Dateiauswahldialog.
        /// </summary>
        public FormEncrypt(bool isDATXEnabled, int iMaxPathLength)
        {
            // Must run first: the dialog, list boxes and labels configured below are only created
            // inside InitializeComponent, and would be null before it.
            this.InitializeComponent();
            _isDATXEnabled = isDATXEnabled;
            _iMaxPathLength = iMaxPathLength;

            // Overrides the caption set in InitializeComponent with the resource text.
            this.Text = Resources.eCryptVerschluesselung;
            this.TopMost = true;

            // Falls back to the user's personal documents folder when no start folder has been set
            // on the dialog.
            if (string.IsNullOrEmpty(openFileDialog.InitialDirectory))
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "xlsx";
            openFileDialog.Multiselect = true;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Title = Resources.VerschluesselungDateiauswahl;
            openFileDialog.ValidateNames = true;
            // Replaces the filter string assigned in InitializeComponent, so the resource filter
            // is the one the user sees.
            openFileDialog.Filter = Resources.OpenFileDialogFilter;
            openFileDialog.FilterIndex = 0;
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.DereferenceLinks = true;
            openFileDialog.SupportMultiDottedExtensions = true;
            openFileDialog.ShowHelp = true;
            // Because ShowHelp is true, the dialog shows a help button; pressing it raises this
            // event and shows the message built in openFileDialog_HelpRequest.
            openFileDialog.HelpRequest += new System.EventHandler(this.openFileDialog_HelpRequest);
            this.lstBoxInput.Items.Clear();
            this.checkedListBoxOutput.Items.Clear();

            checkedListBoxOutput.SelectionMode = SelectionMode.One;
        }
        #endregion Konstruktoren

        #region Öffentliche Methoden
        #region EventHanding
        private void openFileDialog_HelpRequest(System.Object sender, System.EventArgs e)
        {
            // The second line of the help text is formatted with the current path limit, so it
            // always matches the limit the open handler enforces.
            MessageBox.Show(
                Resources.OpenFileDialogHelp1 + nl +
                string.Format(Resources.OpenFileDialogHelp2, _iMaxPathLength) + nl +
                nl +
                Resources.OpenFileDialogHelp3,
                Resources.OpenFileDialogHelp4,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion //EventHanding
        #endregion Öffentliche Methoden

        #region Geschützte Methoden
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on explicit disposal, not when called
            // from a finalizer.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion Geschützte Methoden

        #region Private Methoden
        /// <summary>
        /// Creates and lays out all controls. Step 1 starts bold and step 2 regular, and the
        /// encrypt button starts disabled, so encryption can only begin after btnOpen_Click has
        /// accepted a selection.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEncrypt));
            lblSchritt1 = new Label();
            lblSchritt2 = new Label();
            openFileDialog = new OpenFileDialog();
            panel1 = new Panel();
            lblErlaeuterung = new Label();
            pictureBox1 = new PictureBox();
            menuStrip1 = new MenuStrip();
            dateiToolStripMenuItem = new ToolStripMenuItem();
            beendenToolStripMenuItem = new ToolStripMenuItem();
            hilfeToolStripMenuItem = new ToolStripMenuItem();
            AboutToolStripMenuItem = new ToolStripMenuItem();
            lblFileToEncrypt = new Label();
            lblEncryptedFile = new Label();
            statusBar1 = new StatusBar();
            lstBoxInput = new System.Windows.Forms.ListBox();
            checkedListBoxOutput = new CheckedListBox();
            btnEncrypt = new Button();
            btnOpen = new Button();
            panel1.SuspendLayout();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // lblSchritt1
            // 
            this.lblSchritt1.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchritt1.Location = new System.Drawing.Point(0, 176);
            this.lblSchritt1.Name = "lblSchritt1";
            this.lblSchritt1.Size = new System.Drawing.Size(440, 23);
            this.lblSchritt1.TabIndex = 1;
            this.lblSchritt1.Text = "Schritt 1: Datei auswählen";
            // 
            // lblSchritt2
            // 
            this.lblSchritt2.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchritt2.Location = new System.Drawing.Point(0, 296);
            this.lblSchritt2.Name = "lblSchritt2";
            this.lblSchritt2.Size = new System.Drawing.Size(437, 23);
            this.lblSchritt2.TabIndex = 3;
            this.lblSchritt2.Text = "Schritt 2: Ausgewählte Datei verschlüsseln";
            this.lblSchritt2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Excel | *.xls|Word | *.doc|PDF | *.pdf|ZIP | *.zip|Alle Dateien | *.*";

            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblErlaeuterung);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 173);
            this.panel1.TabIndex = 7;
            // 
            // lblErlaeuterung
            // 
            this.lblErlaeuterung.Location = new System.Drawing.Point(256, 27);
            this.lblErlaeuterung.Name = "lblErlaeuterung";
            this.lblErlaeuterung.Size = new System.Drawing.Size(400, 146);
            this.lblErlaeuterung.TabIndex = 1;
            this.lblErlaeuterung.Text = resources.GetString("lblErlaeuterung.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 138);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(664, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Image = global::Utilities.Security.Properties.Resources._3_5_Disk_Drive;
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.dateiToolStripMenuItem.Text = "&Datei";
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Image = global::Utilities.Security.Properties.Resources.cancel16;
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.beendenToolStripMenuItem.Text = "&Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemBeenden_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem});
            this.hilfeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("hilfeToolStripMenuItem.Image")));
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.hilfeToolStripMenuItem.Text = "&Hilfe";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AboutToolStripMenuItem.Image")));
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.AboutToolStripMenuItem.Text = "&Info über";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // lblFileToEncrypt
            // 

            this.lblFileToEncrypt.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileToEncrypt.Location = new System.Drawing.Point(0, 203);
            this.lblFileToEncrypt.Name = "lblFileToEncrypt";
            this.lblFileToEncrypt.Size = new System.Drawing.Size(239, 19);
            this.lblFileToEncrypt.TabIndex = 8;
            this.lblFileToEncrypt.Text = "Zu verschlüsselnde Datei(en):";
            this.lblFileToEncrypt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblEncryptedFile.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEncryptedFile.Location = new System.Drawing.Point(0, 325);
            this.lblEncryptedFile.Name = "lblEncryptedFile";
            this.lblEncryptedFile.Size = new System.Drawing.Size(239, 19);
            this.lblEncryptedFile.TabIndex = 9;
            this.lblEncryptedFile.Text = "Verschlüsselte Datei(en):";
            this.lblEncryptedFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // statusBar1
            // 
            this.statusBar1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar1.Location = new System.Drawing.Point(0, 420);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(664, 22);
            this.statusBar1.TabIndex = 0;
            this.statusBar1.Text = "Status: Warten auf Benutzereingabe";

            //
            // lstBoxInput
            //
            this.lstBoxInput.FormattingEnabled = true;
            this.lstBoxInput.ItemHeight = 16;
            this.lstBoxInput.Location = new System.Drawing.Point(3, 225);
            this.lstBoxInput.Name = "lstBoxInput";
            this.lstBoxInput.Size = new System.Drawing.Size(653, 68);
            this.lstBoxInput.TabIndex = 10;

            //
            // checkedListBoxOutput
            //
            this.checkedListBoxOutput.FormattingEnabled = true;
            this.checkedListBoxOutput.Location = new System.Drawing.Point(3, 352);
            this.checkedListBoxOutput.Name = "checkedListBoxOutput";
            this.checkedListBoxOutput.Size = new System.Drawing.Size(653, 61);
            this.checkedListBoxOutput.TabIndex = 11;

            // 
            // btnEncrypt
            // 
            this.btnEncrypt.Enabled = false;
            this.btnEncrypt.Image = global::Utilities.Security.Properties.Resources.base_lock_32;
            this.btnEncrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncrypt.Location = new System.Drawing.Point(486, 299);
            this.btnEncrypt.Name = "btnEncrypt";
            this.btnEncrypt.Size = new System.Drawing.Size(170, 45);
            this.btnEncrypt.TabIndex = 1;
            this.btnEncrypt.Text = "   &Verschlüsseln";
            this.btnEncrypt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncrypt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEncrypt.Click += new System.EventHandler(this.btnEncrypt_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Image = global::Utilities.Security.Properties.Resources.open_document24;
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpen.Location = new System.Drawing.Point(486, 176);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(170, 45);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Ö&ffnen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // FormEncrypt
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 17);
            this.ClientSize = new System.Drawing.Size(664, 442);
            this.Controls.Add(this.checkedListBoxOutput);
            this.Controls.Add(this.lstBoxInput);
            this.Controls.Add(this.lblEncryptedFile);
            this.Controls.Add(this.lblFileToEncrypt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnEncrypt);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lblSchritt2);
            this.Controls.Add(this.lblSchritt1);
            this.Controls.Add(this.statusBar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEncrypt";
            this.ShowInTaskbar = false;
            this.Text = "eCrypt - Verschlüsselung";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #region EventHandling
        /// <summary>
        /// Zeigt das Information-Dialogfeld dieser Anwendung an.
        /// </summary>
        private void toolStripMenuItemAbout_Click(System.Object sender, System.EventArgs e)
        {
            // The about box is modal and is disposed as soon as it closes.
            using (AboutBox aboutBox = new AboutBox())
            {
                aboutBox.ShowInTaskbar = false;
                aboutBox.ShowDialog();
            }
        }
        /// <summary>
        /// Beendet diese Anwendung.
        /// </summary>
        private void toolStripMenuItemBeenden_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Öffnet die zu verschlüsselnde(n) Datei(en).
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Each open starts a fresh batch: the display list, the result list and the stored
            // full paths are all emptied before the dialog is shown.
            this.lstBoxInput.Items.Clear();
            this.checkedListBoxOutput.Items.Clear();
            this.lstFileNames.Clear();

            statusBar1.Text = Resources.VerschluesselungDateiauswahl;
            // Lets the status bar repaint before the modal dialog blocks the message loop; the
            // same pattern follows most status updates below.
            System.Windows.Forms.Application.DoEvents();

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Guards against an OK result that carries no file names; the handler returns with
                // the buttons unchanged.
                if (openFileDialog.FileNames.GetLength(0) < 1)
                {
                    MessageBox.Show(Resources.btnOpen_Click_1,
                                    Resources.BittePruefenSieIhreAuswahl,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (string sFileName in openFileDialog.FileNames)
                {
                    lstFileNames.Add(sFileName);
                    // The list box gets a path shortened with a middle ellipsis to fit 750 pixels
                    // in the regular font, while lstFileNames keeps the full path.
                    this.lstBoxInput.Items.Add(this.DoCompactStringPathEllipsis(sFileName, 750, regularFont));
                }

                if (lstFileNames.Count > 0)
                {
                    foreach (string path in lstFileNames)
                    {
                        // Checks every character of every path against the invalid-character
                        // array. At the first match it reports the path and the character, then
                        // returns. The encrypt button stays disabled, so the stored names go
                        // unused until the next open clears them.
                        char[] pathChars = path.ToCharArray();
                        foreach (char pathChar in pathChars)
                        {
                            foreach (char invalidPathChar in invalidPathChars)
                            {
                                if (invalidPathChar == pathChar)
                                {
                                    MessageBox.Show(
                                        string.Format(Resources.btnOpen_Click_2, path, invalidPathChar),
                                        Resources.BittePruefenSieIhreAuswahl,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                        }

                    }

                    System.Windows.Forms.Application.DoEvents();

                    // Second pass over all paths: any path longer than the configured limit ends
                    // the handler in the same way, before the buttons are switched.
                    foreach (string path in lstFileNames)
                    {
                        // Wenn der Dateipfad die maximale Pfadlänge überschreitet...
                        if (path.Length > _iMaxPathLength)
                        {
                            // ...so wird dem Anwender dies mitgeteilt und die Methode verlassen
                            MessageBox.Show(path,
                                            string.Format(Resources.btnOpen_Click_3, path, _iMaxPathLength),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Reached only when every path passed both checks: opening is locked,
                    // encryption is unlocked and the bold font moves from step 1 to step 2.
                    btnOpen.Enabled = false;
                    btnEncrypt.Enabled = true;
                    lblSchritt1.Font = regularFont;
                    lblSchritt2.Font = boldFont;
                }
            }
        }
        /// <summary>
        /// Verschlüsselt alle in der Listbox gelisteten Dateien...
        /// </summary>
        private void btnEncrypt_Click(System.Object sender, System.EventArgs e)
        {
            statusBar1.Text = Resources.btnEncrypt_Click_1;
            System.Windows.Forms.Application.DoEvents();

            SecureString pwSecureString = new SecureString();
            // The key dialog receives the mode flag; only an OK result continues, and any other
            // result shows a warning and returns before any file is touched.
            using (FormKeyInput formKeyInput = new FormKeyInput(_isDATXEnabled))
            {
                if (formKeyInput.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show(Resources.btnEncrypt_Click_2,
                                    Resources.VerschluesselungAbbruch,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                // The password is copied while the dialog object is still alive inside the using
                // block; the copy is what every file in the loop is encrypted with.
                pwSecureString = formKeyInput.Key.Copy();



            }//Ende using


            // Forces collections of generation 2 and then 1 after the key dialog has been
            // disposed.
            GC.Collect(2, GCCollectionMode.Forced);
            GC.Collect(1, GCCollectionMode.Forced);

            // The multi-file notice is informational only; processing continues after it is
            // closed.
            if (lstFileNames.Count > 1)
            {
                MessageBox.Show(Resources.btnEncrypt_Click_3,
                                Resources.VerschluesselungMehrfachselektion,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            lblSchritt2.Font = regularFont;
            // The encrypt button is not enabled again in this handler; only btnOpen is re-enabled
            // at the end, so a new run needs a new selection.
            btnEncrypt.Enabled = false;
            string sEncFile = string.Empty;

            // Start time for the elapsed-time figure shown in the status bar after the loop.
            var tStartDate = DateTime.Now;
            // Counts only files that reached encryption. It also serves as the index of the item
            // just added to the output list, since both start at zero.
            var iRunCounter = 0;

            foreach (string sInputFile in lstFileNames)
            {

                string sHashValue = string.Empty;

                this.Cursor = Cursors.WaitCursor;
                statusBar1.Text = Resources.BerechneHashwert;
                System.Windows.Forms.Application.DoEvents();


                // Dateiinfo ist ein 64-Bit Wert, KEIN eindeutiger Dateieindenifier!!
                long fileSize = -1;
                // Stays -1 in GZip mode; it is only set and used for the XML envelope.
                long compressedFileSize = -1;


                // Start at DateTime.MinValue and are overwritten from FileInfo once the file opens
                // successfully.
                DateTime dCreated_UTC      = System.DateTime.MinValue;
                DateTime dLastWrite_UTC = System.DateTime.MinValue;
                string   exMessageRead     = string.Empty;

                // Each catch only records the message. The more specific IOException subclasses
                // must come before IOException, because C# rejects a catch that an earlier one
                // already covers. An empty message afterwards means the read step succeeded.
                try
                {
                    // Access the file to attempt to read it, this will throw an exception if it cannot be opened
                    using (File.OpenRead(sInputFile))
                    {
                    }

                    // Read size and timestamps of the file
                    FileInfo fileInfo = new FileInfo(sInputFile);

                    // The last-write time is written to the OLWDT element.
                    fileSize = fileInfo.Length;
                    dCreated_UTC = fileInfo.CreationTimeUtc;
                    dLastWrite_UTC = fileInfo.LastWriteTimeUtc;
                }
                catch (DirectoryNotFoundException exDirNoFound)
                {
                    exMessageRead = exDirNoFound.Message;
                }
                catch (FileNotFoundException exNoFound)
                {
                    exMessageRead = exNoFound.Message;
                }
                catch (UnauthorizedAccessException exAccess)
                {
                    exMessageRead = exAccess.Message;
                }
                catch (PathTooLongException exPathTooLong)
                {
                    exMessageRead = exPathTooLong.Message;
                }
                catch (IOException exIO)
                {
                    exMessageRead = exIO.Message;
                }
                catch (Exception exGeneral)
                {
                    exMessageRead = exGeneral.Message;
                }

                // A file that cannot be opened is reported and skipped with continue; the
                // remaining files are still processed and the counter is not raised.
                if (!string.IsNullOrEmpty(exMessageRead))
                {
                    this.Cursor = Cursors.Default;
                    System.Windows.Forms.Application.DoEvents();
                    MessageBox.Show(string.Format(Resources.AllgemeinerDateifehler, sInputFile, exMessageRead),
                                    Resources.eCryptVerschluesselung,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    continue;
                }
                else
                {
                    //Schritt 1: Hashwert des unkomprimierten Originals erzeugen!
                    //Zur Erzeugung des Dateihash wird SHA512 bzw. MD5 verwendet
                    // Dadurch kann aber eine Datei, die derzeit umbenannt, oder vervielfältigt (kopiert) wurde eindeutig Identifiziert werden!
                    if (_isDATXEnabled)
                    {
                        // The hash is taken from the original, uncompressed file and returned
                        // through the ref argument. It is used again in the XML envelope and on
                        // the receipt.
                        OSHash.OSComputeHashFromFile(sInputFile, OSHash.HashAlgorithm.SHA2_512, ref sHashValue);
                    }
                    else
                    {
                        OSHash.OSComputeHashFromFile(sInputFile, OSHash.HashAlgorithm.MD5, ref sHashValue);
                    }
                    
                    // Existenz der Datei prüfen und versuchen die Datei als Backup zu klonen...
                    string sOrigFileExtension = Path.GetExtension(sInputFile);//z.B. ".docx"
                    
                    //Eindeutiger temporärer Dateiname aus einer GUID ohne Bindestriche
                    string sTempFileName = Guid.NewGuid().ToString().Replace("-", "").ToUpper();


                    // The backup sits beside the original under a new name built from the GUID,
                    // the original extension and ".bak". Guid.ToString() gives 36 characters, and
                    // removing the four dashes leaves 32 uppercase hex digits. For example,
                    // "C:\Daten\Bericht.docx" yields "C:\Daten\<32 hex digits>.docx.bak".
                    // FileMode.Create would overwrite an existing file of that name.
                    string sCloneInputFile = Path.Combine(Path.GetDirectoryName(sInputFile), string.Concat(sTempFileName, sOrigFileExtension, ".bak"));
                    string exMsgCopy = string.Empty;




                    statusBar1.Text = Resources.ErzeugeBackup;
                    System.Windows.Forms.Application.DoEvents();


                    try
                    {
                        // Copies the original byte for byte into the backup; both streams are
                        // closed by the using blocks before the attributes are changed.
                        using (FileStream inStream = File.OpenRead(sInputFile))
                        using (FileStream outStream = new FileStream(sCloneInputFile, FileMode.Create))
                        {
                            inStream.CopyTo(outStream);
                            inStream.Flush(true);//totaler Datenabgleich
                        }

                        // Clears attributes such as read-only on the backup, so the later deletes
                        // of the temporary files are not blocked by them.
                        File.SetAttributes(sCloneInputFile, FileAttributes.Normal);
                    }
                    catch (DirectoryNotFoundException exDirNoFound)
                    {
                        exMsgCopy = exDirNoFound.Message;
                    }
                    catch (FileNotFoundException exNoFound)
                    {
                        exMsgCopy = exNoFound.Message;
                    }
                    catch (UnauthorizedAccessException exAccess)
                    {
                        exMsgCopy = exAccess.Message;
                    }
                    catch (PathTooLongException exPathTooLong)
                    {
                        exMsgCopy = exPathTooLong.Message;
                    }
                    catch (IOException exIO)
                    {
                        exMsgCopy = exIO.Message;
                    }
                    catch (Exception exGeneral)
                    {
                        exMsgCopy = exGeneral.Message;
                    }



                    // A failed copy skips this file, just like a failed read.
                    if (!string.IsNullOrEmpty(exMsgCopy))
                    {
                        this.Cursor = Cursors.Default;
                        System.Windows.Forms.Application.DoEvents();
                        MessageBox.Show(string.Format(Resources.btnEncrypt_Click_4, sInputFile, exMsgCopy),
                                        Resources.VerschluesselungKopierfehler,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);

                        continue;
                    }
                    else
                    {

                        //Schritt 2: Komprimieren...
                        string sCompInputFile = string.Empty;
                        string sOutputFile = string.Empty;

                        // All intermediate files share the GUID stem. In XML mode they are
                        // "<GUID><ext>.bzip2" and "<GUID>.xml"; in GZip mode it is
                        // "<GUID><ext>.gz". All are placed in the original file's folder.
                        if (_isDATXEnabled)
                        {
                            sCompInputFile = Path.Combine(Path.GetDirectoryName(sCloneInputFile), string.Concat(sTempFileName, sOrigFileExtension, ".bzip2"));
                            sOutputFile = Path.Combine(Path.GetDirectoryName(sCloneInputFile), string.Concat(sTempFileName, ".xml"));
                        }
                        else
                        {
                            sCompInputFile = Path.Combine(Path.GetDirectoryName(sCloneInputFile), string.Concat(sTempFileName, sOrigFileExtension, ".gz"));
                        }

                        statusBar1.Text = Resources.KomprimiereBackup;
                        System.Windows.Forms.Application.DoEvents();


                        if (_isDATXEnabled)
                        {
                            //Kompressionsalgorithmus: BZip2
                            if (!File.Exists(sCloneInputFile))
                            {
                                this.Cursor = Cursors.Default;
                                System.Windows.Forms.Application.DoEvents();
                                MessageBox.Show(string.Format(Resources.btnEncrypt_Click_5, sInputFile),
                                                Resources.VerschluesselungKopierfehler,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                continue;
                            }


                            var ficlonedFile = new FileInfo(sCloneInputFile);
                            var fiCompFile = new FileInfo(sCompInputFile);

                            // Streams the backup into the new .bzip2 file. A continue from the
                            // catch leaves both using blocks, so both streams are closed before
                            // the next file starts.
                            using (FileStream ficlonedFileStream = ficlonedFile.OpenRead())
                            {
                                using (FileStream fiCompFileStream = fiCompFile.Create())
                                {
                                    try
                                    {
                                        CompressDecompress.BZip2Wrapper.Compress(ficlonedFileStream, fiCompFileStream, true, 9);
                                    }
                                    catch (Exception exCompress)
                                    {
                                        this.Cursor = Cursors.Default;
                                        System.Windows.Forms.Application.DoEvents();
                                        MessageBox.Show(string.Format(Resources.btnEncrypt_Click_6, sInputFile, exCompress.Message),
                                                        Resources.VerschluesselungKompressionsfehler,
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                        continue;
                                    }
                                }
                            }

                            //Schritt 3: Kontrolle nach erfolgter Komprimierung
                            //Im Falle, dass das komprimieren der zu verschlüsselnden Datei fehlschlägt, sind keine Aktionen auszuführen
                            if (!File.Exists(sCompInputFile))
                            {
                                this.Cursor = Cursors.Default;
                                System.Windows.Forms.Application.DoEvents();
                                MessageBox.Show(string.Format(Resources.btnEncrypt_Click_7, sInputFile),
                                                Resources.VerschluesselungEinAusgabefehler,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);

                                continue;
                            }

                            // komprimierte Datei ermitteln
                            FileInfo fi = new FileInfo(sCompInputFile);
                            // Size of the compressed data, recorded in the envelope's ZFS element
                            // next to the original size in OFS.
                            compressedFileSize = fi.Length;

                            //Schritt 3 erstellen der Ausgabe als xml String
                            string sCompFileContentB64 = string.Empty;

                            try
                            {
                                // Wir erzeugen eine Base64 xml-schemakonformen String 
                                //Verwendung von InsertLineBreaks, statt None, da dies dem Standard entspricht
                                sCompFileContentB64 = Convert.ToBase64String(File.ReadAllBytes(sCompInputFile), Base64FormattingOptions.InsertLineBreaks);
                                File.Delete(sCloneInputFile);//nicht komprimierte Datei löschen
                                File.Delete(sCompInputFile);
                            }
                            catch (Exception exCompress)
                            {
                                this.Cursor = Cursors.Default;
                                System.Windows.Forms.Application.DoEvents();
                                MessageBox.Show(string.Format(Resources.btnEncrypt_Click_8, sInputFile, exCompress.Message),
                                                Resources.VerschluesselungEinAusgabefehler,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);

                                continue;
                            }

                            //Pfad der Originaldatei Base64-kodieren
                            string sInputPathEncoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(sInputFile), Base64FormattingOptions.None);

                            // UTC time with millisecond precision and a comma before the
                            // milliseconds; it goes into the XML comment, followed by a slash and
                            // the version.
                            string sDateTimeUTC = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss,fff");


                            XDeclaration declaration = new XDeclaration("1.0", "UTF-8", "yes");
                            XComment xComment = new XComment($"{sDateTimeUTC}/{sVersion}");
                            // The FI element carries the file details: the encoded path (FN), the
                            // hash algorithm name (HA), the hash (HV), the original and compressed
                            // sizes (OFS, ZFS), and the creation and last-write UTC times (OCRDT,
                            // OLWDT). PL with the payload follows it under ROOT.
                            XElement fileInfoElement = new XElement("FI",
                                                new XElement("FN", sInputPathEncoded),
                                                new XElement("HA", _isDATXEnabled ? "SHA512" : "MD5"),
                                                new XElement("HV", sHashValue),
                                                new XElement("OFS", fileSize),
                                                new XElement("ZFS", compressedFileSize),
                                                new XElement("OCRDT", dCreated_UTC), //original Erstelldatum
                                                new XElement("OLWDT", dLastWrite_UTC)//letzte Änderung
                                               );
                            XElement output = new XElement("ROOT", fileInfoElement);
                            output.Add(new XElement("PL", sCompFileContentB64));

                            XDocument document = new XDocument(declaration, xComment, output);
                            // Writes the envelope to "<GUID>.xml" in the original's folder; the
                            // original extension survives only in the encrypted file's name.
                            document.Save(sOutputFile, SaveOptions.None);

                            sCompInputFile = sOutputFile;//Wichtig! Anstelle der komprimierten Datei, wird die erzeugte XML-Datei zur Verschlüsselung verwendet

                            // Forces collections once the document is saved, after the large
                            // Base64 string and the XML tree have been written out.
                            GC.Collect(2, GCCollectionMode.Forced);
                            GC.Collect(1, GCCollectionMode.Forced);

                        }
                        else
                        {
                            // The GZip helper reports failure through the ref string rather than
                            // by throwing; a non-empty message skips the file and leaves the
                            // helper's using block.
                            using (GZipStreamHelper objGZipStreamHelper = new GZipStreamHelper())
                            {
                                string sExMesg = string.Empty;
                                objGZipStreamHelper.CompressFile(sCloneInputFile, sCompInputFile, ref sExMesg);

                                //Im Falle, dass das komprimieren der zu verschlüsselnden Datei fehlschlägt, sind keine Aktionen auszuführen
                                if (!string.IsNullOrEmpty(sExMesg))
                                {
                                    this.Cursor = Cursors.Default;
                                    System.Windows.Forms.Application.DoEvents();
                                    MessageBox.Show(string.Format(Resources.btnEncrypt_Click_9, sCloneInputFile, sExMesg),
                                                    Resources.VerschluesselungKompressionsfehler,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    File.Delete(sCloneInputFile);
                                    File.Delete(sCompInputFile);
                                    continue;
                                }
                            }
                        }
                        //
                        // Schritt 4: Komprimierte Kopie verschlüsseln...
                        //
                        string sEncInputFile = string.Empty;

                        statusBar1.Text = Resources.Verschluesselung;
                        System.Windows.Forms.Application.DoEvents();

                        if (_isDATXEnabled)
                        {
                            // The encrypted file keeps the GUID stem plus the original extension,
                            // with ".datx" or ".dat" added. In XML mode the input is the envelope;
                            // in GZip mode it is the .gz file.
                            sEncInputFile = Path.Combine(Path.GetDirectoryName(sInputFile), string.Concat(sTempFileName, sOrigFileExtension, ".datx"));

                        }
                        else
                        {
                            sEncInputFile = Path.Combine(Path.GetDirectoryName(sInputFile), string.Concat(sTempFileName, sOrigFileExtension, ".dat"));
                        }
                        //
                        // Benutze den Wert aus der Passworteingabe und verschlüssle die Datei; Algorithmus ist AES256.
                        //
                        // A failure (e.g. the folder is not writable or the disk is full) skips
                        // this file like the steps above, after its temporary files are removed.
                        try
                        {
                            OSEncrpytDecrypt.EncryptFileAES256(pwSecureString, sCompInputFile, sEncInputFile);
                        }
                        catch (Exception exEncrypt)
                        {
                            File.Delete(sCompInputFile);
                            File.Delete(sCloneInputFile);
                            this.Cursor = Cursors.Default;
                            System.Windows.Forms.Application.DoEvents();
                            MessageBox.Show(string.Format(Resources.btnEncrypt_Click_12, sInputFile, exEncrypt.Message),
                                            Resources.VerschluesselungEinAusgabefehler,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            continue;
                        }

                        // Remembers the last encrypted path; it is only shown in the closing
                        // message when a single file was selected.
                        sEncFile = sEncInputFile;


                        checkedListBoxOutput.Items.Add(sEncInputFile);
                        // The index equals the position of the item just added, because the list
                        // was emptied on open and the counter rises by one per added item.
                        checkedListBoxOutput.SetSelected(iRunCounter, true);
                        checkedListBoxOutput.SetItemChecked(iRunCounter, true);

                        iRunCounter++;

                        // The status text counts successes against the total selected, so skipped
                        // files show up as a gap, as in 2 of 3.
                        statusBar1.Text = string.Format(Resources.Datei0von1verschluesselt, iRunCounter, lstFileNames.Count);
                        this.Cursor = Cursors.Default;
                        System.Windows.Forms.Application.DoEvents();



                        // Splitting on backslashes gives one entry per path level. For example,
                        // "C:\Daten\a.docx" gives "C:", "Daten" and "a.docx", which the receipt
                        // prints as an indented tree.
                        string[] dirHierarchy = sInputFile.Split('\\');
                        // Receipt lines are shortened to 600 pixels measured in 10-point Arial,
                        // the font created for the receipt body.
                        int length2CompactString = 600;
                        Font fBodyText = new Font("Arial", 10.0f);
                        List<string> body = new List<string>();
                        body.Add(string.Format("Belegdatum: {0}", DateTime.Now.ToString()));
                        body.Add(nl);
                        body.Add(string.Format("Quelldatei: {0}", this.DoCompactStringPathEllipsis(sInputFile, length2CompactString, fBodyText)));

                        if (dirHierarchy.Length > 0)
                        {
                            for (int ix = 0; ix < dirHierarchy.Length; ix++)
                            {

                                //Textausgabe der Verzeichnishierarchy
                                string spaces2Dir = " ";
                                // Indentation grows by two spaces per level. Level 0 gets one
                                // space, and level 2 gets one plus four, which is five spaces.
                                for (int iy = 1; iy <= ix; iy++)
                                {
                                    spaces2Dir = spaces2Dir + "  ";
                                }

                                body.Add(string.Format(" {0} ―► {1}", spaces2Dir, dirHierarchy[ix]));
                            }
                        }
                        body.Add(" ");
                        body.Add("Hashwert:");
                        string sPartHashV;

                        // Longer hashes are cut into 90-character lines. For a length of 200, iNum
                        // is 2 and iRest is 20, giving the slices 0–89, 90–179 and 180–199. For a
                        // length of 180, iRest is 0 and the last slice is an empty line. A hash of
                        // exactly 90 characters takes the else branch.
                        if (sHashValue.Length > 90)
                        {
                            int iHashLen = sHashValue.Length;
                            int iNum = iHashLen / 90;
                            int iRest = iHashLen % 90;

                            int i = 0;
                            for (i = 0; i < iNum; i++)
                            {
                                sPartHashV = sHashValue.Substring(i * 90, 90);
                                body.Add(sPartHashV);
                            }

                            sPartHashV = sHashValue.Substring(i * 90, iRest);
                            body.Add(sPartHashV);
                        }
                        else
                        {
                            body.Add(sHashValue);
                        }
                        body.Add(nl);


                        body.Add(Resources.DruckBelegVerschluesselteDatei);
                        string relEncPath = this.DoCompactStringPathEllipsis(sEncInputFile, length2CompactString, fBodyText);
                        fBodyText.Dispose();
                        body.Add(relEncPath);
                        body.Add(nl);
                        // The receipt's closing text is formatted with the extension that matches
                        // the current mode.
                        body.Add(string.Format(Resources.DruckBelegText, (_isDATXEnabled ? ".datx" : ".dat")));


                        // TopMost is cleared while the receipt form exists, so that form is not
                        // kept behind this window, and set back afterwards.
                        this.TopMost = false;
                        using (FormBelegDrucken frmPrint = new FormBelegDrucken(sEncInputFile, body))
                        {
                            frmPrint.Show();
                            frmPrint.Close();
                        }
                        body.Clear();
                        this.TopMost = true;

                        statusBar1.Text = Resources.LoescheTemporaereDatei;
                        System.Windows.Forms.Application.DoEvents();

                        // In XML mode this path now points to the envelope, so the envelope is
                        // removed; in GZip mode it is the .gz file. Only IOException is caught
                        // here, and it is reported as a warning without stopping the loop.
                        if(File.Exists(sCompInputFile))
                        {
                            try
                            {
                                File.Delete(sCompInputFile);
                            }
                            catch (IOException IOEx)
                            {
                                System.Windows.Forms.MessageBox.Show(String.Format(Resources.FehlerLoescheTemporaereDatei, sCompInputFile, IOEx.Message),
                                                                     Resources.LoescheTemporaereDatei,
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        }

                        // In GZip mode the backup is still present and is removed here; in XML
                        // mode it was already deleted after the Base64 conversion.
                        if (File.Exists(sCloneInputFile))
                        {
                            try
                            {
                                File.Delete(sCloneInputFile);
                            }
                            catch (IOException IOEx)
                            {
                                System.Windows.Forms.MessageBox.Show(String.Format(Resources.FehlerLoescheTemporaereDatei, sCloneInputFile, IOEx.Message),
                                                                     Resources.LoescheTemporaereDatei,
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        }

                    }
                }

            }//Ende foreach

            // Only opening is re-enabled; a new selection is needed before another run.
            btnOpen.Enabled = true;

            this.Cursor = Cursors.Default;
            System.Windows.Forms.Application.DoEvents();

            TimeSpan tsTimeElapsed = (DateTime.Now - tStartDate);
            // Elapsed time as hours, minutes, seconds and milliseconds with a comma, for example
            // 00:01:05,250; whole days are not part of this format.
            string tsFormated = tsTimeElapsed.ToString(@"hh\:mm\:ss\,fff");

            // With several files, or a single one that was skipped, the summary reports the
            // success count and returns; the single-file message below names the encrypted file.
            if (lstFileNames.Count > 1 || iRunCounter == 0)
            {
                statusBar1.Text = string.Format(Resources._0von1DateienVerschluesseltIn2, iRunCounter, lstFileNames.Count, tsFormated);
                System.Windows.Forms.Application.DoEvents();
                MessageBox.Show(string.Format(Resources.btnEncrypt_Click_10, iRunCounter),
                                Resources.MehrfachDateiverschluesselung,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            statusBar1.Text = string.Format(Resources.EineDateiVerschluesseltIn0, tsFormated);            
            System.Windows.Forms.Application.DoEvents();
            
            MessageBox.Show(String.Format(Resources.btnEncrypt_Click_11, sEncFile),
                            Resources.AusgewaehlteDateiVerschluesselt,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        #endregion EventHanding

        /// <summary>
        /// Verkürzt die Zeichenfolge für den DirectoryEntry mit Ellipsen.
        /// Zum Beispiel "anfang...ende"
        ///
        /// Die Verkürzung wird anhand der Verzeichnishierarchie vorgenommen
        /// </summary>
        /// <param name="sInput">der zu verkürzende String</param>
        /// <param name="iWidth">max. Breite der Zeichenfolge</param>
        /// <param name="aFont">der zu verwendende Font</param>
        /// <returns>der modifizierte String</returns>
        private string DoCompactStringPathEllipsis(string sInput, int iWidth, Font aFont)
        {
            // A copy is made because TextFormatFlags.ModifyString writes the shortened text into
            // the string object passed to MeasureText, which would otherwise alter the caller's
            // path.
            string sRetoure = string.Copy(sInput);
            // Only the side effect on sRetoure matters. The width limit sets how much of the path
            // is replaced by the ellipsis, and the returned size is discarded.
            TextRenderer.MeasureText(sRetoure, aFont, new Size(iWidth, 0), TextFormatFlags.ModifyString | TextFormatFlags.PathEllipsis);

            // The string's length cannot change, so the shortened text sits at the front of the
            // same buffer, followed by a '\0' and leftover characters. The method keeps everything
            // before the last '\0'. If none is found, or it is at index 0, the copy is returned
            // whole.
            int iCutIdx = sRetoure.LastIndexOf('\0');
            if (iCutIdx > 0)
            {
                return sRetoure.Substring(0, iCutIdx);
            }
            else
            {
                return sRetoure;
            }
        }

        #endregion Private Methoden
    }
}
