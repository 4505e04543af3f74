/*
 * Lets the user choose the built-in texts or one language from the language list file. The
 * constructor loads the current language file only for the dialog's own captions, then fills the
 * list from the languages file and preselects the current language by its name. OK's click handler
 * copies the selected item's file path into m_sCurrentLanguageFile and its name into the options,
 * and the caller reads the public field afterwards. Cancel has no handler, so the field keeps the
 * path it started with.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
    /// <summary>
    /// Language selection: the built-in texts and the languages of the language list. OK stores
    /// the choice in the settings object given to the constructor.
    /// </summary>
    public class FrmLanguage : Form
    {
        #region Members

        /// <summary>
        /// Full path of the chosen language file, "" for the built-in texts.
        /// </summary>
        public string m_sCurrentLanguageFile;

        private ClassOptions m_tOptions;

        #endregion
        #region Constructor

        /// <summary>
        /// The dialog's texts come from the current language file.
        /// </summary>
        public FrmLanguage(Font tFont, ref ClassOptions tOptions)
        {
            // A separate, local language object, used only to label this dialog.
            ClassInit tLanguage = new ClassInit(false, tOptions.m_sCharsetInternal);

            InitializeComponent();

            this.Font = tFont;
            m_tOptions = tOptions;
            // Starts as the current file, so Cancel, or OK with nothing selected, hands back the
            // unchanged path.
            m_sCurrentLanguageFile = m_tOptions.m_sLanguageFile;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            // Loaded before SetLanguage so the captions come from the current language; the
            // success result is not checked here.
            tLanguage.LoadFromFile(m_tOptions.m_sLanguageFile, true);
            SetLanguage(tLanguage);
            InitLanguages();
        }

        #endregion
        #region Languages

        /// <summary>
        /// Lists the built-in texts and the name/file pairs of the language list, with the current
        /// language selected.
        /// </summary>
        private void InitLanguages()
        {
            ClassInit tLanguageList = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            ListViewItem tSelected;

            // The built-in entry is always first, and its tag "" matches the "" that
            // m_sCurrentLanguageFile uses for the built-in texts. It stays selected when no listed
            // name equals the stored language name.
            tSelected = LsvLanguages.Items.Add(ClassOptions.LANGUAGE_INTERNAL);
            tSelected.Tag = "";

            // If the languages file cannot be loaded, only the built-in entry is listed.
            if (tLanguageList.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                string sName = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                string sFilename = tLanguageList.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

                // Names and file names are read as parallel sequences and paired by position, and
                // the loop stops at the first pair in which either one is "". For example, names
                // A, B, C with file names a, b list only A and B.
                while ((sName != "") && (sFilename != ""))
                {
                    ListViewItem tItem = LsvLanguages.Items.Add(sName);
                    // The tag joins the program folder and the file name exactly as they stand, so
                    // the listed file names are taken relative to m_sHomeBase.
                    tItem.Tag = m_tOptions.m_sHomeBase + sFilename;
                    // If several entries share the stored name, the last of them ends up selected.
                    if (sName == m_tOptions.m_sLanguageName)
                        tSelected = tItem;

                    sName = tLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                    sFilename = tLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                }
            }

            // Only one item is selected, because MultiSelect is off.
            tSelected.Selected = true;
        }

        /// <summary>
        /// Keeps the selected language, also in Calculator.ini
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With no item selected, the field and the options keep their earlier values.
            if (LsvLanguages.SelectedItems.Count > 0)
            {
                m_sCurrentLanguageFile = (string)LsvLanguages.SelectedItems[0].Tag;
                m_tOptions.m_sLanguageName = LsvLanguages.SelectedItems[0].Text;
                m_tOptions.m_bNoIniLanguageName = false;
            }
        }

        #endregion
        #region Set external Language

        /// <summary>
        /// Takes the language object as a parameter because the dialog keeps no language field.
        /// </summary>
        private void SetLanguage(ClassInit tLanguage)
        {
            this.Text = tLanguage.EntryGetString("FrmLanguage.Caption", "Language");
            BtnOK.Text = tLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
            BtnCancel.Text = tLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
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
        private System.Windows.Forms.ListView LsvLanguages;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;

        /// <summary>
        /// The language list above OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LsvLanguages = new ListView();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();
            // 
            // LsvLanguages
            // 
            this.LsvLanguages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LsvLanguages.HideSelection = false;
            this.LsvLanguages.Location = new Point(12, 12);
            this.LsvLanguages.MultiSelect = false;
            this.LsvLanguages.Name = "LsvLanguages";
            this.LsvLanguages.Size = new Size(256, 180);
            this.LsvLanguages.TabIndex = 0;
            this.LsvLanguages.View = View.List;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(22, 204);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(148, 204);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            // 
            // FrmLanguage
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(280, 242);
            this.Controls.Add(this.LsvLanguages);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLanguage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Language";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
