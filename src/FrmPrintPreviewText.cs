/*
 * Shows a list of coloured text lines as printable pages and can send them to a printer.
 * DialogInit must run before the preview is shown, because assigning the document to the preview
 * makes it render, and PrintPage reads the lines, title and footer. BeginPrint resets the line and
 * page counters. PrintPage then draws one page per call, carrying on from the saved line index,
 * until HasMorePages turns false. The Print button swaps in a standard controller and runs the
 * same document again, which resets the counters and switches drawing to points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Print preview of text lines: the title at the top of each page, the footer with the page
    /// number at its bottom, and a Print button that sends the pages to the printer.
    /// </summary>
    public class FrmPrintPreviewText : Form
    {
        #region Members

        /// <summary>
        /// Supplies the caption, the button texts and the print error message.
        /// </summary>
        private ClassInit m_tLanguage;
        private Font m_tPrintFont;

        /// <summary>
        /// Shared by the preview and the printer run; only read while printing, never changed here.
        /// </summary>
        private List<KeyValuePair<string, Color>> m_ltLines;
        private string m_sTitle;
        private string m_sFooter;

        /// <summary>
        /// Next line and last page printed, reset at the start of each print run.
        /// </summary>
        private int m_iLinePos;
        /// <summary>
        /// Raised before anything is drawn, so the first page shows 1 in its footer.
        /// </summary>
        private int m_iPage;

        #endregion
        #region Constructor

        /// <summary>
        /// tFont is for the dialog, the title and the footer, tPrintFont for the lines.
        /// </summary>
        public FrmPrintPreviewText(Font tFont, Font tPrintFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // Must come first, since the lines after it set properties on the form and the
            // controls it creates.
            InitializeComponent();

            this.Font = tFont;
            m_tPrintFont = tPrintFont;
            m_tLanguage = tLanguage;
            tOptions.m_tFormColors.AssignColorsToForm(this);

            // Needs m_tLanguage, so it runs after that field is set.
            SetLanguage();
        }

        #endregion
        #region Printing

        /// <summary>
        /// Lines with their colour (Color.Transparent: none), title and footer
        /// </summary>
        public void DialogInit(List<KeyValuePair<string, Color>> ltLines, string sTitle, string sFooter)
        {
            m_ltLines = ltLines;
            m_sTitle = sTitle;
            m_sFooter = sFooter;
            PrdDocument.DocumentName = sTitle;
            // Set last, because assigning the document lets the preview start generating pages
            // from the fields set above.
            PpcPreview.Document = PrdDocument;
        }

        private void PrdDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a Print after the preview would start with m_iLinePos equal to
            // the line count and produce one page holding only the title and footer.
            m_iLinePos = 0;
            m_iPage = 0;
        }

        /// <summary>
        /// One page: title, as many lines as fit, footer and page number
        /// </summary>
        private void PrdDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The margins are in hundredths of an inch, the preview's unit. The printer is drawn
            // on in points: Mono's printer takes hundredths of an inch for points.
            float fScale = 1;
            if (!PrdDocument.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // 72 points per inch divided by 100 hundredths: a margin of 100 becomes 72 points,
                // one inch.
                fScale = 0.72f;
            }
            RectangleF tBounds = new RectangleF(e.MarginBounds.X * fScale, e.MarginBounds.Y * fScale, e.MarginBounds.Width * fScale, e.MarginBounds.Height * fScale);
            // GetHeight measures in the graphics' current page unit, so it must follow the
            // PageUnit switch above.
            float fTextHeight = this.Font.GetHeight(e.Graphics);
            float fLineHeight = m_tPrintFont.GetHeight(e.Graphics);
            // Two title heights are left below the top edge, for the title and a gap.
            float fTop = tBounds.Top + 2 * fTextHeight;

            m_iPage++;
            e.Graphics.DrawString(m_sTitle, this.Font, Brushes.Black, tBounds.Left, tBounds.Top);

            // A line is drawn only if its bottom stays above a band of two title heights kept for
            // the footer. Example: Top 100, Bottom 1000, title height 20, line height 15 gives
            // fTop from 140 up to 935, so 54 lines fit.
            while (m_iLinePos < m_ltLines.Count && fTop + fLineHeight <= tBounds.Bottom - 2 * fTextHeight)
            {
                Color tColor = m_ltLines[m_iLinePos].Value;
                // Each brush is disposed after its line; a Transparent entry is printed in black.
                using (Brush tBrush = new SolidBrush(tColor == Color.Transparent ? Color.Black : tColor))
                {
                    e.Graphics.DrawString(m_ltLines[m_iLinePos].Key, m_tPrintFont, tBrush, tBounds.Left, fTop);
                }
                fTop += fLineHeight;
                m_iLinePos++;
            }

            // Placed one title height above the bottom, so the footer stays inside the margins.
            e.Graphics.DrawString(m_sFooter + " " + m_iPage.ToString(), this.Font, Brushes.Black, tBounds.Left, tBounds.Bottom - fTextHeight);
            // While lines remain, the print system calls PrintPage again, and drawing resumes at
            // m_iLinePos.
            e.HasMorePages = m_iLinePos < m_ltLines.Count;
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview leaves its own controller in the document
                PrdDocument.PrintController = new StandardPrintController();
                PrdDocument.Print();
            }
            catch (Exception)
            {
                // Any exception from printing ends in this message box, which takes the window
                // caption as its title.
                MessageBox.Show(m_tLanguage.EntryGetString("FrmPrintPreviewText.m_sMPrintError", "Printing failed."), this.Text);
            }
        }

        #endregion
        #region Set external Language

        /// <summary>
        /// Replaces the designer's texts with the entries from m_tLanguage.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmPrintPreviewText.Caption", "Print preview");
            BtnPrint.Text = m_tLanguage.EntryGetString("FrmPrintPreviewText.BtnPrint", "Print");
            BtnClose.Text = m_tLanguage.EntryGetString("FrmPrintPreviewText.BtnClose", "Close");
        }
        #endregion
        #region Dispose of Form

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Designer-generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PrintPreviewControl PpcPreview;
        /// <summary>
        /// Serves both the preview and the Print button; its BeginPrint and PrintPage handlers are
        /// wired in InitializeComponent.
        /// </summary>
        private System.Drawing.Printing.PrintDocument PrdDocument;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnClose;

        /// <summary>
        /// The preview fills the window above a panel with Print and Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PpcPreview = new PrintPreviewControl();
            this.PrdDocument = new PrintDocument();
            this.PnlButtons = new Panel();
            this.BtnPrint = new Button();
            this.BtnClose = new Button();
            this.PnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PpcPreview
            // 
            this.PpcPreview.AutoZoom = true;
            this.PpcPreview.Dock = DockStyle.Fill;
            this.PpcPreview.Name = "PpcPreview";
            this.PpcPreview.TabIndex = 0;
            // 
            // PrdDocument
            // 
            this.PrdDocument.BeginPrint += new PrintEventHandler(this.PrdDocument_BeginPrint);
            this.PrdDocument.PrintPage += new PrintPageEventHandler(this.PrdDocument_PrintPage);
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnPrint);
            this.PnlButtons.Controls.Add(this.BtnClose);
            this.PnlButtons.Dock = DockStyle.Bottom;
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new Size(600, 40);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = AnchorStyles.Bottom;
            this.BtnPrint.Location = new Point(176, 7);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(110, 26);
            this.BtnPrint.TabIndex = 0;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = AnchorStyles.Bottom;
            this.BtnClose.DialogResult = DialogResult.Cancel;
            this.BtnClose.Location = new Point(314, 7);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(110, 26);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            // 
            // FrmPrintPreviewText
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new Size(600, 700);
            this.Controls.Add(this.PpcPreview);
            this.Controls.Add(this.PnlButtons);
            this.Name = "FrmPrintPreviewText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print preview";
            this.PnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
