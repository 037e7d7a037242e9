/*
 * Shows the assembly's title, version, copyright, company and description, read from its
 * attributes, and closes with OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Utilities.Security
{
    /// <summary>
    /// Values are read from the assembly that contains AboutBox, each by index [0], so each
    /// attribute must be declared there.
    /// </summary>
    public sealed class AboutBox : Form
    {
        private Label lblTitel;
        private Label lblVersion;
        private Label lblCopyright;
        private Label lblFirma;
        private TextBox txtBoxBeschreibung;
        private Button btnOK;

        public AboutBox()
        {
            this.InitializeComponent();
            Assembly assembly = typeof(AboutBox).Assembly;
            string titel = ((AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
            // The caption "Info über" plus the title is what FormTests checks the about box
            // against.
            this.Text = string.Format("Info über {0}", titel);
            this.lblTitel.Text = titel;
            // The version comes from the assembly name, not from an attribute.
            this.lblVersion.Text = string.Format("Version {0}", assembly.GetName().Version);
            this.lblCopyright.Text = ((AssemblyCopyrightAttribute)assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
            this.lblFirma.Text = ((AssemblyCompanyAttribute)assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false)[0]).Company;
            this.txtBoxBeschreibung.Text = ((AssemblyDescriptionAttribute)assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
        }

        /// <summary>
        /// btnOK carries DialogResult OK and is both the accept and the cancel button, so Enter and
        /// Esc close the box alike.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitel = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.lblFirma = new Label();
            this.txtBoxBeschreibung = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblTitel, lblVersion, lblCopyright, lblFirma
            // 
            this.lblTitel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(12, 12);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(380, 23);
            this.lblVersion.Location = new System.Drawing.Point(12, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(380, 20);
            this.lblCopyright.Location = new System.Drawing.Point(12, 62);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(380, 20);
            this.lblFirma.Location = new System.Drawing.Point(12, 84);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(380, 20);
            // 
            // txtBoxBeschreibung
            // 
            this.txtBoxBeschreibung.Location = new System.Drawing.Point(12, 110);
            this.txtBoxBeschreibung.Multiline = true;
            this.txtBoxBeschreibung.Name = "txtBoxBeschreibung";
            this.txtBoxBeschreibung.ReadOnly = true;
            this.txtBoxBeschreibung.ScrollBars = ScrollBars.Vertical;
            this.txtBoxBeschreibung.Size = new System.Drawing.Size(380, 80);
            this.txtBoxBeschreibung.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(302, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(404, 240);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblFirma);
            this.Controls.Add(this.txtBoxBeschreibung);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
