using System;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
    /// <summary>
    /// Bill sheet editor. The caller hands the bill sheet in with SetText and takes what the
    /// editor holds when closed back with GetText.
    /// </summary>
    public class FrmEditor : Form
    {
        #region Members

        private ClassInit m_tLanguage;

        #endregion
        #region Constructor

        /// <summary>
        /// tFont becomes the dialog's font; the text is shown in the bill sheet's font.
        /// </summary>
        public FrmEditor(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            this.Font = tFont;
            EdtText.Font = tOptions.m_tButtonFont;
            m_tLanguage = tLanguage;
            tOptions.m_tFormColors.AssignColorsToForm(this);

            SetLanguage();
        }

        #endregion
        #region Text

        /// <summary>
        /// Text to edit, with the caret at its end
        /// </summary>
        public void SetText(string sText)
        {
            EdtText.Text = sText;
            EdtText.SelectionStart = EdtText.Text.Length;
        }

        /// <summary>
        /// Edited text
        /// </summary>
        public string GetText()
        {
            return EdtText.Text;
        }

        #endregion
        #region Set external Language

        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmEditor.Caption", "Bill sheet editor");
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
        private System.Windows.Forms.TextBox EdtText;

        /// <summary>
        /// One multiline text box filling the resizable window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EdtText = new TextBox();
            this.SuspendLayout();
            // 
            // EdtText
            // 
            this.EdtText.Dock = DockStyle.Fill;
            this.EdtText.MaxLength = 2097152;
            this.EdtText.Multiline = true;
            this.EdtText.Name = "EdtText";
            this.EdtText.ScrollBars = ScrollBars.Both;
            this.EdtText.TabIndex = 0;
            this.EdtText.WordWrap = false;
            // 
            // FrmEditor
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.EdtText);
            this.Name = "FrmEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Bill sheet editor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
