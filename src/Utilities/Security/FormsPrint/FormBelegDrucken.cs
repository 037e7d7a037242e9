/*
 * Shows a modal print preview of a list of receipt lines. The public constructor stores the list
 * and calls DoPrint, which builds the PrintDocument and preview dialog and opens the dialog. The
 * dialog then raises BeginPrint once and PrintPage once per page. iOffset is shared across those
 * calls and holds the index of the next line, so each page resumes where the last one stopped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Utilities.Security.FormsPrint
{
    public class FormBelegDrucken : Form
    {
        #region Add-On

        /// <summary>
        /// Receipt lines, printed in list order; the constructor replaces this with the caller's
        /// list.
        /// </summary>
        List<string> _lstData = new List<string>();

        #endregion

        private int iPageNum;
        /// <summary>
        /// Index of the next line to draw; it survives between PrintPage calls so each page
        /// continues the list.
        /// </summary>
        private int iOffset;

        /// <summary>
        /// The only usable way to build the form is the constructor that takes the data.
        /// </summary>
        private FormBelegDrucken()
        {           
            throw new NotImplementedException("Unzulässiger Konstruktor-Aufruf!");
        }

        /// <summary>
        /// Returns only after the preview closes, because DoPrint ends in ShowDialog.
        /// </summary>
        public FormBelegDrucken(string Dateiname, List<string> lstData)
        {
            InitializeComponent();

            _lstData = lstData;

            DoPrint(Dateiname);
        }

        public void DoPrint(string Dateiname)
        {
            // Replaces the designer-created document and dialog with ones configured here; the
            // replaced ones are disposed, the new ones are disposed with this form.
            printDocument.Dispose();
            printDocument = new System.Drawing.Printing.PrintDocument();
            string strDrucker = string.Empty;

            // When the AppDomain slot "SelectedPrinter" is unset, the system default printer stays
            // in use.
            if (AppDomain.CurrentDomain.GetData("SelectedPrinter") != null)
            {
                strDrucker = AppDomain.CurrentDomain.GetData("SelectedPrinter").ToString();
                printDocument.PrinterSettings.PrinterName = strDrucker;
            }

            // Convert.ToInt32 rounds to the nearest integer, giving 59 and 39 in hundredths of an
            // inch; the bottom margin keeps its default.
            printDocument.DefaultPageSettings.Margins.Top = Convert.ToInt32(59.05511811023622);
            printDocument.DefaultPageSettings.Margins.Left = Convert.ToInt32(39.37007874015748);
            printDocument.DefaultPageSettings.Margins.Right = Convert.ToInt32(39.37007874015748);
            printDocument.DefaultPageSettings.Color = true;
            printDocument.DocumentName = string.Format("Bravivan - Verschlüsselungsbeleg - {0}", Dateiname);

            this.iPageNum = 0;
            this.iOffset = 0;
            // Handlers are attached before ShowDialog, since the preview is rendered when the
            // dialog opens.
            printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);

            printPreviewDialog.Dispose();
            printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.Width = 860;
            printPreviewDialog.Height = 1000;

            printPreviewDialog.PrintPreviewControl.Size = new Size(925, 790);
            printPreviewDialog.PrintPreviewControl.AutoZoom = false;
            // With AutoZoom off, a zoom of 1 shows the page at full size.
            printPreviewDialog.PrintPreviewControl.Zoom = 1D;
            printPreviewDialog.PrintPreviewControl.UseAntiAlias = true;
            printPreviewDialog.PrintPreviewControl.Update();

            
            printPreviewDialog.FindForm().StartPosition = FormStartPosition.CenterScreen;

            printPreviewDialog.Update();
            printPreviewDialog.ShowDialog();
            printPreviewDialog.BringToFront();
            
        }

        private void printDocument_BeginPrint(
              object sender,
              System.Drawing.Printing.PrintEventArgs e)
        {
            // The preview and any print started from the dialog each run the document from the
            // start; without this reset, a second run would print headers with no lines.
            iOffset = 0;
        }

        private void printDocument_PrintPage(
             object sender,
             System.Drawing.Printing.PrintPageEventArgs e)
        {
            #region Print Logo

            float PrintLeft = e.MarginBounds.Left;
            float PrintTop = e.MarginBounds.Top;

            System.Drawing.Image Logo = Properties.Resources.bna_c_m20;
            e.Graphics.DrawImage(Logo, PrintLeft, PrintTop);
            Logo.Dispose();

            #endregion

            #region Header

            // The header goes 150 units below the logo's top edge, whatever the image's height.
            PrintTop += 150;

            Font PrintFont = new Font("Arial", 14);            
            float fontHeight = PrintFont.GetHeight(e.Graphics);            
            string Header = "eCrypt Verschlüsselungsbeleg";
            e.Graphics.DrawString(Header, PrintFont, Brushes.Black, PrintLeft, PrintTop);

            PrintTop += fontHeight + 10;

            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, PrintTop, e.MarginBounds.Right, PrintTop);

            PrintTop += fontHeight + 10;

            #endregion

            PrintFont.Dispose();
            PrintFont = new Font("Arial", 11);
            fontHeight = PrintFont.GetHeight(e.Graphics);
                        
            iPageNum = iPageNum + 1;
            _lstData.TrimExcess();

            // A line is drawn only if its bottom stays above the margin. For example, with a
            // bottom of 1020 and a height of 18, a line at 1000 fits (1018), but the next one at
            // 1018 (1036) does not.
            while (PrintTop + fontHeight < e.MarginBounds.Bottom &&
                   iOffset < _lstData.Count)
            {
                e.Graphics.DrawString
                    (_lstData[iOffset],
                         PrintFont, Brushes.Black, PrintLeft, PrintTop);

                iOffset++;
                PrintTop += fontHeight;
            }
            // HasMorePages defaults to false, so an empty list yields one page with only the logo
            // and header.
            if (iOffset < _lstData.Count)
                e.HasMorePages = true;
            PrintFont.Dispose();
        }

        private System.ComponentModel.IContainer components = null;
        private PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog;

        //
        // Clean up any resources being used.
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
                components.Dispose();
            if (disposing)
            {
                printPreviewDialog.Dispose();
                printDocument.Dispose();
            }

            base.Dispose(disposing);
        }

        //
        // Initializes the contents of the form
        //
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBelegDrucken));
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // FormBelegDrucken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBelegDrucken";
            this.Text = "eCrypt - Verschlüsselungsbeleg drucken";
            this.ResumeLayout(false);

        }

    }
}
