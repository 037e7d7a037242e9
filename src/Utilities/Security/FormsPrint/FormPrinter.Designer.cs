namespace Utilities.Security.FormsPrint
{
    partial class FormPrinter
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrinter));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnClose = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLbl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.picBoxBGWhite = new System.Windows.Forms.PictureBox();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.btnPopulateInstalledPrinters = new System.Windows.Forms.Button();
            this.cboBoxDrucker = new System.Windows.Forms.ComboBox();
            this.lblErmittelteDrucker = new System.Windows.Forms.Label();
            this.lblDefaultPrinter = new System.Windows.Forms.Label();
            this.lblDefaultDeviceId = new System.Windows.Forms.Label();
            this.lblIhreAuswahl = new System.Windows.Forms.Label();
            this.lblDefaultDevice = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBGWhite)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(423, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnClose
            // 
            this.toolStripBtnClose.Image = global::Utilities.Security.Properties.Resources._109_AllAnnotations_Error_16x16_72;
            this.toolStripBtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnClose.Name = "toolStripBtnClose";
            this.toolStripBtnClose.Size = new System.Drawing.Size(73, 22);
            this.toolStripBtnClose.Text = "&Beenden";
            this.toolStripBtnClose.Click += new System.EventHandler(this.toolStripBtnClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLbl1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 336);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(423, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLbl1
            // 
            this.toolStripStatusLbl1.Name = "toolStripStatusLbl1";
            this.toolStripStatusLbl1.Size = new System.Drawing.Size(0, 17);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // picBoxBGWhite
            // 
            this.picBoxBGWhite.BackColor = System.Drawing.Color.White;
            this.picBoxBGWhite.Location = new System.Drawing.Point(0, 28);
            this.picBoxBGWhite.Name = "picBoxBGWhite";
            this.picBoxBGWhite.Size = new System.Drawing.Size(423, 74);
            this.picBoxBGWhite.TabIndex = 2;
            this.picBoxBGWhite.TabStop = false;
            // 
            // lblHinweis
            // 
            this.lblHinweis.BackColor = System.Drawing.Color.Transparent;
            this.lblHinweis.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHinweis.Location = new System.Drawing.Point(0, 28);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(423, 83);
            this.lblHinweis.TabIndex = 3;
            this.lblHinweis.Text = "Wählen Sie hier den Standarddrucker aus, auf dem Sie den Verschlüsselungsbeleg au" +
    "sdrucken möchten.\r\n\r\nHinweis: Um in eine Datei (z.B. XPS oder PDF) zu drucken, w" +
    "ählen Sie einen Datei-Drucker aus.";
            this.lblHinweis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPopulateInstalledPrinters
            // 
            this.btnPopulateInstalledPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPopulateInstalledPrinters.Image = global::Utilities.Security.Properties.Resources.Network_Printer;
            this.btnPopulateInstalledPrinters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPopulateInstalledPrinters.Location = new System.Drawing.Point(97, 126);
            this.btnPopulateInstalledPrinters.Name = "btnPopulateInstalledPrinters";
            this.btnPopulateInstalledPrinters.Size = new System.Drawing.Size(240, 50);
            this.btnPopulateInstalledPrinters.TabIndex = 1;
            this.btnPopulateInstalledPrinters.Text = "            &Verfügbare Drucker auflisten";
            this.btnPopulateInstalledPrinters.UseVisualStyleBackColor = true;
            this.btnPopulateInstalledPrinters.Click += new System.EventHandler(this.btnPopulateInstalledPrinters_Click);
            // 
            // cboBoxDrucker
            // 
            this.cboBoxDrucker.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBoxDrucker.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBoxDrucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxDrucker.FormattingEnabled = true;
            this.cboBoxDrucker.Location = new System.Drawing.Point(12, 208);
            this.cboBoxDrucker.Name = "cboBoxDrucker";
            this.cboBoxDrucker.Size = new System.Drawing.Size(399, 21);
            this.cboBoxDrucker.Sorted = true;
            this.cboBoxDrucker.TabIndex = 2;
            this.cboBoxDrucker.SelectedIndexChanged += new System.EventHandler(this.cboBoxDrucker_SelectedIndexChanged);
            // 
            // lblErmittelteDrucker
            // 
            this.lblErmittelteDrucker.AutoSize = true;
            this.lblErmittelteDrucker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErmittelteDrucker.Location = new System.Drawing.Point(9, 192);
            this.lblErmittelteDrucker.Name = "lblErmittelteDrucker";
            this.lblErmittelteDrucker.Size = new System.Drawing.Size(135, 16);
            this.lblErmittelteDrucker.TabIndex = 6;
            this.lblErmittelteDrucker.Text = "Ermittelte Drucker:";
            // 
            // lblDefaultPrinter
            // 
            this.lblDefaultPrinter.AutoSize = true;
            this.lblDefaultPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultPrinter.Location = new System.Drawing.Point(9, 269);
            this.lblDefaultPrinter.Name = "lblDefaultPrinter";
            this.lblDefaultPrinter.Size = new System.Drawing.Size(111, 16);
            this.lblDefaultPrinter.TabIndex = 7;
            this.lblDefaultPrinter.Text = "Standarddrucker:";
            this.lblDefaultPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultDeviceId
            // 
            this.lblDefaultDeviceId.AutoEllipsis = true;
            this.lblDefaultDeviceId.AutoSize = true;
            this.lblDefaultDeviceId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultDeviceId.Location = new System.Drawing.Point(126, 271);
            this.lblDefaultDeviceId.Name = "lblDefaultDeviceId";
            this.lblDefaultDeviceId.Size = new System.Drawing.Size(73, 15);
            this.lblDefaultDeviceId.TabIndex = 8;
            this.lblDefaultDeviceId.Text = "(unbekannt)";
            this.lblDefaultDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIhreAuswahl
            // 
            this.lblIhreAuswahl.AutoSize = true;
            this.lblIhreAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIhreAuswahl.Location = new System.Drawing.Point(12, 297);
            this.lblIhreAuswahl.Name = "lblIhreAuswahl";
            this.lblIhreAuswahl.Size = new System.Drawing.Size(99, 16);
            this.lblIhreAuswahl.TabIndex = 9;
            this.lblIhreAuswahl.Text = "Ihre Auswahl:";
            this.lblIhreAuswahl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultDevice
            // 
            this.lblDefaultDevice.AutoSize = true;
            this.lblDefaultDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultDevice.Location = new System.Drawing.Point(126, 297);
            this.lblDefaultDevice.Name = "lblDefaultDevice";
            this.lblDefaultDevice.Size = new System.Drawing.Size(52, 15);
            this.lblDefaultDevice.TabIndex = 10;
            this.lblDefaultDevice.Text = "(keine)";
            this.lblDefaultDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 358);
            this.Controls.Add(this.lblDefaultDevice);
            this.Controls.Add(this.lblIhreAuswahl);
            this.Controls.Add(this.lblDefaultDeviceId);
            this.Controls.Add(this.lblDefaultPrinter);
            this.Controls.Add(this.lblErmittelteDrucker);
            this.Controls.Add(this.cboBoxDrucker);
            this.Controls.Add(this.btnPopulateInstalledPrinters);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.picBoxBGWhite);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPrinter";
            this.Text = "Drucker auswählen";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBGWhite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripBtnClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLbl1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PictureBox picBoxBGWhite;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Button btnPopulateInstalledPrinters;
        private System.Windows.Forms.ComboBox cboBoxDrucker;
        private System.Windows.Forms.Label lblErmittelteDrucker;
        private System.Windows.Forms.Label lblDefaultPrinter;
        private System.Windows.Forms.Label lblDefaultDeviceId;
        private System.Windows.Forms.Label lblIhreAuswahl;
        private System.Windows.Forms.Label lblDefaultDevice;
    }
}
