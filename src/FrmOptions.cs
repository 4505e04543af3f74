/*
 * Options dialog for the calculator. It loads a ClassOptions instance into checkboxes, text boxes,
 * colour swatch panels, font buttons and a charset combo box, lets the user edit them, and writes
 * them back only when StoreOptions is called. The constructor must run InitializeComponent first,
 * then copy the current form colours into a private working copy, apply them, localise the texts
 * through ClassInit, and fill the controls in InitOptions. Edits to the seven general colours go
 * into that working copy and are reapplied to the dialog at once as a preview. Button colours,
 * fonts and the other fields live only in the controls until StoreOptions reads them, except that
 * choosing a button font writes m_tOptions.m_tButtonFont straight away.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
    public class FrmOptions : Form
    {
        #region Members

        /// <summary>
        /// True once a font has been picked in either font dialog and false after BtnFontReset;
        /// StoreOptions copies it into m_tOptions.m_bUseFontSettings.
        /// </summary>
        public bool m_bUseFontSettings;

        private ClassInit m_tLanguage;
        /// <summary>
        /// The options object handed to the constructor; StoreOptions writes every field back into
        /// it, and the colour-dialog palette and button-font handlers also write into it directly.
        /// </summary>
        private ClassOptions m_tOptions;

        /// <summary>
        /// Working copy of the form colours, used to preview colour changes on this dialog without
        /// touching m_tOptions.m_tFormColors until StoreOptions runs.
        /// </summary>
        private ClassFormColors m_tTempFormColors;

        /// <summary>
        /// Chooses which default set the next click on BtnColorsReset applies. It starts true, so
        /// the first click gives the light defaults, the second the dark ones, the third light
        /// again, and so on.
        /// </summary>
        private bool m_bDefaultColorReset;

        #endregion
        #region Constructor

        /// <summary>
        /// Only the reference in tOptions is kept; nothing is assigned back to the ref parameter.
        /// </summary>
        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            // Must run first: every control used below is created here, and the font set inside it
            // is replaced by tFont on the next lines.
            InitializeComponent();

            this.Font = tFont;
            PnlBackground.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

            m_bDefaultColorReset = true;

            m_tTempFormColors = new ClassFormColors();
            // The colours are copied into m_tTempFormColors so that previewing edits never alters
            // the live options object.
            m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);
            // The swatch panels are registered with AddExcludedControl before the first
            // AssignColorsToForm call. Their BackColor holds the colour being edited, and the
            // click handlers and StoreOptions read it back.
            m_tTempFormColors.AddExcludedControl(PnlColorEditFont);
            m_tTempFormColors.AddExcludedControl(PnlColorEdit);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonFont);
            m_tTempFormColors.AddExcludedControl(PnlColorButton);
            m_tTempFormColors.AddExcludedControl(PnlColorControlFont);
            m_tTempFormColors.AddExcludedControl(PnlColorForm);
            m_tTempFormColors.AddExcludedControl(PnlColorPanel);
            m_tTempFormColors.AddExcludedControl(PnlColorBackground);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonsNormal);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonsSpecial);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonsFunction);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonsCurrency);
            m_tTempFormColors.AssignColorsToForm(this);

            // SetLanguage sets texts and InitOptions sets values; both only need the controls
            // built by InitializeComponent.
            SetLanguage();
            InitOptions();
        }

        #endregion
        #region Misc

        private void BtnSeparatorReset_Click(object sender, EventArgs e)
        {
            // Only the text box changes; the value reaches m_tOptions when StoreOptions validates
            // it.
            EdtSeparator.Text = ClassOptions.CALCULATOR_SEPARATOR;
        }

        private void BtnCustBaseReset_Click(object sender, EventArgs e)
        {
            EdtCustBase.Text = ClassOptions.CALCULATOR_CUSTBASE.ToString();
        }

        private void BtnLineFeedReset_Click(object sender, EventArgs e)
        {
            EdtLineFeed.Text = ClassOptions.CALCULATOR_LINEFEED_SHEET;
        }

        /// <summary>
        /// Shared Click handler for all seven general swatches (see InitializeComponent), so the
        /// sender decides which panel is recoloured.
        /// </summary>
        private void PnlColorEditFont_Click(object sender, EventArgs e)
        {
            Panel tPanel = (Panel)sender;
            CldColor.Color = tPanel.BackColor;
            // The dialog's custom-colour palette, 16 entries, is loaded from and saved to
            // m_tOptions.m_tFormColors directly, not the working copy.
            m_tOptions.m_tFormColors.SetColorDialogCustomColors(CldColor, 16);
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                tPanel.BackColor = CldColor.Color;

                // After any one swatch changes, all seven swatch colours are pushed into the
                // working copy and reapplied, so the dialog previews the complete new scheme.
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
                m_tTempFormColors.AssignColorsToForm(this);

                m_tOptions.m_tFormColors.GetColorDialogCustomColors(CldColor, 16);
            }
        }

        /// <summary>
        /// Each click alternates between the light and dark default sets, resetting both the
        /// working copy and the five button-colour swatches from the matching ClassOptions
        /// constants.
        /// </summary>
        private void BtnColorsReset_Click(object sender, EventArgs e)
        {
            if (m_bDefaultColorReset == true)
            {
                m_bDefaultColorReset = false;

                m_tTempFormColors.ResetDefaultColors();
                m_tTempFormColors.ResetColors();

                PnlColorBackground.BackColor = ClassOptions.CALCULATOR_COLOR_BACKGROUND;
                PnlColorButtonsNormal.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONNORMAL;
                PnlColorButtonsSpecial.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL;
                PnlColorButtonsFunction.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONFUNCTION;
                PnlColorButtonsCurrency.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONCURRENCY;
            }
            else
            {
                m_bDefaultColorReset = true;

                m_tTempFormColors.ResetDefaultColorsDark();
                m_tTempFormColors.ResetColors();

                PnlColorBackground.BackColor = ClassOptions.CALCULATOR_COLOR_BACKGROUND_DARK;
                PnlColorButtonsNormal.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONNORMAL_DARK;
                PnlColorButtonsSpecial.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL_DARK;
                PnlColorButtonsFunction.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONFUNCTION_DARK;
                PnlColorButtonsCurrency.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONCURRENCY_DARK;
            }

            // Whichever branch ran, the seven general swatches are refreshed from the working copy
            // and the dialog is recoloured to match.
            m_tTempFormColors.ResetColors();
            PnlColorEditFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
            PnlColorEdit.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
            PnlColorButtonFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
            PnlColorButton.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
            PnlColorControlFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
            PnlColorForm.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
            PnlColorPanel.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);
            m_tTempFormColors.AssignColorsToForm(this);
        }

        /// <summary>
        /// Shared Click handler for the background swatch and the four button-colour swatches. It
        /// only recolours the clicked panel, with no preview; StoreOptions later saves it through
        /// SetCustomColor.
        /// </summary>
        private void PnlColorBackground_Click(object sender, EventArgs e)
        {
            Panel tPanel = (Panel)sender;
            CldColor.Color = tPanel.BackColor;
            m_tOptions.m_tFormColors.SetColorDialogCustomColors(CldColor, 16);
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                tPanel.BackColor = CldColor.Color;

                m_tOptions.m_tFormColors.GetColorDialogCustomColors(CldColor, 16);
            }
        }

        /// <summary>
        /// Changes the dialog's own font at once as a preview; StoreOptions saves its name and
        /// size.
        /// </summary>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            if (FodFont.ShowDialog() == DialogResult.OK)
            {
                this.Font = FodFont.Font;
                PnlBackground.Font = this.Font;
                BtnFont.Text = this.Font.Name;

                m_bUseFontSettings = true;
            }
        }

        /// <summary>
        /// Goes back to the system icon-title font and clears m_bUseFontSettings. FodFont is
        /// updated too, so the next dialog opens on the reset font.
        /// </summary>
        private void BtnFontReset_Click(object sender, EventArgs e)
        {
            this.Font = SystemFonts.IconTitleFont;
            FodFont.Font = this.Font;
            PnlBackground.Font = this.Font;
            BtnFont.Text = this.Font.Name;

            m_bUseFontSettings = false;
        }

        private void BtnFontButtons_Click(object sender, EventArgs e)
        {
            if (FodButtons.ShowDialog() == DialogResult.OK)
            {
                // Unlike the other controls, this writes m_tOptions.m_tButtonFont before
                // StoreOptions is called.
                m_tOptions.m_tButtonFont = FodButtons.Font;
                BtnFontButtons.Text = FodButtons.Font.Name;

                m_bUseFontSettings = true;
            }
        }

        /// <summary>
        /// Only FodButtons and the button text change here; m_bUseFontSettings and m_tOptions are
        /// left for StoreOptions to update from FodButtons.Font.
        /// </summary>
        private void BtnFontButtonsReset_Click(object sender, EventArgs e)
        {
            FodButtons.Font = SystemFonts.IconTitleFont;
            BtnFontButtons.Text = FodButtons.Font.Name;
        }

        private void BtnCharsetReset_Click(object sender, EventArgs e)
        {
            // The selection is cleared first, so the combo shows the assigned text instead of
            // keeping a previously selected item.
            CbbCharset.SelectedIndex = -1;
            CbbCharset.Text = ClassOptions.CALCULATOR_CHARSET_DEF;
        }

        /// <summary>
        /// Mirror of StoreOptions: each value read here is written back there from the same
        /// control.
        /// </summary>
        private void InitOptions()
        {
            System.Text.EncodingInfo[] tEncodings;
            tEncodings = System.Text.Encoding.GetEncodings();
            CbbCharset.Items.Clear();
            // The combo lists every encoding name the runtime reports, but it stays editable, so
            // any typed text is accepted and later passed through CheckCharset.
            foreach (System.Text.EncodingInfo tEncodingInfo in tEncodings) CbbCharset.Items.Add(tEncodingInfo.Name);

            ChkStoreState.Checked = m_tOptions.m_bStoreState;
            ChkCutZeros.Checked = m_tOptions.m_bCutZeros;
            ChkRightAlignedBillsheet.Checked = m_tOptions.m_bRightAlignedBillsheet;
            EdtSeparator.Text = m_tOptions.m_tNumberInfo.NumberDecimalSeparator;
            EdtLineFeed.Text = m_tOptions.m_sLineFeed;
            EdtCustBase.Text = m_tOptions.m_iCustBase.ToString();

            PnlColorEditFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
            PnlColorEdit.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
            PnlColorButtonFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
            PnlColorButton.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
            PnlColorControlFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
            PnlColorForm.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
            PnlColorPanel.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);

            ChkColorButtonsSystem.Checked = m_tOptions.m_bUseSystemButtonColors;
            // Button colours are stored as named custom colours; the keys must match those used in
            // StoreOptions.
            PnlColorBackground.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Background");
            PnlColorButtonsNormal.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Normal");
            PnlColorButtonsSpecial.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Special");
            PnlColorButtonsFunction.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Function");
            PnlColorButtonsCurrency.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Currency");

            BtnFont.Text = this.Font.Name;
            FodFont.Font = this.Font;
            BtnFontButtons.Text = m_tOptions.m_sButtonFontName;
            FodButtons.Font = m_tOptions.m_tButtonFont;

            // The index is cleared before the text is set, as in BtnCharsetReset, so the stored
            // name is shown even if it matches no list item.
            CbbCharset.SelectedIndex = -1;
            CbbCharset.Text = m_tOptions.m_sCharset;
        }
        #endregion
        #region Store Options

        /// <summary>
        /// Meant to run after the dialog closes with OK; a Cancel result simply skips it, leaving
        /// m_tOptions unchanged apart from the colour palette and the button font.
        /// </summary>
        public void StoreOptions()
        {
            // The separator must be exactly one character. For example "," is kept, while "" or
            // ",," becomes ClassOptions.CALCULATOR_SEPARATOR.
            if (EdtSeparator.Text == "" || EdtSeparator.Text.Length > 1) EdtSeparator.Text = ClassOptions.CALCULATOR_SEPARATOR;
            if (EdtCustBase.Text == "") EdtCustBase.Text = ClassOptions.CALCULATOR_CUSTBASE.ToString();

            m_tOptions.m_bStoreState = ChkStoreState.Checked;
            m_tOptions.m_bCutZeros = ChkCutZeros.Checked;
            m_tOptions.m_bRightAlignedBillsheet = ChkRightAlignedBillsheet.Checked;
            m_tOptions.m_tNumberInfo.NumberDecimalSeparator = EdtSeparator.Text;
            m_tOptions.m_sLineFeed = EdtLineFeed.Text;
            // A failed parse such as "x" leaves 0 in m_iCustBase. The range check then replaces 0,
            // and any value outside MIN..MAX, with CALCULATOR_CUSTBASE.
            Int32.TryParse(EdtCustBase.Text, out m_tOptions.m_iCustBase);
            if (m_tOptions.m_iCustBase < ClassOptions.CALCULATOR_CUSTBASE_MIN || m_tOptions.m_iCustBase > ClassOptions.CALCULATOR_CUSTBASE_MAX) m_tOptions.m_iCustBase = ClassOptions.CALCULATOR_CUSTBASE;

            // Saved from the swatch panels, not the working copy, so the panels are the single
            // source of the final colours.
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);

            m_tOptions.m_bUseSystemButtonColors = ChkColorButtonsSystem.Checked;
            m_tOptions.m_tFormColors.SetCustomColor("Background", PnlColorBackground.BackColor);
            m_tOptions.m_tFormColors.SetCustomColor("Normal", PnlColorButtonsNormal.BackColor);
            m_tOptions.m_tFormColors.SetCustomColor("Special", PnlColorButtonsSpecial.BackColor);
            m_tOptions.m_tFormColors.SetCustomColor("Function", PnlColorButtonsFunction.BackColor);
            m_tOptions.m_tFormColors.SetCustomColor("Currency", PnlColorButtonsCurrency.BackColor);

            m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
            // The font name and size are stored separately, alongside the Font object used for the
            // buttons.
            m_tOptions.m_sFontName = this.Font.Name;
            m_tOptions.m_fFontSize = this.Font.Size;
            m_tOptions.m_sButtonFontName = FodButtons.Font.Name;
            m_tOptions.m_fButtonFontSize = FodButtons.Font.Size;
            m_tOptions.m_tButtonFont = FodButtons.Font;

            // CheckCharset decides what is stored for the typed or selected charset name.
            m_tOptions.m_sCharset = m_tOptions.CheckCharset(CbbCharset.Text);
        }
        #endregion
        #region Set external Language

        /// <summary>
        /// Each text comes from ClassInit under a "FrmOptions.&lt;control&gt;" key, with the
        /// English fallback given here when no entry exists.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
            ChkStoreState.Text = m_tLanguage.EntryGetString("FrmOptions.ChkStoreState", "Store state");
            ChkCutZeros.Text = m_tLanguage.EntryGetString("FrmOptions.ChkCutZeros", "Cut leading zeros");
            ChkRightAlignedBillsheet.Text = m_tLanguage.EntryGetString("FrmOptions.ChkRightAlignedBillsheet", "Right aligned billsheet");
            LblSeparator.Text = m_tLanguage.EntryGetString("FrmOptions.LblSeparator", "Decimal separator");
            LblCustBase.Text = m_tLanguage.EntryGetString("FrmOptions.LblCustBase", "Radix for CUST");
            LblLineFeed.Text = m_tLanguage.EntryGetString("FrmOptions.LblLineFeed", "Linefeed for billsheet");
            LblDefineColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblDefineColors", "Define colors:");
            LblColorGeneral.Text = m_tLanguage.EntryGetString("FrmOptions.LblColorGeneral", "General");
            LblColorButtons.Text = m_tLanguage.EntryGetString("FrmOptions.LblColorButtons", "Buttons");
            ChkColorButtonsSystem.Text = m_tLanguage.EntryGetString("FrmOptions.ChkColorButtonsSystem", "System");
            LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
            LblFontButtons.Text = m_tLanguage.EntryGetString("FrmOptions.LblFontButtons", "Font for buttons");
            LblCharset.Text = m_tLanguage.EntryGetString("FrmOptions.LblCharset", "Charset");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");

            TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            // All the reset tooltips share the FrmOptions.BtnFontReset key, so one translated
            // entry labels every reset button.
            TolTip.SetToolTip(BtnSeparatorReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnCustBaseReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnLineFeedReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
            TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
            TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
            TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
            TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
            TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
            TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
            TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
            TolTip.SetToolTip(BtnFontButtonsReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnCharsetReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        }
        #endregion
        #region Dispose of Form

        /// <summary>
        /// Standard WinForms disposal: owned components such as the tooltip are released only when
        /// disposing explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Designer-generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnFontReset;
        private System.Windows.Forms.Button BtnFont;
        private System.Windows.Forms.Label LblFont;
        private System.Windows.Forms.FontDialog FodFont;
        private System.Windows.Forms.Button BtnCharsetReset;
        private System.Windows.Forms.ComboBox CbbCharset;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.Panel PnlColorBackground;
        private System.Windows.Forms.Label LblDefineColors;
        private System.Windows.Forms.Button BtnLineFeedReset;
        private System.Windows.Forms.TextBox EdtLineFeed;
        private System.Windows.Forms.Label LblLineFeed;
        private System.Windows.Forms.Button BtnCustBaseReset;
        private System.Windows.Forms.TextBox EdtCustBase;
        private System.Windows.Forms.Label LblCustBase;
        private System.Windows.Forms.Button BtnSeparatorReset;
        private System.Windows.Forms.TextBox EdtSeparator;
        private System.Windows.Forms.Label LblSeparator;
        private System.Windows.Forms.CheckBox ChkRightAlignedBillsheet;
        private System.Windows.Forms.CheckBox ChkCutZeros;
        private System.Windows.Forms.CheckBox ChkStoreState;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.Label LblColorGeneral;
        private System.Windows.Forms.Button BtnFontButtonsReset;
        private System.Windows.Forms.Button BtnFontButtons;
        private System.Windows.Forms.Label LblFontButtons;
        private System.Windows.Forms.FontDialog FodButtons;
        private System.Windows.Forms.Panel PnlColorButtonsCurrency;
        private System.Windows.Forms.Panel PnlColorButtonsFunction;
        private System.Windows.Forms.Panel PnlColorButtonsSpecial;
        private System.Windows.Forms.Panel PnlColorButtonsNormal;
        private System.Windows.Forms.CheckBox ChkColorButtonsSystem;
        private System.Windows.Forms.Label LblColorButtons;
        private System.Windows.Forms.ToolTip TolTip;
        private System.Windows.Forms.Panel PnlColorPanel;
        private System.Windows.Forms.Panel PnlColorForm;
        private System.Windows.Forms.Panel PnlColorControlFont;
        private System.Windows.Forms.Panel PnlColorButton;
        private System.Windows.Forms.Panel PnlColorButtonFont;
        private System.Windows.Forms.Button BtnColorsReset;
        private System.Windows.Forms.Panel PnlColorEdit;
        private System.Windows.Forms.Panel PnlColorEditFont;

        /// <summary>
        /// Designer layout. The seven general swatches are wired to PnlColorEditFont_Click and the
        /// five button swatches to PnlColorBackground_Click. BtnOK and BtnCancel close the dialog
        /// through their DialogResult values, with no Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new Panel();
            this.PnlColorPanel = new Panel();
            this.PnlColorForm = new Panel();
            this.PnlColorControlFont = new Panel();
            this.PnlColorButton = new Panel();
            this.PnlColorButtonFont = new Panel();
            this.BtnColorsReset = new Button();
            this.PnlColorEdit = new Panel();
            this.PnlColorEditFont = new Panel();
            this.PnlColorButtonsCurrency = new Panel();
            this.PnlColorButtonsFunction = new Panel();
            this.PnlColorButtonsSpecial = new Panel();
            this.PnlColorButtonsNormal = new Panel();
            this.ChkColorButtonsSystem = new CheckBox();
            this.LblColorButtons = new Label();
            this.BtnFontButtonsReset = new Button();
            this.BtnFontButtons = new Button();
            this.LblFontButtons = new Label();
            this.LblColorGeneral = new Label();
            this.PnlColorBackground = new Panel();
            this.LblDefineColors = new Label();
            this.BtnLineFeedReset = new Button();
            this.EdtLineFeed = new TextBox();
            this.LblLineFeed = new Label();
            this.BtnCustBaseReset = new Button();
            this.EdtCustBase = new TextBox();
            this.LblCustBase = new Label();
            this.BtnSeparatorReset = new Button();
            this.EdtSeparator = new TextBox();
            this.LblSeparator = new Label();
            this.ChkRightAlignedBillsheet = new CheckBox();
            this.ChkCutZeros = new CheckBox();
            this.ChkStoreState = new CheckBox();
            this.BtnCharsetReset = new Button();
            this.CbbCharset = new ComboBox();
            this.LblCharset = new Label();
            this.BtnFontReset = new Button();
            this.BtnFont = new Button();
            this.LblFont = new Label();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.FodFont = new FontDialog();
            this.CldColor = new ColorDialog();
            this.FodButtons = new FontDialog();
            this.TolTip = new ToolTip(this.components);
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.PnlColorPanel);
            this.PnlBackground.Controls.Add(this.PnlColorForm);
            this.PnlBackground.Controls.Add(this.PnlColorControlFont);
            this.PnlBackground.Controls.Add(this.PnlColorButton);
            this.PnlBackground.Controls.Add(this.PnlColorButtonFont);
            this.PnlBackground.Controls.Add(this.BtnColorsReset);
            this.PnlBackground.Controls.Add(this.PnlColorEdit);
            this.PnlBackground.Controls.Add(this.PnlColorEditFont);
            this.PnlBackground.Controls.Add(this.PnlColorButtonsCurrency);
            this.PnlBackground.Controls.Add(this.PnlColorButtonsFunction);
            this.PnlBackground.Controls.Add(this.PnlColorButtonsSpecial);
            this.PnlBackground.Controls.Add(this.PnlColorButtonsNormal);
            this.PnlBackground.Controls.Add(this.ChkColorButtonsSystem);
            this.PnlBackground.Controls.Add(this.LblColorButtons);
            this.PnlBackground.Controls.Add(this.BtnFontButtonsReset);
            this.PnlBackground.Controls.Add(this.BtnFontButtons);
            this.PnlBackground.Controls.Add(this.LblFontButtons);
            this.PnlBackground.Controls.Add(this.LblColorGeneral);
            this.PnlBackground.Controls.Add(this.PnlColorBackground);
            this.PnlBackground.Controls.Add(this.LblDefineColors);
            this.PnlBackground.Controls.Add(this.BtnLineFeedReset);
            this.PnlBackground.Controls.Add(this.EdtLineFeed);
            this.PnlBackground.Controls.Add(this.LblLineFeed);
            this.PnlBackground.Controls.Add(this.BtnCustBaseReset);
            this.PnlBackground.Controls.Add(this.EdtCustBase);
            this.PnlBackground.Controls.Add(this.LblCustBase);
            this.PnlBackground.Controls.Add(this.BtnSeparatorReset);
            this.PnlBackground.Controls.Add(this.EdtSeparator);
            this.PnlBackground.Controls.Add(this.LblSeparator);
            this.PnlBackground.Controls.Add(this.ChkRightAlignedBillsheet);
            this.PnlBackground.Controls.Add(this.ChkCutZeros);
            this.PnlBackground.Controls.Add(this.ChkStoreState);
            this.PnlBackground.Controls.Add(this.BtnCharsetReset);
            this.PnlBackground.Controls.Add(this.CbbCharset);
            this.PnlBackground.Controls.Add(this.LblCharset);
            this.PnlBackground.Controls.Add(this.BtnFontReset);
            this.PnlBackground.Controls.Add(this.BtnFont);
            this.PnlBackground.Controls.Add(this.LblFont);
            this.PnlBackground.Dock = DockStyle.Top;
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(587, 403);
            this.PnlBackground.TabIndex = 0;
            // 
            // PnlColorPanel
            // 
            this.PnlColorPanel.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorPanel.Cursor = Cursors.Hand;
            this.PnlColorPanel.Location = new Point(454, 228);
            this.PnlColorPanel.Name = "PnlColorPanel";
            this.PnlColorPanel.Size = new Size(38, 24);
            this.PnlColorPanel.TabIndex = 20;
            this.PnlColorPanel.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorForm
            // 
            this.PnlColorForm.BackColor = SystemColors.Control;
            this.PnlColorForm.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorForm.Cursor = Cursors.Hand;
            this.PnlColorForm.Location = new Point(410, 228);
            this.PnlColorForm.Name = "PnlColorForm";
            this.PnlColorForm.Size = new Size(38, 24);
            this.PnlColorForm.TabIndex = 19;
            this.PnlColorForm.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorControlFont
            // 
            this.PnlColorControlFont.BackColor = Color.Black;
            this.PnlColorControlFont.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorControlFont.Cursor = Cursors.Hand;
            this.PnlColorControlFont.Location = new Point(366, 228);
            this.PnlColorControlFont.Name = "PnlColorControlFont";
            this.PnlColorControlFont.Size = new Size(38, 24);
            this.PnlColorControlFont.TabIndex = 18;
            this.PnlColorControlFont.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButton
            // 
            this.PnlColorButton.BackColor = SystemColors.Control;
            this.PnlColorButton.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorButton.Cursor = Cursors.Hand;
            this.PnlColorButton.Location = new Point(321, 228);
            this.PnlColorButton.Name = "PnlColorButton";
            this.PnlColorButton.Size = new Size(38, 24);
            this.PnlColorButton.TabIndex = 17;
            this.PnlColorButton.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButtonFont
            // 
            this.PnlColorButtonFont.BackColor = Color.Black;
            this.PnlColorButtonFont.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorButtonFont.Cursor = Cursors.Hand;
            this.PnlColorButtonFont.Location = new Point(277, 228);
            this.PnlColorButtonFont.Name = "PnlColorButtonFont";
            this.PnlColorButtonFont.Size = new Size(38, 24);
            this.PnlColorButtonFont.TabIndex = 16;
            this.PnlColorButtonFont.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // BtnColorsReset
            // 
            this.BtnColorsReset.Location = new Point(498, 228);
            this.BtnColorsReset.Name = "BtnColorsReset";
            this.BtnColorsReset.Size = new Size(32, 26);
            this.BtnColorsReset.TabIndex = 21;
            this.BtnColorsReset.Text = "<";
            this.BtnColorsReset.UseVisualStyleBackColor = true;
            this.BtnColorsReset.Click += new EventHandler(this.BtnColorsReset_Click);
            // 
            // PnlColorEdit
            // 
            this.PnlColorEdit.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorEdit.Cursor = Cursors.Hand;
            this.PnlColorEdit.Location = new Point(233, 228);
            this.PnlColorEdit.Name = "PnlColorEdit";
            this.PnlColorEdit.Size = new Size(38, 24);
            this.PnlColorEdit.TabIndex = 15;
            this.PnlColorEdit.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorEditFont
            // 
            this.PnlColorEditFont.BackColor = Color.Black;
            this.PnlColorEditFont.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorEditFont.Cursor = Cursors.Hand;
            this.PnlColorEditFont.Location = new Point(189, 228);
            this.PnlColorEditFont.Name = "PnlColorEditFont";
            this.PnlColorEditFont.Size = new Size(38, 24);
            this.PnlColorEditFont.TabIndex = 14;
            this.PnlColorEditFont.Click += new EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButtonsCurrency
            // 
            this.PnlColorButtonsCurrency.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorButtonsCurrency.Cursor = Cursors.Hand;
            this.PnlColorButtonsCurrency.Location = new Point(366, 261);
            this.PnlColorButtonsCurrency.Name = "PnlColorButtonsCurrency";
            this.PnlColorButtonsCurrency.Size = new Size(38, 24);
            this.PnlColorButtonsCurrency.TabIndex = 27;
            this.PnlColorButtonsCurrency.Click += new EventHandler(this.PnlColorBackground_Click);
            // 
            // PnlColorButtonsFunction
            // 
            this.PnlColorButtonsFunction.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorButtonsFunction.Cursor = Cursors.Hand;
            this.PnlColorButtonsFunction.Location = new Point(321, 261);
            this.PnlColorButtonsFunction.Name = "PnlColorButtonsFunction";
            this.PnlColorButtonsFunction.Size = new Size(38, 24);
            this.PnlColorButtonsFunction.TabIndex = 26;
            this.PnlColorButtonsFunction.Click += new EventHandler(this.PnlColorBackground_Click);
            // 
            // PnlColorButtonsSpecial
            // 
            this.PnlColorButtonsSpecial.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorButtonsSpecial.Cursor = Cursors.Hand;
            this.PnlColorButtonsSpecial.Location = new Point(277, 261);
            this.PnlColorButtonsSpecial.Name = "PnlColorButtonsSpecial";
            this.PnlColorButtonsSpecial.Size = new Size(38, 24);
            this.PnlColorButtonsSpecial.TabIndex = 25;
            this.PnlColorButtonsSpecial.Click += new EventHandler(this.PnlColorBackground_Click);
            // 
            // PnlColorButtonsNormal
            // 
            this.PnlColorButtonsNormal.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorButtonsNormal.Cursor = Cursors.Hand;
            this.PnlColorButtonsNormal.Location = new Point(233, 261);
            this.PnlColorButtonsNormal.Name = "PnlColorButtonsNormal";
            this.PnlColorButtonsNormal.Size = new Size(38, 24);
            this.PnlColorButtonsNormal.TabIndex = 24;
            this.PnlColorButtonsNormal.Click += new EventHandler(this.PnlColorBackground_Click);
            // 
            // ChkColorButtonsSystem
            // 
            this.ChkColorButtonsSystem.AutoSize = true;
            this.ChkColorButtonsSystem.Location = new Point(410, 265);
            this.ChkColorButtonsSystem.Name = "ChkColorButtonsSystem";
            this.ChkColorButtonsSystem.Size = new Size(66, 19);
            this.ChkColorButtonsSystem.TabIndex = 29;
            this.ChkColorButtonsSystem.Text = "System";
            this.ChkColorButtonsSystem.UseVisualStyleBackColor = true;
            // 
            // LblColorButtons
            // 
            this.LblColorButtons.AutoSize = true;
            this.LblColorButtons.Location = new Point(21, 266);
            this.LblColorButtons.Name = "LblColorButtons";
            this.LblColorButtons.Size = new Size(48, 15);
            this.LblColorButtons.TabIndex = 22;
            this.LblColorButtons.Text = "Buttons";
            // 
            // BtnFontButtonsReset
            // 
            this.BtnFontButtonsReset.Location = new Point(410, 329);
            this.BtnFontButtonsReset.Name = "BtnFontButtonsReset";
            this.BtnFontButtonsReset.Size = new Size(32, 26);
            this.BtnFontButtonsReset.TabIndex = 35;
            this.BtnFontButtonsReset.Text = "<";
            this.BtnFontButtonsReset.UseVisualStyleBackColor = true;
            this.BtnFontButtonsReset.Click += new EventHandler(this.BtnFontButtonsReset_Click);
            // 
            // BtnFontButtons
            // 
            this.BtnFontButtons.Location = new Point(189, 329);
            this.BtnFontButtons.Name = "BtnFontButtons";
            this.BtnFontButtons.Size = new Size(215, 26);
            this.BtnFontButtons.TabIndex = 34;
            this.BtnFontButtons.Text = "Font";
            this.BtnFontButtons.UseVisualStyleBackColor = true;
            this.BtnFontButtons.Click += new EventHandler(this.BtnFontButtons_Click);
            // 
            // LblFontButtons
            // 
            this.LblFontButtons.AutoSize = true;
            this.LblFontButtons.Location = new Point(21, 334);
            this.LblFontButtons.Name = "LblFontButtons";
            this.LblFontButtons.Size = new Size(91, 15);
            this.LblFontButtons.TabIndex = 33;
            this.LblFontButtons.Text = "Font for buttons";
            // 
            // LblColorGeneral
            // 
            this.LblColorGeneral.AutoSize = true;
            this.LblColorGeneral.Location = new Point(21, 232);
            this.LblColorGeneral.Name = "LblColorGeneral";
            this.LblColorGeneral.Size = new Size(51, 15);
            this.LblColorGeneral.TabIndex = 13;
            this.LblColorGeneral.Text = "General";
            // 
            // PnlColorBackground
            // 
            this.PnlColorBackground.BorderStyle = BorderStyle.FixedSingle;
            this.PnlColorBackground.Cursor = Cursors.Hand;
            this.PnlColorBackground.Location = new Point(189, 261);
            this.PnlColorBackground.Name = "PnlColorBackground";
            this.PnlColorBackground.Size = new Size(38, 24);
            this.PnlColorBackground.TabIndex = 23;
            this.PnlColorBackground.Click += new EventHandler(this.PnlColorBackground_Click);
            // 
            // LblDefineColors
            // 
            this.LblDefineColors.AutoSize = true;
            this.LblDefineColors.Location = new Point(21, 196);
            this.LblDefineColors.Name = "LblDefineColors";
            this.LblDefineColors.Size = new Size(82, 15);
            this.LblDefineColors.TabIndex = 12;
            this.LblDefineColors.Text = "Define colors:";
            // 
            // BtnLineFeedReset
            // 
            this.BtnLineFeedReset.Location = new Point(537, 157);
            this.BtnLineFeedReset.Name = "BtnLineFeedReset";
            this.BtnLineFeedReset.Size = new Size(32, 26);
            this.BtnLineFeedReset.TabIndex = 11;
            this.BtnLineFeedReset.Text = "<";
            this.BtnLineFeedReset.UseVisualStyleBackColor = true;
            this.BtnLineFeedReset.Click += new EventHandler(this.BtnLineFeedReset_Click);
            // 
            // EdtLineFeed
            // 
            this.EdtLineFeed.Location = new Point(292, 158);
            this.EdtLineFeed.Name = "EdtLineFeed";
            this.EdtLineFeed.Size = new Size(239, 21);
            this.EdtLineFeed.TabIndex = 10;
            // 
            // LblLineFeed
            // 
            this.LblLineFeed.AutoSize = true;
            this.LblLineFeed.Location = new Point(21, 161);
            this.LblLineFeed.Name = "LblLineFeed";
            this.LblLineFeed.Size = new Size(124, 15);
            this.LblLineFeed.TabIndex = 9;
            this.LblLineFeed.Text = "Line feed for billsheet";
            // 
            // BtnCustBaseReset
            // 
            this.BtnCustBaseReset.Location = new Point(342, 128);
            this.BtnCustBaseReset.Name = "BtnCustBaseReset";
            this.BtnCustBaseReset.Size = new Size(32, 26);
            this.BtnCustBaseReset.TabIndex = 8;
            this.BtnCustBaseReset.Text = "<";
            this.BtnCustBaseReset.UseVisualStyleBackColor = true;
            this.BtnCustBaseReset.Click += new EventHandler(this.BtnCustBaseReset_Click);
            // 
            // EdtCustBase
            // 
            this.EdtCustBase.Location = new Point(292, 128);
            this.EdtCustBase.Name = "EdtCustBase";
            this.EdtCustBase.Size = new Size(44, 21);
            this.EdtCustBase.TabIndex = 7;
            // 
            // LblCustBase
            // 
            this.LblCustBase.AutoSize = true;
            this.LblCustBase.Location = new Point(21, 131);
            this.LblCustBase.Name = "LblCustBase";
            this.LblCustBase.Size = new Size(91, 15);
            this.LblCustBase.TabIndex = 6;
            this.LblCustBase.Text = "Radix for CUST";
            // 
            // BtnSeparatorReset
            // 
            this.BtnSeparatorReset.Location = new Point(342, 97);
            this.BtnSeparatorReset.Name = "BtnSeparatorReset";
            this.BtnSeparatorReset.Size = new Size(32, 26);
            this.BtnSeparatorReset.TabIndex = 5;
            this.BtnSeparatorReset.Text = "<";
            this.BtnSeparatorReset.UseVisualStyleBackColor = true;
            this.BtnSeparatorReset.Click += new EventHandler(this.BtnSeparatorReset_Click);
            // 
            // EdtSeparator
            // 
            this.EdtSeparator.Location = new Point(292, 97);
            this.EdtSeparator.Name = "EdtSeparator";
            this.EdtSeparator.Size = new Size(44, 21);
            this.EdtSeparator.TabIndex = 4;
            // 
            // LblSeparator
            // 
            this.LblSeparator.AutoSize = true;
            this.LblSeparator.Location = new Point(21, 100);
            this.LblSeparator.Name = "LblSeparator";
            this.LblSeparator.Size = new Size(108, 15);
            this.LblSeparator.TabIndex = 3;
            this.LblSeparator.Text = "Decimal separator";
            // 
            // ChkRightAlignedBillsheet
            // 
            this.ChkRightAlignedBillsheet.AutoSize = true;
            this.ChkRightAlignedBillsheet.Location = new Point(24, 68);
            this.ChkRightAlignedBillsheet.Name = "ChkRightAlignedBillsheet";
            this.ChkRightAlignedBillsheet.Size = new Size(148, 19);
            this.ChkRightAlignedBillsheet.TabIndex = 2;
            this.ChkRightAlignedBillsheet.Text = "Right aligned billsheet";
            this.ChkRightAlignedBillsheet.UseVisualStyleBackColor = true;
            // 
            // ChkCutZeros
            // 
            this.ChkCutZeros.AutoSize = true;
            this.ChkCutZeros.Location = new Point(24, 39);
            this.ChkCutZeros.Name = "ChkCutZeros";
            this.ChkCutZeros.Size = new Size(121, 19);
            this.ChkCutZeros.TabIndex = 1;
            this.ChkCutZeros.Text = "Cut leading zeros";
            this.ChkCutZeros.UseVisualStyleBackColor = true;
            // 
            // ChkStoreState
            // 
            this.ChkStoreState.AutoSize = true;
            this.ChkStoreState.Location = new Point(24, 12);
            this.ChkStoreState.Name = "ChkStoreState";
            this.ChkStoreState.Size = new Size(84, 19);
            this.ChkStoreState.TabIndex = 0;
            this.ChkStoreState.Text = "Store state";
            this.ChkStoreState.UseVisualStyleBackColor = true;
            // 
            // BtnCharsetReset
            // 
            this.BtnCharsetReset.Location = new Point(410, 363);
            this.BtnCharsetReset.Name = "BtnCharsetReset";
            this.BtnCharsetReset.Size = new Size(32, 26);
            this.BtnCharsetReset.TabIndex = 38;
            this.BtnCharsetReset.Text = "<";
            this.BtnCharsetReset.UseVisualStyleBackColor = true;
            this.BtnCharsetReset.Click += new EventHandler(this.BtnCharsetReset_Click);
            // 
            // CbbCharset
            // 
            this.CbbCharset.FormattingEnabled = true;
            this.CbbCharset.Location = new Point(189, 363);
            this.CbbCharset.Name = "CbbCharset";
            this.CbbCharset.Size = new Size(215, 23);
            this.CbbCharset.TabIndex = 37;
            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new Point(21, 366);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.Size = new Size(49, 15);
            this.LblCharset.TabIndex = 36;
            this.LblCharset.Text = "Charset";
            // 
            // BtnFontReset
            // 
            this.BtnFontReset.Location = new Point(410, 295);
            this.BtnFontReset.Name = "BtnFontReset";
            this.BtnFontReset.Size = new Size(32, 25);
            this.BtnFontReset.TabIndex = 32;
            this.BtnFontReset.Text = "<";
            this.BtnFontReset.UseVisualStyleBackColor = true;
            this.BtnFontReset.Click += new EventHandler(this.BtnFontReset_Click);
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new Point(189, 295);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new Size(215, 26);
            this.BtnFont.TabIndex = 31;
            this.BtnFont.Text = "Font";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new EventHandler(this.BtnFont_Click);
            // 
            // LblFont
            // 
            this.LblFont.AutoSize = true;
            this.LblFont.Location = new Point(21, 300);
            this.LblFont.Name = "LblFont";
            this.LblFont.Size = new Size(31, 15);
            this.LblFont.TabIndex = 30;
            this.LblFont.Text = "Font";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(176, 413);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(301, 413);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(110, 26);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(587, 446);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
