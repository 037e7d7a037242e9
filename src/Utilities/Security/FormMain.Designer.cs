using System;
using System.Collections.Generic;
using Utilities.Security.Properties;
using Utilities.Security.FormsPrint;

namespace Utilities.Security
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEDP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEMP = new System.Windows.Forms.ToolStripMenuItem();
            this.druckerDialogAufrufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHilfe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInfoUeber = new System.Windows.Forms.ToolStripMenuItem();
            this.txtBoxProgrammBeschreibung = new System.Windows.Forms.TextBox();
            this.grpBoxFunktionsauswahl = new System.Windows.Forms.GroupBox();
            this.btnHilfeAnzeigen = new System.Windows.Forms.Button();
            this.btnHash = new System.Windows.Forms.Button();
            this.btnEncrypt = new System.Windows.Forms.Button();
            this.btnDecrypt = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBGWeiss = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.grpBoxFunktionsauswahl.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBGWeiss)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDatei,
            this.toolStripMenuItemExtras,
            this.toolStripMenuItemHilfe});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(423, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemDatei
            // 
            this.toolStripMenuItemDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBeenden});
            this.toolStripMenuItemDatei.Image = global::Utilities.Security.Properties.Resources._3_5_Disk_Drive;
            this.toolStripMenuItemDatei.Name = "toolStripMenuItemDatei";
            this.toolStripMenuItemDatei.Size = new System.Drawing.Size(62, 20);
            this.toolStripMenuItemDatei.Text = "&Datei";
            // 
            // toolStripMenuItemBeenden
            // 
            this.toolStripMenuItemBeenden.Image = global::Utilities.Security.Properties.Resources.cancel16;
            this.toolStripMenuItemBeenden.Name = "toolStripMenuItemBeenden";
            this.toolStripMenuItemBeenden.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItemBeenden.Text = "&Beenden";
            this.toolStripMenuItemBeenden.Click += new System.EventHandler(this.toolStripMenuItemBeenden_Click);
            // 
            // toolStripMenuItemExtras
            // 
            this.toolStripMenuItemExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEDP,
            this.toolStripMenuItemEMP,
            this.druckerDialogAufrufenToolStripMenuItem});
            this.toolStripMenuItemExtras.Image = global::Utilities.Security.Properties.Resources.VPN;
            this.toolStripMenuItemExtras.Name = "toolStripMenuItemExtras";
            this.toolStripMenuItemExtras.Size = new System.Drawing.Size(65, 20);
            this.toolStripMenuItemExtras.Text = "E&xtras";
            // 
            // toolStripMenuItemEDP
            // 
            this.toolStripMenuItemEDP.Image = global::Utilities.Security.Properties.Resources.mynet;
            this.toolStripMenuItemEDP.Name = "toolStripMenuItemEDP";
            this.toolStripMenuItemEDP.Size = new System.Drawing.Size(258, 22);
            this.toolStripMenuItemEDP.Text = "Energiedaten-&Portal aufrufen";
            this.toolStripMenuItemEDP.ToolTipText = "Energiedaten-Portal im Standard-Webbrowser öffnen";
            this.toolStripMenuItemEDP.Click += new System.EventHandler(this.toolStripMenuItemEDPAufrufen_Click);
            // 
            // toolStripMenuItemEMP
            // 
            this.toolStripMenuItemEMP.Image = global::Utilities.Security.Properties.Resources.mynet;
            this.toolStripMenuItemEMP.Name = "toolStripMenuItemEMP";
            this.toolStripMenuItemEMP.Size = new System.Drawing.Size(258, 22);
            this.toolStripMenuItemEMP.Text = "&Monitoring Energie Daten aufrufen";
            this.toolStripMenuItemEMP.ToolTipText = "&Monitoring Energie Daten im Standard-Webbrowser öffnen";
            this.toolStripMenuItemEMP.Click += new System.EventHandler(this.toolStripMenuItemEMPAufrufen_Click);
            // 
            // druckerDialogAufrufenToolStripMenuItem
            // 
            this.druckerDialogAufrufenToolStripMenuItem.Image = global::Utilities.Security.Properties.Resources.File_Printer;
            this.druckerDialogAufrufenToolStripMenuItem.Name = "druckerDialogAufrufenToolStripMenuItem";
            this.druckerDialogAufrufenToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.druckerDialogAufrufenToolStripMenuItem.Text = "&Drucker-Dialog aufrufen";
            this.druckerDialogAufrufenToolStripMenuItem.Click += new System.EventHandler(this.druckerDialogAufrufenToolStripMenuItem_Click);
            // 
            // toolStripMenuItemHilfe
            // 
            this.toolStripMenuItemHilfe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInfoUeber});
            this.toolStripMenuItemHilfe.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemHilfe.Image")));
            this.toolStripMenuItemHilfe.Name = "toolStripMenuItemHilfe";
            this.toolStripMenuItemHilfe.Size = new System.Drawing.Size(65, 20);
            this.toolStripMenuItemHilfe.Text = "&Info...";
            // 
            // toolStripMenuItemInfoUeber
            // 
            this.toolStripMenuItemInfoUeber.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemInfoUeber.Image")));
            this.toolStripMenuItemInfoUeber.Name = "toolStripMenuItemInfoUeber";
            this.toolStripMenuItemInfoUeber.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItemInfoUeber.Text = "&Info über...";
            this.toolStripMenuItemInfoUeber.Click += new System.EventHandler(this.toolStripMenuItemInfoUeber_Click);
            // 
            // txtBoxProgrammBeschreibung
            // 
            this.txtBoxProgrammBeschreibung.BackColor = System.Drawing.Color.White;
            this.txtBoxProgrammBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxProgrammBeschreibung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxProgrammBeschreibung.Location = new System.Drawing.Point(241, 33);
            this.txtBoxProgrammBeschreibung.Multiline = true;
            this.txtBoxProgrammBeschreibung.Name = "txtBoxProgrammBeschreibung";
            this.txtBoxProgrammBeschreibung.ReadOnly = true;
            this.txtBoxProgrammBeschreibung.Size = new System.Drawing.Size(171, 131);
            this.txtBoxProgrammBeschreibung.TabIndex = 99;
            this.txtBoxProgrammBeschreibung.Text = "\r\nMit Hilfe des eCrypt-Kryptographie-Tools können Sie verschlüsselte Dateien ent" +
                "schlüsseln, Dateien vor dem Versand verschlüsseln und Hashwerte berechnen.";
            // 
            // grpBoxFunktionsauswahl
            // 
            this.grpBoxFunktionsauswahl.Controls.Add(this.btnHilfeAnzeigen);
            this.grpBoxFunktionsauswahl.Controls.Add(this.btnHash);
            this.grpBoxFunktionsauswahl.Controls.Add(this.btnEncrypt);
            this.grpBoxFunktionsauswahl.Controls.Add(this.btnDecrypt);
            this.grpBoxFunktionsauswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxFunktionsauswahl.Location = new System.Drawing.Point(12, 180);
            this.grpBoxFunktionsauswahl.Name = "grpBoxFunktionsauswahl";
            this.grpBoxFunktionsauswahl.Size = new System.Drawing.Size(399, 157);
            this.grpBoxFunktionsauswahl.TabIndex = 3;
            this.grpBoxFunktionsauswahl.TabStop = false;
            this.grpBoxFunktionsauswahl.Text = "Funktionsauswahl";
            // 
            // btnHilfeAnzeigen
            // 
            this.btnHilfeAnzeigen.Image = ((System.Drawing.Image)(resources.GetObject("btnHilfeAnzeigen.Image")));
            this.btnHilfeAnzeigen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHilfeAnzeigen.Location = new System.Drawing.Point(213, 95);
            this.btnHilfeAnzeigen.Name = "btnHilfeAnzeigen";
            this.btnHilfeAnzeigen.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnHilfeAnzeigen.Size = new System.Drawing.Size(171, 45);
            this.btnHilfeAnzeigen.TabIndex = 3;
            this.btnHilfeAnzeigen.Text = "  H&ilfe";
            this.btnHilfeAnzeigen.UseVisualStyleBackColor = true;
            this.btnHilfeAnzeigen.Click += new System.EventHandler(this.btnHilfeAnzeigen_Click);
            // 
            // btnHash
            // 
            this.btnHash.Image = ((System.Drawing.Image)(resources.GetObject("btnHash.Image")));
            this.btnHash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHash.Location = new System.Drawing.Point(213, 32);
            this.btnHash.Name = "btnHash";
            this.btnHash.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnHash.Size = new System.Drawing.Size(171, 45);
            this.btnHash.TabIndex = 2;
            this.btnHash.Text = "       Hashwert-   \r\n     &Berechnung  ";
            this.btnHash.UseVisualStyleBackColor = true;
            this.btnHash.Click += new System.EventHandler(this.btnHash_Click);
            // 
            // btnEncrypt
            // 
            this.btnEncrypt.Image = ((System.Drawing.Image)(resources.GetObject("btnEncrypt.Image")));
            this.btnEncrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncrypt.Location = new System.Drawing.Point(20, 32);
            this.btnEncrypt.Name = "btnEncrypt";
            this.btnEncrypt.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnEncrypt.Size = new System.Drawing.Size(171, 45);
            this.btnEncrypt.TabIndex = 1;
            this.btnEncrypt.Text = "&Verschlüsseln    ";
            this.btnEncrypt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEncrypt.UseVisualStyleBackColor = true;
            this.btnEncrypt.Click += new System.EventHandler(this.btnEncrypt_Click);
            // 
            // btnDecrypt
            // 
            this.btnDecrypt.Image = ((System.Drawing.Image)(resources.GetObject("btnDecrypt.Image")));
            this.btnDecrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDecrypt.Location = new System.Drawing.Point(20, 95);
            this.btnDecrypt.Name = "btnDecrypt";
            this.btnDecrypt.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnDecrypt.Size = new System.Drawing.Size(171, 45);
            this.btnDecrypt.TabIndex = 0;
            this.btnDecrypt.Text = "&Entschlüsseln    ";
            this.btnDecrypt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDecrypt.UseVisualStyleBackColor = true;
            this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 340);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 15, 0);
            this.statusStrip1.Size = new System.Drawing.Size(423, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabel1.Text = "Bereit...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Utilities.Security.Properties.Resources.bna_c_m20;
            this.pictureBox1.Location = new System.Drawing.Point(12, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(223, 119);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBoxBGWeiss
            // 
            this.pictureBoxBGWeiss.BackColor = System.Drawing.Color.White;
            this.pictureBoxBGWeiss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxBGWeiss.Location = new System.Drawing.Point(0, 27);
            this.pictureBoxBGWeiss.Name = "pictureBoxBGWeiss";
            this.pictureBoxBGWeiss.Size = new System.Drawing.Size(423, 147);
            this.pictureBoxBGWeiss.TabIndex = 100;
            this.pictureBoxBGWeiss.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 362);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtBoxProgrammBeschreibung);
            this.Controls.Add(this.pictureBoxBGWeiss);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grpBoxFunktionsauswahl);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "eCrypt - Kryptographie-Tool der Bravivan";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpBoxFunktionsauswahl.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBGWeiss)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDatei;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBeenden;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHilfe;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInfoUeber;
        private System.Windows.Forms.TextBox txtBoxProgrammBeschreibung;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpBoxFunktionsauswahl;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btnHash;
        private System.Windows.Forms.Button btnEncrypt;
        private System.Windows.Forms.Button btnDecrypt;
        private System.Windows.Forms.Button btnHilfeAnzeigen;
        private System.Windows.Forms.PictureBox pictureBoxBGWeiss;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExtras;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEDP;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEMP;
        private System.Windows.Forms.ToolStripMenuItem druckerDialogAufrufenToolStripMenuItem;
    }
}
