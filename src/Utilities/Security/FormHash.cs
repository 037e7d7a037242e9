/*
 * Implements a fixed-size, always-on-top dialog that walks the user through two steps: first
 * typing a five-digit number and an eight-character key, then taking the computed hash string to
 * paste elsewhere. The TextChanged handlers act as a gate. The key box is enabled only once the
 * number box holds five digits, and the calculate button only once the key box holds eight
 * characters. The click handler packs both inputs into a 16-byte buffer, protects it in memory,
 * hands it to EnergieHash.HashKeyValue, shows the result and copies it to the clipboard. The
 * inputs are then locked read-only and the bold highlight moves from the step-1 label to the
 * step-2 label.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection;

namespace Utilities.Security
{
    /// <summary>
    /// Class for the implementation of dialog with which the calculation of the hash value for a certain Betriebsnummer can be carried out.
    /// </summary>
    public sealed class FormHash : Form
    {
        #region Private member fields
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// In order to store return character.
        /// </summary>
        private string nl = Environment.NewLine;
        /// <summary>
        /// Panel  for headline.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblPnlHinweisUnten;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblPnlHinweisOben;
        /// <summary>
        /// PictureBox 
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Button for starting calculation_
        /// </summary>
        private Button btnHash;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblAchtStellen;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblSchluessel;
        /// <summary>
        /// TextBox for password.
        /// </summary>
        private TextBox txtBoxPWD;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblStep1;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblStep2;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblErrechneterHashwert;
        /// <summary>
        /// Textbox to show the hash value afer successful calculation.
        /// </summary>
        private TextBox txtBoxHash;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblHinweisUnten;
        /// <summary>
        /// TextBox for iTAN.
        /// </summary>
        private TextBox txtBoxiTAN;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblVerwendeteITAN;
        /// <summary>
        /// ToolTip
        /// </summary>
        private ToolTip toolTip1;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblFuenfStellen;
        /// <summary>
        /// Label
        /// </summary>
        private Label lblHinweisOben;
        #endregion
        /// <summary>
        /// Constructor. Initializes the components.
        /// </summary>
        public FormHash()
        {
            // InitializeComponent must run first because it creates every control that the later
            // lines and handlers touch; the title it sets is replaced just below.
            InitializeComponent();

            Text = string.Format("{0} (Version: {1})", "eCrypt Hashwert-Berechnung", Assembly.GetExecutingAssembly().GetName().Version);

            // Empties the clipboard when the dialog opens; the calculate handler and the hash
            // box's click handlers are what put a value there later.
            Clipboard.Clear();
        }


        /* Deactivate PWD until 5 numbers entered. Then activate PWD. */
        private void txtBoxiTAN_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit, and only an exact length of five triggers the digit check, so a
            // partial entry or the six-character placeholder "(iTAN)" keeps the key box disabled.
            if (txtBoxiTAN.Text.Length == 5)
            {
                // TryParse serves only as a validity check; NumberStyles.None admits digits only, no
                // sign or space. The parsed value is discarded.
                if (!int.TryParse(txtBoxiTAN.Text, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out _))
                {
                    MessageBox.Show("In dieses Feld müssen exakt 5 Ziffern eingetragen werden.", "Eingabevorprüfung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Clearing the text raises this handler again with length 0, which takes the
                    // else branch and disables the key box.
                    txtBoxiTAN.Text = string.Empty;
                    return;
                }
                txtBoxPWD.Enabled = true;
                // Moves the cursor to the key box so typing can continue without a click; the key
                // box's placeholder is removed only by its own click handlers.
                txtBoxPWD.Focus();
            }
            else
            {
                // Any length other than five, including a deletion after a valid entry, disables
                // the key box again, and text already in it is kept.
                txtBoxPWD.Enabled = false;
            }
        }


        /* Only use Hash Button if textbox for password contains 8 characters. */
        private void txtBoxPWD_TextChanged(object sender, EventArgs e)
        {
            // The placeholder "(SCHLÜSSEL)" has 11 characters, so the button turns on only after
            // the box has been cleared and exactly eight characters typed, which MaxLength 8 also
            // caps.
            btnHash.Enabled = txtBoxPWD.Text.Length == 8;
        }


        /// <summary>
        /// Calculated the hash value for a certain password.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">EventArgs</param>
        private void btnHash_Click(object sender, EventArgs e)
        {

            // iTAN is not correct
            if (txtBoxiTAN.Text.Length != 5)
            {
                // These length checks repeat the gating done by the TextChanged handlers, and each
                // failure clears the offending box, whose TextChanged handler then disables the
                // control that depends on it.
                MessageBox.Show("Die iTAN-Nummer besteht aus 5 Zeichen!", "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtBoxiTAN.Text = string.Empty;
                return;
            }

            // Quality check for length of the key.
            if (txtBoxPWD.Text.Length != 8)
            {
                MessageBox.Show("Der Schlüssel besteht aus 8 Zeichen!", "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtBoxPWD.Text = string.Empty;
                return;
            }

            // Each key character must fit into one byte of the buffer below (e.g. no euro sign).
            foreach (char zeichen in txtBoxPWD.Text)
            {
                if (zeichen > 255)
                {
                    MessageBox.Show(string.Format("Das Zeichen »{0}« ist im Schlüssel nicht zulässig!", zeichen), "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtBoxPWD.Text = string.Empty;
                    return;
                }
            }

            // The button is turned off before the calculation and is not re-enabled here, because
            // the inputs become read-only below.
            btnHash.Enabled = false;

            { // Prüfsumme aus iTAN und Schluessel errechnen: iTAN (5) + Schluessel (8). 
                // ProtectedMemory.Protect needs a length that is a multiple of 16, so the 13 input
                // bytes go into a 16-byte buffer whose last three bytes stay zero.
                byte[] keyBytes = new byte[16];
                // One write index is shared by both loops, so the key bytes follow directly after
                // the five number bytes.
                int cnt4KeyBytes = 0;

                foreach (char zeichen in txtBoxiTAN.Text)
                {
                    // Convert.ToByte takes each character's UTF-16 code, which the checks above
                    // keep at 255 or below; for example, "12345" fills bytes 0 to 4 with 49
                    // to 53.
                    keyBytes[cnt4KeyBytes++] = Convert.ToByte(zeichen);
                }
                foreach (char zeichen in txtBoxPWD.Text)
                {
                    // The key box forces upper case, so typing "abcdefgh" arrives as "ABCDEFGH"
                    // and fills bytes 5 to 12 with 65 to 72.
                    keyBytes[cnt4KeyBytes++] = Convert.ToByte(zeichen);
                }
                // Encrypts the buffer in place with process-only scope, so HashKeyValue receives
                // it in protected form.
                ProtectedMemory.Protect(keyBytes, MemoryProtectionScope.SameProcess);
                // The buffer is passed by ref, and the returned string is shown as the value for
                // the web form.
                txtBoxHash.Text = EnergieHash.HashKeyValue(ref keyBytes);
                txtBoxHash.SelectAll();
                // Copy puts the selection, here the whole hash, on the clipboard at once, so it
                // can be pasted without another click.
                txtBoxHash.Copy();
            }

            // Locking both inputs keeps the shown hash tied to the values it was computed from.
            txtBoxiTAN.ReadOnly = true;
            txtBoxPWD.ReadOnly = true;

            // The bold emphasis moves from step 1 to step 2 to mark pasting the value as the next
            // action.
            lblStep1.Font = new System.Drawing.Font("Verdana", 11.25F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            lblStep2.Font = new System.Drawing.Font("Verdana", 11.25F,
                            System.Drawing.FontStyle.Bold,
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }


        /// <summary>
        /// MouseClick event for TextBox to enter the password.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">MouseEventArgs/param>
        private void txtBoxPWD_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click empties the key box, removing the placeholder or a partly typed key, and
            // the TextChanged handler then disables the button; a key locked after the
            // calculation stays.
            if (txtBoxPWD.ReadOnly) return;
            txtBoxPWD.Text = string.Empty;
            txtBoxPWD.Update();
        }


        /// <summary>
        /// MouseDoubleClick event for TextBox to enter the password.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">MouseEventArgs/param>
        private void txtBoxPWD_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Clears the box the same way a single click does.
            if (txtBoxPWD.ReadOnly) return;
            txtBoxPWD.Text = string.Empty;
            txtBoxPWD.Update();
        }


        /// <summary>
        /// DragDrop event for TextBox to enter the password.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">DragEventArgs</param>
        private void txtBoxPWD_DragDrop(object sender, DragEventArgs e)
        {
            // Only a warning is shown; the handler does not read e.Data, so it writes nothing
            // dropped into the box.
            MessageBox.Show("Ziehen und Ablegen sind für dieses Control nicht erlaubt." + nl +
                            "Geben Sie den Schlüssel von Hand ein.", "Drag & Drop unzulässig", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }


        /// <summary>
        /// DragDrop event for TextBox to enter the iTAN.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">DragEventArgs</param>
        private void txtBoxiTAN_DragDrop(object sender, DragEventArgs e)
        {
            // Same warning as for the key box; the dropped data is likewise not read.
            MessageBox.Show("Ziehen und Ablegen sind für dieses Control nicht erlaubt." + nl +
                            "Geben Sie den Schlüssel von Hand ein.", "Drag & Drop unzulässig", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }


        /// <summary>
        /// MouseClick event for TextBox in which the result of calculation is to be shown.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">MouseEventArgs/param>
        private void txtBoxHash_MouseClick(object sender, MouseEventArgs e)
        {
            // Skips the copy while no hash has been computed, since the box starts empty.
            if (string.IsNullOrEmpty(txtBoxHash.Text) || string.IsNullOrWhiteSpace(txtBoxHash.Text))
            { return; }

            txtBoxHash.SelectAll();

            // Clearing and then setting plain text means each click copies the hash again, even if
            // something else was copied meanwhile.
            Clipboard.Clear();
            Clipboard.SetText(txtBoxHash.Text, TextDataFormat.Text);
        }


        /// <summary>
        /// Mouse double click event for TextBox in which the result of calculation is to be shown.
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">MouseEventArgs/param>
        private void txtBoxHash_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Behaves the same as a single click.
            if (string.IsNullOrEmpty(txtBoxHash.Text) || string.IsNullOrWhiteSpace(txtBoxHash.Text))
            { return; }

            txtBoxHash.SelectAll();

            Clipboard.Clear();
            Clipboard.SetText(txtBoxHash.Text, TextDataFormat.Text);
        }


        /// <summary>
        /// Removes the placeholder on click, comparing without regard to case, so "(itan)" is also
        /// cleared while a real entry stays as typed.
        /// </summary>
        private void txtBoxiTAN_MouseClick(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(txtBoxiTAN.Text) || string.IsNullOrWhiteSpace(txtBoxiTAN.Text))
            { return; }
            if (txtBoxiTAN.Text.ToUpper() == "(ITAN)")
            {
                // The resulting TextChanged with length 0 keeps the key box disabled.
                txtBoxiTAN.Text = string.Empty;
            }
        }


        /// <summary>
        /// Behaves the same as a single click.
        /// </summary>
        private void txtBoxiTAN_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(txtBoxiTAN.Text) || string.IsNullOrWhiteSpace(txtBoxiTAN.Text))
            { return; }
            if (txtBoxiTAN.Text.ToUpper() == "(ITAN)")
            {
                txtBoxiTAN.Text = string.Empty;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container that holds the tooltip, and base.Dispose then
            // releases the form and its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout, attaches the handlers above and sets the starting state: the key box
        /// and button disabled, placeholders in both inputs, length limits of 5 and 8, and upper
        /// case forced on the key box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHash));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPnlHinweisUnten = new System.Windows.Forms.Label();
            this.lblPnlHinweisOben = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnHash = new System.Windows.Forms.Button();
            this.lblAchtStellen = new System.Windows.Forms.Label();
            this.lblSchluessel = new System.Windows.Forms.Label();
            this.txtBoxPWD = new System.Windows.Forms.TextBox();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblErrechneterHashwert = new System.Windows.Forms.Label();
            this.txtBoxHash = new System.Windows.Forms.TextBox();
            this.lblHinweisUnten = new System.Windows.Forms.Label();
            this.txtBoxiTAN = new System.Windows.Forms.TextBox();
            this.lblVerwendeteITAN = new System.Windows.Forms.Label();
            this.lblFuenfStellen = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblHinweisOben = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblPnlHinweisUnten);
            this.panel1.Controls.Add(this.lblPnlHinweisOben);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 148);
            this.panel1.TabIndex = 14;
            // 
            // lblPnlHinweisUnten
            // 
            this.lblPnlHinweisUnten.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPnlHinweisUnten.Location = new System.Drawing.Point(248, 47);
            this.lblPnlHinweisUnten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPnlHinweisUnten.Name = "lblPnlHinweisUnten";
            this.lblPnlHinweisUnten.Size = new System.Drawing.Size(402, 94);
            this.lblPnlHinweisUnten.TabIndex = 2;
            this.lblPnlHinweisUnten.Text = resources.GetString("lblPnlHinweisUnten.Text");
            // 
            // lblPnlHinweisOben
            // 
            this.lblPnlHinweisOben.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPnlHinweisOben.Location = new System.Drawing.Point(248, 3);
            this.lblPnlHinweisOben.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPnlHinweisOben.Name = "lblPnlHinweisOben";
            this.lblPnlHinweisOben.Size = new System.Drawing.Size(402, 44);
            this.lblPnlHinweisOben.TabIndex = 1;
            this.lblPnlHinweisOben.Text = "\r\nHiermit wird der Hashwert des von der Bundenetzagentur für die Betriebsnummer " +
    "vergebenen Schlüssels berechnet.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 138);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnHash
            // 
            this.btnHash.Enabled = false;
            this.btnHash.Image = global::Utilities.Security.Properties.Resources.EntityDataModel_property_with_key_32x32;
            this.btnHash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHash.Location = new System.Drawing.Point(495, 278);
            this.btnHash.Name = "btnHash";
            this.btnHash.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnHash.Size = new System.Drawing.Size(155, 51);
            this.btnHash.TabIndex = 2;
            this.btnHash.Text = "     &Berechnen";
            this.toolTip1.SetToolTip(this.btnHash, "Berechnet den Hashwert für den iTAN- und Schlüsselwert");
            this.btnHash.Click += new System.EventHandler(this.btnHash_Click);
            // 
            // lblAchtStellen
            // 
            this.lblAchtStellen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAchtStellen.Location = new System.Drawing.Point(397, 303);
            this.lblAchtStellen.Name = "lblAchtStellen";
            this.lblAchtStellen.Size = new System.Drawing.Size(68, 26);
            this.lblAchtStellen.TabIndex = 27;
            this.lblAchtStellen.Text = "(8 Stellen)";
            this.lblAchtStellen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSchluessel
            // 
            this.lblSchluessel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchluessel.Location = new System.Drawing.Point(1, 303);
            this.lblSchluessel.Name = "lblSchluessel";
            this.lblSchluessel.Size = new System.Drawing.Size(268, 26);
            this.lblSchluessel.TabIndex = 26;
            this.lblSchluessel.Text = "Schlüssel der Betriebsnummer: ";
            this.lblSchluessel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBoxPWD
            // 
            this.txtBoxPWD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBoxPWD.Enabled = false;
            this.txtBoxPWD.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxPWD.Location = new System.Drawing.Point(275, 303);
            this.txtBoxPWD.MaxLength = 8;
            this.txtBoxPWD.Name = "txtBoxPWD";
            this.txtBoxPWD.Size = new System.Drawing.Size(116, 26);
            this.txtBoxPWD.TabIndex = 1;
            this.txtBoxPWD.Text = "(SCHLÜSSEL)";
            this.txtBoxPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBoxPWD, "Tragen Sie hier den Schlüssel der Betriebsnummer ein.");
            this.txtBoxPWD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxPWD_MouseClick);
            this.txtBoxPWD.TextChanged += new System.EventHandler(this.txtBoxPWD_TextChanged);
            this.txtBoxPWD.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtBoxPWD_DragDrop);
            this.txtBoxPWD.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxPWD_MouseDoubleClick);
            // 
            // lblStep1
            // 
            this.lblStep1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStep1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep1.Location = new System.Drawing.Point(4, 160);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(656, 26);
            this.lblStep1.TabIndex = 28;
            this.lblStep1.Text = "Schritt 1: Hashwert berechnen";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStep2
            // 
            this.lblStep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStep2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep2.Location = new System.Drawing.Point(4, 338);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(656, 26);
            this.lblStep2.TabIndex = 29;
            this.lblStep2.Text = "Schritt 2: Den errechneten Hashwert in die Webanwendung übertragen";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblErrechneterHashwert
            // 
            this.lblErrechneterHashwert.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrechneterHashwert.Location = new System.Drawing.Point(4, 364);
            this.lblErrechneterHashwert.Name = "lblErrechneterHashwert";
            this.lblErrechneterHashwert.Size = new System.Drawing.Size(240, 26);
            this.lblErrechneterHashwert.TabIndex = 30;
            this.lblErrechneterHashwert.Text = "Errechneter Hashwert:";
            this.lblErrechneterHashwert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBoxHash
            // 
            this.txtBoxHash.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtBoxHash.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxHash.Location = new System.Drawing.Point(4, 393);
            this.txtBoxHash.MaxLength = 64;
            this.txtBoxHash.Name = "txtBoxHash";
            this.txtBoxHash.ReadOnly = true;
            this.txtBoxHash.Size = new System.Drawing.Size(656, 26);
            this.txtBoxHash.TabIndex = 3;
            this.txtBoxHash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBoxHash, "Dieses Berechnungsergebnis muss in das Webformular eingetragen werden.");
            this.txtBoxHash.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxHash_MouseClick);
            this.txtBoxHash.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxHash_MouseDoubleClick);
            // 
            // lblHinweisUnten
            // 
            this.lblHinweisUnten.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHinweisUnten.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHinweisUnten.Location = new System.Drawing.Point(4, 422);
            this.lblHinweisUnten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHinweisUnten.Name = "lblHinweisUnten";
            this.lblHinweisUnten.Size = new System.Drawing.Size(656, 81);
            this.lblHinweisUnten.TabIndex = 3;
            this.lblHinweisUnten.Text = resources.GetString("lblHinweisUnten.Text");
            // 
            // txtBoxiTAN
            // 
            this.txtBoxiTAN.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxiTAN.Location = new System.Drawing.Point(275, 264);
            this.txtBoxiTAN.MaxLength = 5;
            this.txtBoxiTAN.Name = "txtBoxiTAN";
            this.txtBoxiTAN.Size = new System.Drawing.Size(116, 26);
            this.txtBoxiTAN.TabIndex = 0;
            this.txtBoxiTAN.Text = "(iTAN)";
            this.txtBoxiTAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBoxiTAN, "Tragen Sie hier die angeforderte iTAN ein.");
            this.txtBoxiTAN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxiTAN_MouseClick);
            this.txtBoxiTAN.TextChanged += new System.EventHandler(this.txtBoxiTAN_TextChanged);
            this.txtBoxiTAN.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtBoxiTAN_DragDrop);
            this.txtBoxiTAN.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxiTAN_MouseDoubleClick);
            // 
            // lblVerwendeteITAN
            // 
            this.lblVerwendeteITAN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerwendeteITAN.Location = new System.Drawing.Point(1, 259);
            this.lblVerwendeteITAN.Name = "lblVerwendeteITAN";
            this.lblVerwendeteITAN.Size = new System.Drawing.Size(268, 31);
            this.lblVerwendeteITAN.TabIndex = 33;
            this.lblVerwendeteITAN.Text = "Bei der Webeingabe verwendete iTAN:";
            this.lblVerwendeteITAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFuenfStellen
            // 
            this.lblFuenfStellen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFuenfStellen.Location = new System.Drawing.Point(397, 264);
            this.lblFuenfStellen.Name = "lblFuenfStellen";
            this.lblFuenfStellen.Size = new System.Drawing.Size(68, 26);
            this.lblFuenfStellen.TabIndex = 34;
            this.lblFuenfStellen.Text = "(5 Stellen)";
            this.lblFuenfStellen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHinweisOben
            // 
            this.lblHinweisOben.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblHinweisOben.Location = new System.Drawing.Point(4, 195);
            this.lblHinweisOben.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHinweisOben.Name = "lblHinweisOben";
            this.lblHinweisOben.Size = new System.Drawing.Size(656, 48);
            this.lblHinweisOben.TabIndex = 35;
            this.lblHinweisOben.Text = resources.GetString("lblHinweisOben.Text");
            // 
            // FormHash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 506);
            this.Controls.Add(this.lblHinweisOben);
            this.Controls.Add(this.lblFuenfStellen);
            this.Controls.Add(this.lblVerwendeteITAN);
            this.Controls.Add(this.txtBoxiTAN);
            this.Controls.Add(this.lblHinweisUnten);
            this.Controls.Add(this.txtBoxHash);
            this.Controls.Add(this.lblErrechneterHashwert);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblAchtStellen);
            this.Controls.Add(this.lblSchluessel);
            this.Controls.Add(this.txtBoxPWD);
            this.Controls.Add(this.btnHash);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHash";
            this.ShowInTaskbar = false;
            this.Text = "Hashwert-Berechnung";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }        // Ende Klasse FormHash
}            // Ende Namespace
