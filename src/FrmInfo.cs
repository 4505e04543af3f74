/*
 * Shows read-only program information: the caption and version constants, then a labeled line for
 * the program folder, the settings folder and the ini file, each taken from the options object.
 * The constructor creates the controls, applies font and colors, and fills every text once through
 * SetLanguage. OK is both the accept and the cancel button, and the window has a fixed size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
    /// <summary>
    /// Info: name and version of the program, its folder, the settings folder and the ini file.
    /// </summary>
    public class FrmInfo : Form
    {
        #region Members

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;

        #endregion
        #region Constructor

        public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            this.Font = tFont;
            m_tLanguage = tLanguage;
            // Must be stored before SetLanguage runs, because SetLanguage reads the three paths
            // from this field.
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            SetLanguage();
        }

        #endregion
        #region Set external Language

        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");

            // Order of the text: caption, version, a blank line, then each label on its own line
            // followed by its path. The last path has no line feed after it. The labels come from
            // the language file, with English defaults; the caption, version and paths are not
            // translated.
            EdtInfo.Text = ClassOptions.CALCULATOR_CAPTION + ClassOptions.CALCULATOR_LINEFEED +
                           ClassOptions.CALCULATOR_VERSION + ClassOptions.CALCULATOR_LINEFEED + ClassOptions.CALCULATOR_LINEFEED +
                           m_tLanguage.EntryGetString("FrmInfo.ProgramFolder", "Program folder:") + ClassOptions.CALCULATOR_LINEFEED +
                           m_tOptions.m_sHomeBase + ClassOptions.CALCULATOR_LINEFEED +
                           m_tLanguage.EntryGetString("FrmInfo.SettingsFolder", "Settings folder:") + ClassOptions.CALCULATOR_LINEFEED +
                           m_tOptions.m_sAppDir + ClassOptions.CALCULATOR_LINEFEED +
                           m_tLanguage.EntryGetString("FrmInfo.IniFile", "Settings file:") + ClassOptions.CALCULATOR_LINEFEED +
                           m_tOptions.m_sIniFile;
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
        private System.Windows.Forms.TextBox EdtInfo;
        private System.Windows.Forms.Button BtnOK;

        /// <summary>
        /// A read-only text box above OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EdtInfo = new TextBox();
            this.BtnOK = new Button();
            this.SuspendLayout();
            // 
            // EdtInfo
            // 
            this.EdtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.EdtInfo.Location = new Point(12, 12);
            this.EdtInfo.Multiline = true;
            this.EdtInfo.Name = "EdtInfo";
            this.EdtInfo.ReadOnly = true;
            this.EdtInfo.Size = new Size(456, 180);
            this.EdtInfo.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(185, 204);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            // 
            // FrmInfo
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new Size(480, 242);
            this.Controls.Add(this.EdtInfo);
            this.Controls.Add(this.BtnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
