/*
 * Builds a read-only help text from a fixed table of display keys, one line per key: the key, a
 * tab, and its meaning in the current language. The constructor creates the controls, takes over
 * font and colors, and then fills the caption, the button and the text from the language object in
 * one pass. OK is both the accept and the cancel button, so Enter and Esc each close the dialog
 * with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
    /// <summary>
    /// Help: the keys that the display takes and what each does, read-only.
    /// </summary>
    public class FrmHelp : Form
    {
        #region Members

        /// <summary>
        /// Keys of the display, the language key of their meaning and its English text.
        /// </summary>
        private static string[,] HELP_KEYS =
        {
            { "0 - 9",       "FrmHelp.Digits",         "Digits" },
            { ", .",         "FrmHelp.Separator",      "Decimal separator" },
            { "+ - *",       "FrmHelp.Operations",     "Add, subtract, multiply" },
            { "/ :",         "FrmHelp.Divide",         "Divide" },
            { "h",           "FrmHelp.Power",          "x^y" },
            { "Enter =",     "FrmHelp.Equals",         "Result" },
            { "w",           "FrmHelp.Square",         "Square root" },
            { "q ²",         "FrmHelp.XSquare",        "x²" },
            { "% p",         "FrmHelp.Percent",        "Percent" },
            { "n",           "FrmHelp.Negative",       "Change sign" },
            { "s c t",       "FrmHelp.Trigonometry",   "sin, cos, tan (degrees)" },
            { "g l",         "FrmHelp.Logarithm",      "log, ln" },
            { "u",           "FrmHelp.EX",             "e^x" },
            { "i",           "FrmHelp.Pi",             "pi" },
            { "x",           "FrmHelp.OneDX",          "1/x" },
            { "f",           "FrmHelp.Fak",            "n!" },
            { "d",           "FrmHelp.BaseCurrency",   "Convert to base currency" },
            { "e",           "FrmHelp.TargetCurrency", "Convert to target currency" },
            { "m",           "FrmHelp.MR",             "Recall memory content" },
            { "Backspace",   "FrmHelp.CE",             "Clear entry" },
            { "Esc",         "FrmHelp.AC",             "Clear all" },
            { "Ctrl+C",      "FrmHelp.Copy",           "Copy" },
            { "Ctrl+V",      "FrmHelp.Paste",          "Paste" }
        };

        /// <summary>
        /// Source of every text in this dialog; SetLanguage reads it once, from the constructor.
        /// </summary>
        private ClassInit m_tLanguage;

        #endregion
        #region Constructor

        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // Must run first, because the lines below and SetLanguage write into EdtHelp and
            // BtnOK, which are created here and would still be null before it.
            InitializeComponent();

            this.Font = tFont;
            m_tLanguage = tLanguage;
            tOptions.m_tFormColors.AssignColorsToForm(this);

            SetLanguage();
        }

        #endregion
        #region Set external Language

        /// <summary>
        /// Caption and one line for each key
        /// </summary>
        private void SetLanguage()
        {
            // Starts empty so the loop can append one line per table row.
            string sText = "";

            this.Text = m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");

            // GetLength(0) is the number of rows, 23 here. Column 0 is shown as it stands, column
            // 1 is looked up as the language key and column 2 is passed as its English default, as
            // the caption lines above do. For example, untranslated, the row "h" gives "h", a tab,
            // "x^y" and a line feed. Every line, the last included, ends in CALCULATOR_LINEFEED.
            for (int iPos = 0; iPos < HELP_KEYS.GetLength(0); iPos++)
                sText += HELP_KEYS[iPos, 0] + "\t" + m_tLanguage.EntryGetString(HELP_KEYS[iPos, 1], HELP_KEYS[iPos, 2]) + ClassOptions.CALCULATOR_LINEFEED;
            // Assigned once after the loop, so the text box is set a single time with the whole
            // text.
            EdtHelp.Text = sText;
        }
        #endregion
        #region Dispose of Form

        /// <summary>
        /// The component container is disposed only when called with disposing true; the base class
        /// handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Designer-generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox EdtHelp;
        private System.Windows.Forms.Button BtnOK;

        /// <summary>
        /// A read-only text box above OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EdtHelp = new TextBox();
            this.BtnOK = new Button();
            this.SuspendLayout();
            // 
            // EdtHelp
            // 
            this.EdtHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.EdtHelp.Location = new Point(12, 12);
            this.EdtHelp.Multiline = true;
            this.EdtHelp.Name = "EdtHelp";
            this.EdtHelp.ReadOnly = true;
            this.EdtHelp.ScrollBars = ScrollBars.Vertical;
            this.EdtHelp.Size = new Size(356, 380);
            this.EdtHelp.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(135, 404);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            // 
            // FrmHelp
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new Size(380, 442);
            this.Controls.Add(this.EdtHelp);
            this.Controls.Add(this.BtnOK);
            this.MinimizeBox = false;
            this.Name = "FrmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
