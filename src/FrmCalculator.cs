/*
 * Runs the main calculator window. Keys and buttons edit the text of MdtInput, and m_dDisplay
 * holds its numeric value in decimal. DigitSystemToNumber reads the text into m_dDisplay for the
 * active DEC, BIN, HEX or custom-base system, and NumberToDigitSystem writes it back, so
 * one-operand functions do their math between FunctionBegin and FunctionEnd. DoOperation stores a
 * two-operand operation in m_iOperation and m_dPreValue, and BtnEquals_Click completes it; each
 * step is logged to the bill sheet together with the note collected in m_sMessageString. Settings,
 * layout and an optional saved state come from m_tOptions, which DialogInit loads and FormClosing
 * saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Calculator
{

  /// <summary>
  /// A simple calculator with additional useful functions and specialized features
  /// </summary>
  public partial class FrmCalculator : Form
  {

    /// <summary>
    /// Shared settings object. It is passed by ref to the options and language dialogs, loaded from
    /// the INI in DialogInit and saved when the form closes.
    /// </summary>
    private ClassOptions       m_tOptions;
    /// <summary>
    /// Holds the loaded language entries; SetLanguage reloads it from a file and reads every
    /// caption and message from it.
    /// </summary>
    private ClassInit          m_tLanguage;
    /// <summary>
    /// Created in DialogInit after the INI is loaded. Both LoadBaseCurrencyFile and
    /// LoadTargetCurrencyFile reload it from the current file, and the currency pop-ups ask it for
    /// the factor.
    /// </summary>
    private ClassCurrency      m_tCurrency;
    /// <summary>
    /// Six rows of six buttons in screen order. ResizeButtons indexes it as [row][col] up to
    /// CALCULATOR_BUTTONS_ROWS and CALCULATOR_BUTTONS_COLUMNS, so the lists must be at least that
    /// large. It stays null until the constructor builds it, and ResizeButtons returns early while
    /// it is null.
    /// </summary>
    private List<List<Button>> m_lltButtons;
    /// <summary>
    /// Localized messages and caption parts, filled by SetLanguage. They are shown in the display
    /// on errors or joined into bill sheet notes.
    /// </summary>
    private string             m_sMError;
    private string             m_sMDivisionByZero;
    private string             m_sMInvalidInput;
    private string             m_sMUndefined;
    private string             m_sMResultIsTooBig;
    private string             m_sMFactorIsZero;
    private string             m_sMMemoryContent;
    private string             m_sMFunction;
    private string             m_sMFunctionOf;
    private string             m_sMTo;
    private string             m_sMCUST;
    /// <summary>
    /// True while the window is maximized. FrmCalculator_Resize uses it to relayout when leaving
    /// that state, and FormClosing passes it on with the window position.
    /// </summary>
    private bool               m_bWasMaximized;
    /// <summary>
    /// Written by GetCurrencyFactor through ref whenever a currency is picked. When true, the two
    /// currency buttons swap multiplying and dividing by the factor.
    /// </summary>
    private bool               m_bReverseCurrencyCalculation;

    /// <summary>
    /// A text for the bill sheet input buffer
    /// </summary>
    public string m_sMessageString;

    /// <summary>
    /// Number value of displayed number
    /// </summary>
    private double m_dDisplay;

    /// <summary>
    /// A memory for the pre-calculations
    /// </summary>
    private double m_dPreValue;

    /// <summary>
    /// The memory
    /// </summary>
    private double m_dMemory;

    /// <summary>
    /// Flags
    /// </summary>
    private bool m_bIsZero;
    /// <summary>
    /// Set after a result, a function or an operator. While it is set, the next digit replaces the
    /// display instead of extending it.
    /// </summary>
    private bool m_bInputSet;
    /// <summary>
    /// True while the shown decimal text already holds a separator; BtnComma_Click then adds none.
    /// </summary>
    private bool m_bCommaSet;
    /// <summary>
    /// True while the display shows a message instead of a number. Digits, functions and operators
    /// then treat the display as zero.
    /// </summary>
    private bool m_bError;

    /// <summary>
    /// Pre-calculation operation
    /// </summary>
    private int m_iOperation;


    /// <summary>
    /// Constructor
    /// </summary>
    public FrmCalculator()
    {
      // Must run first, because the button grid and DialogInit use the controls it creates.
      InitializeComponent();
      m_tOptions = new ClassOptions();
      // Created with the internal charset before the INI is read. DialogInit sets the charset
      // again once the options are loaded.
      m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);

      m_lltButtons = new List<List<Button>>
      { new List<Button> { BtnFak,     BtnLog,   BtnLn,      BtnOneDX, BtnPi,    BtnXY       },
        new List<Button> { BtnEX,      BtnSin,   BtnCos,     BtnTan,   BtnXSquare, BtnSquare   },
        new List<Button> { BtnMC,      BtnSeven, BtnEight,   BtnNine,  BtnCE,    BtnAC       },
        new List<Button> { BtnMR,      BtnFour,  BtnFive,    BtnSix,   BtnMultiply, BtnDivide  },
        new List<Button> { BtnMS,      BtnOne,   BtnTwo,     BtnThree, BtnPlus,  BtnMinus      },
        new List<Button> { BtnMPlus,   BtnZero,  BtnComma,   BtnPercent, BtnNegative, BtnEquals }

      };
      // Runs after the grid exists, because DialogInit ends with ResizeButtons.
      DialogInit();
    }


    /// <summary>
    /// Initialize the dialog
    /// </summary>
    private void DialogInit()
    {
      m_tOptions.m_sFileName = "";
      m_bWasMaximized = false;
      m_bReverseCurrencyCalculation = false;

      // The home folders must be known first, because the license, read-me and language paths are
      // built on m_sHomeBase.
      m_tOptions.InitHomeFolders(true);
      m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase + ClassOptions.CALCULATOR_LICENSE_FILE;
      m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase + ClassOptions.CALCULATOR_README_FILE;

      // Help menu entries for files that are missing are hidden at startup.
      if (!File.Exists(m_tOptions.m_sLicenseFile))
      {
        MenLicense.Visible = false;
      }

      if (!File.Exists(m_tOptions.m_sReadMeFile))
      {
        MenReadMe.Visible = false;
      }

      // The INI lives in the application folder; every option read below comes from this load.
      m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.CALCULATOR_FILE;
      m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);

      // The INI values may change the charset, so the language reader is switched before any
      // language file is read.
      m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);
      // The currency reader is built only now, with m_sCharset from the loaded options.
      m_tCurrency = new ClassCurrency(m_tOptions.m_sCharset);

      // Loads the language list and all texts. This also sets m_sMCUST, which ApplyOptions below
      // needs for the custom-system caption.
      SetLanguageMenu(m_tOptions.m_sLanguageName);

      // Window position and size come from the saved options.
      m_tOptions.m_tWindowPos.SetToForm(this);

      // Set the fonts
      m_tOptions.m_tButtonFont = SystemFonts.IconTitleFont;
      // There are three font cases. With the built-in font, the designer font stays and m_tFont is
      // left alone. Without font settings, the system icon title font is used. Otherwise the
      // configured names and sizes are used, each falling back to that system font. The button
      // font stays the system font unless font settings are used.
      if (!m_tOptions.m_bUseBuildInFont)
      {
        if (!m_tOptions.m_bUseFontSettings)
        {
          this.Font = SystemFonts.IconTitleFont;
        }
        else
        {
          this.Font = m_tOptions.CreateFont
          (m_tOptions.m_sFontName, m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);

          m_tOptions.m_tButtonFont = m_tOptions.CreateFont
          (m_tOptions.m_sButtonFontName, m_tOptions.m_fButtonFontSize, SystemFonts.IconTitleFont);
        }

        // m_tFont mirrors the chosen form font; it is not updated when the built-in font is used.
        m_tOptions.m_tFont = this.Font;
      }

      // Mono gives text boxes a built-in menu that hides their pop-up menus
      EdtBillSheet.ContextMenu = null;
      MdtInput.ContextMenu = null;

      // Set the menus fonts
      MenMain.Font = SystemFonts.MenuFont;
      // All pop-up menus share the main menu's system font.
      PopInput.Font = MenMain.Font;
      PopBillsheet.Font = MenMain.Font;
      PopBaseCurrency.Font = MenMain.Font;
      PopTargetCurrency.Font = MenMain.Font;

      // The height is restored before the sheet is made visible, so it appears at its saved size.
      EdtBillSheet.Height = m_tOptions.m_iBillSheetHeight;

      // The designer leaves these menu items unchecked and their parts hidden, so one call to each
      // toggle handler shows the part. A null sender also skips ResizeButtons, which runs once
      // near the end of this method.
      if (m_tOptions.m_bShowBillSheet)
      {
        MenShowBillSheet_Click(null, null);
      }

      if (m_tOptions.m_bShowCurrency)
      {
        MenShowCurrency_Click(null, null);
      }

      if (m_tOptions.m_bShowFactor)
      {
        MenShowFactor_Click(null, null);
      }

      if (m_tOptions.m_bAlwaysOnTop)
      {
        MenAlwaysOnTop_Click(null, null);
      }

      // Currency files are prepared only while the currency row is shown. An empty folder is
      // filled with defaults, and rates are refreshed when both ECB options are on.
      if (m_tOptions.m_bShowCurrency)
      {
        // Check and load updated values for currency data files
        if (m_tOptions.m_tCurrencyDefaults.CurrencyFolderIsEmpty(m_tOptions.m_sCurrencyPath))
        {
          m_tOptions.m_tCurrencyDefaults.CreateAllCurrencies(m_tOptions.m_sCurrencyPath, m_tOptions.m_bECBUse);
        }

        if (m_tOptions.m_bECBUse && m_tOptions.m_bECBRefresh)
        {
          m_tOptions.m_tCurrencyDefaults.RefreshCurrency_ECB_Euro(m_tOptions.m_sCurrencyPath);
        }
      }

      // ApplyOptions loads the currency files and button colors. ResizeButtons then lays out the
      // grid with every visible part already in place.
      ApplyOptions();
      ResizeButtons();

      // The calculator starts with no pending operation, empty memory and the zero flag off. The
      // display keeps the designer's empty text until the first input.
      m_bIsZero      = false;
      m_bInputSet    = false;
      m_bError       = false;
      m_bCommaSet    = false;
      m_sMessageString = "";
      m_dDisplay     = 0;
      m_dPreValue    = 0;
      m_dMemory      = 0;
      m_iOperation   = ClassOptions.CALCULATOR_OPERATION_NONE;

      // Checking a radio button runs its CheckedChanged handler. m_iDigitSystem already holds the
      // saved system, so the handler finds nothing to convert and only sets up the digit buttons.
      // DEC needs no call, because the designer checks it.
      if (m_tOptions.m_iDigitSystem != ClassOptions.CALCULATOR_SYSTEM_DEC)
      {
        if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
        {
          RdbBIN.Checked = true;
        }

        if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
        {
          RdbHEX.Checked = true;
        }

        if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
        {
          RdbCUST.Checked = true;
        }
      }
    }


    /// <summary>
    /// Event for demo when main dialog is shown
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmCalculator_Shown(object sender, EventArgs e)
    {
      // Restoring happens once the form is shown, when the digit system and the currency state are
      // already in place.
      if (m_tOptions.m_bStoreState)
      {
        // The saved input is a decimal string written by FormClosing.
        m_dDisplay = m_tOptions.StringToDouble(m_tOptions.m_sStateInput);
        // A zero value goes through SetDisplayZero, so the zero flag is set together with the
        // text.
        if (m_dDisplay == 0)
        {
          SetDisplayZero();
        }
        else
        {
          // A restored decimal value may already contain a separator. NumberToDigitSystem sets the
          // flag that stops a second one from being added.
          NumberToDigitSystem();
        }

        // The saved sheet is appended and the caret moved to its end, so the latest lines are in
        // view.
        EdtBillSheet.AppendText(m_tOptions.m_sStateBillsheet);
        EdtBillSheet.SelectionStart = EdtBillSheet.Text.Length;
        EdtBillSheet.SelectionLength = 0;
        EdtBillSheet.ScrollToCaret();
        // Memory is restored the same way as the input value.
        m_dMemory = m_tOptions.StringToDouble(m_tOptions.m_sStateMemory);
      }
    }


    /// <summary>
    /// Change colors everywhere
    /// </summary>
    private void ApplyOptions()
    {
      // Alignment follows the option each time the options are applied.
      if (m_tOptions.m_bRightAlignedBillsheet)
      {
        EdtBillSheet.TextAlign = HorizontalAlignment.Right;
      }
      else
      {
        EdtBillSheet.TextAlign = HorizontalAlignment.Left;
      }

      // PnlMain and its controls are registered as excluded before the form-wide color pass; the
      // panel and its buttons get their colors below.
      m_tOptions.m_tFormColors.AddExcludedControlWithSubcontrols(PnlMain);
      m_tOptions.m_tFormColors.AssignColorsToForm(this);

      // The input box takes the edit colors and, like the bill sheet and the panel, the button
      // font.
      MdtInput.ForeColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
      MdtInput.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
      MdtInput.Font = m_tOptions.m_tButtonFont;
      EdtBillSheet.Font = m_tOptions.m_tButtonFont;

      PnlMain.BackColor = m_tOptions.m_tFormColors.GetCustomColor("Background");
      PnlMain.Font = m_tOptions.m_tButtonFont;

      // Both currency buttons are refilled from the current file, keeping their stored menu
      // positions (false). The Currency menu is then rebuilt from the folder.
      LoadBaseCurrencyFile(m_tOptions.m_sCurrencyFile, false);
      LoadTargetCurrencyFile(m_tOptions.m_sCurrencyFile, false);
      LoadCurrencies(m_tOptions.m_sCurrencyPath);

      // The control font color is passed to SetButtonColors as the first color for every button.
      Color colBackground = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
      Color colButton;

      // Only Button controls inside PnlMain are colored here; the input box is skipped.
      foreach (Control tControl in PnlMain.Controls)
      {
        if (tControl is Button tButton)
        {
          // Tag holds the button kind as a number. A Button in PnlMain without a numeric Tag would
          // make this line throw.
          int iButtonColor = Convert.ToInt32(tButton.Tag.ToString());

          // In the designer, Tag 1 marks CE and AC, 2 the arithmetic buttons and x^y, 3 the two
          // currency buttons, and 0 all the rest.
          if (iButtonColor == 1)
          {
            colButton = m_tOptions.m_tFormColors.GetCustomColor("Special");
          }
          else if (iButtonColor == 2)
          {
            colButton = m_tOptions.m_tFormColors.GetCustomColor("Function");
          }
          else if (iButtonColor == 3)
          {
            colButton = m_tOptions.m_tFormColors.GetCustomColor("Currency");
          }
          else
          {
            colButton = m_tOptions.m_tFormColors.GetCustomColor("Normal");
          }

          // With system button colors on, the system style is kept; otherwise the kind color is
          // painted as the background.
          if (m_tOptions.m_bUseSystemButtonColors)
          {
            m_tOptions.m_tFormColors.SetButtonColors(tButton, colBackground, colButton, ClassFormColors.ButtonMode.SystemStyle);
          }
          else
          {
            m_tOptions.m_tFormColors.SetButtonColors(tButton, colBackground, colButton, ClassFormColors.ButtonMode.NoStyleBackgroundColor);
          }
        }
      }

      // The custom base can change in the options, so the caption is rebuilt from m_sMCUST, which
      // SetLanguage sets.
      RdbCUST.Text = m_sMCUST + " [" + m_tOptions.m_iCustBase.ToString() + "]";
      // While the custom system is active its handler runs again, so the enabled digit buttons
      // match the new base.
      if (RdbCUST.Checked)
      {
        RdbCUST_CheckedChanged(null, null);
      }
    }


    /// <summary>
    /// Event for demo when main dialog is closing
    /// - prepare all for data saving
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmCalculator_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Save main dialog position
      m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);

      // The bill sheet height is saved whether or not the state is stored.
      m_tOptions.m_iBillSheetHeight = EdtBillSheet.Height;

      if (m_tOptions.m_bStoreState)
      {
        // The display value is saved as a decimal number, whatever system shows it.
        DigitSystemToNumber();
        m_tOptions.m_sStateInput = m_tOptions.DoubleToString(m_dDisplay);
        m_tOptions.m_sStateBillsheet = EdtBillSheet.Text;
        m_tOptions.m_sStateMemory = m_tOptions.DoubleToString(m_dMemory);
      }

      // Save all options to INI file
      m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
    }


    /// <summary>
    /// Event when main dialog is resized
    /// - recalculate buttons size
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmCalculator_Resize(object sender, EventArgs e)
    {
      // Maximizing and restoring are not drag resizes, so these two changes are caught here. The
      // flag keeps other resize steps from relaying out each time, and minimizing leaves the flag
      // as it is.
      if (WindowState == FormWindowState.Maximized)
      {
        m_bWasMaximized = true;
        ResizeButtons();
      }
      else if ((WindowState != FormWindowState.Minimized) && m_bWasMaximized)
      {
        // Returning from maximized to normal relayouts once and clears the flag.
        m_bWasMaximized = false;
        ResizeButtons();
      }

    }


    /// <summary>
    /// Resize buttons after main dialog is resized
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmCalculator_ResizeEnd(object sender, EventArgs e)
    {
      // Also wired to the splitter's Move event, so dragging the splitter above the button panel
      // lays the buttons out again.
      ResizeButtons();
    }



    /// <summary>
    /// Menu item quit
    /// - closes demo dialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenExit_Click(object sender, EventArgs e)
    {
      // Closing runs FrmCalculator_FormClosing, which saves the options.
      this.Close();
    }


    /// <summary>
    /// Menu item toggle bill sheet
    /// - toggle visibility of the bill sheet
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenShowBillSheet_Click(object sender, EventArgs e)
    {
      // The menu check decides the state: the option and the sheet's visibility both follow it.
      MenShowBillSheet.Checked = !MenShowBillSheet.Checked;
      m_tOptions.m_bShowBillSheet = MenShowBillSheet.Checked;
      EdtBillSheet.Visible = MenShowBillSheet.Checked;

      // A null sender means a call from DialogInit, which does its own single layout pass.
      if (sender != null)
      {
        ResizeButtons();
      }
    }


    /// <summary>
    /// Menu item show currency toggle
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenShowCurrency_Click(object sender, EventArgs e)
    {
      MenShowCurrency.Checked = !MenShowCurrency.Checked;
      m_tOptions.m_bShowCurrency = MenShowCurrency.Checked;
      BtnBaseCurrency.Visible = MenShowCurrency.Checked;
      BtnTargetCurrency.Visible = MenShowCurrency.Checked;
      // The Currency entry in the main menu bar is shown only together with the currency buttons.
      MenCurrency.Visible = MenShowCurrency.Checked;

      // Hiding the currencies also hides the factor panel, through its own toggle, if it is shown.
      if (!m_tOptions.m_bShowCurrency && m_tOptions.m_bShowFactor)
      {
        MenShowFactor_Click(sender, e);
      }

      if (sender != null)
      {
        ResizeButtons();
      }
    }


    /// <summary>
    /// Menu item toggle factor field
    /// - toggle visibility of the factor field
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenShowFactor_Click(object sender, EventArgs e)
    {
      MenShowFactor.Checked = !MenShowFactor.Checked;
      m_tOptions.m_bShowFactor = MenShowFactor.Checked;
      PnlFactor.Visible = MenShowFactor.Checked;

      if (sender != null)
      {
        ResizeButtons();
      }
    }


    /// <summary>
    /// Menu item toggle always on top
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenAlwaysOnTop_Click(object sender, EventArgs e)
    {
      // TopMost follows the menu check, and the dialog handlers restore it from the option when
      // they close.
      MenAlwaysOnTop.Checked = !MenAlwaysOnTop.Checked;
      m_tOptions.m_bAlwaysOnTop = MenAlwaysOnTop.Checked;
      this.TopMost = MenAlwaysOnTop.Checked;

    }


    /// <summary>
    /// Menu item bill sheet editor
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenBillSheetEditor_Click(object sender, EventArgs e)
    {
      // The editor gets a copy of the bill sheet text. TopMost is switched off while the modal
      // dialog is open and set back from the option afterwards.
      FrmEditor tFrmEditor = new FrmEditor(this.Font, m_tLanguage, m_tOptions);
      this.TopMost = false;

      tFrmEditor.SetText(EdtBillSheet.Text);
      m_tOptions.m_tEditorPos.SetToForm(tFrmEditor);
      tFrmEditor.ShowDialog();
      // The returned text replaces the sheet however the dialog was closed, and the caret moves to
      // its end.
      EdtBillSheet.Text = tFrmEditor.GetText();
      EdtBillSheet.SelectionStart = EdtBillSheet.Text.Length;
      EdtBillSheet.ScrollToCaret();
      // The editor's position is saved before the editor is disposed.
      m_tOptions.m_tEditorPos.GetFromForm(tFrmEditor, false);
      tFrmEditor.Dispose();

      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Event for currency editor menu click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenCurrencyEditor_Click(object sender, EventArgs e)
    {
      // Changes from the currency editor apply only when it closes with OK.
      FrmCurrency tFrmCurrencyEditor = new FrmCurrency(this.Font, m_tLanguage, m_tOptions);

      this.TopMost = false;
      m_tOptions.m_tCurrencyPos.SetToForm(tFrmCurrencyEditor);
      if (tFrmCurrencyEditor.ShowDialog() == DialogResult.OK)
      {
        // The chosen file becomes current, and it is saved first if it was edited.
        m_tOptions.m_sCurrencyFile = tFrmCurrencyEditor.GetCurrencyFileName();
        if (tFrmCurrencyEditor.IsModified())
        {
          tFrmCurrencyEditor.SaveCurrencyFile(m_tOptions.m_sCurrencyFile);
        }

        // The menu is rebuilt first, so its check mark follows the new file name. Both currency
        // buttons then reset to their defaults: the base currency on the base side and the first
        // other currency on the target side.
        LoadCurrencies(m_tOptions.m_sCurrencyPath);
        LoadBaseCurrencyFile(m_tOptions.m_sCurrencyFile, true);
        LoadTargetCurrencyFile(m_tOptions.m_sCurrencyFile, true);
        CheckCurrencyButtonsEnable();
      }
      m_tOptions.m_tCurrencyPos.GetFromForm(tFrmCurrencyEditor, false);
      tFrmCurrencyEditor.Dispose();

      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Menu item options
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenOptions_Click(object sender, EventArgs e)
    {
      // m_tOptions is passed by ref, and StoreOptions writes the dialog's choices back into it.
      FrmOptions tFrmOptions = new FrmOptions(this.Font, m_tLanguage, ref m_tOptions);
      // Captured before ApplyOptions gives MdtInput the new button font. The two fonts are
      // compared below to decide whether a relayout is needed.
      Font tOldFont = MdtInput.Font;

      this.TopMost = false;
      if (tFrmOptions.ShowDialog() == DialogResult.OK)
      {
        tFrmOptions.StoreOptions();
        // The form font comes from the dialog. ApplyOptions then recolors, reloads the currencies
        // and refreshes the custom-base caption.
        this.Font = tFrmOptions.Font;
        ApplyOptions();

        if (tOldFont != m_tOptions.m_tButtonFont)
        {
          ResizeButtons();
        }
      }
      tFrmOptions.Dispose();

      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Menu item language selection
    /// - opens dialog for language selection
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenLanguage_Click(object sender, EventArgs e)
    {
      // The dialog works on m_tOptions by ref. On OK the chosen file is stored and every text is
      // reloaded from it.
      FrmLanguage tFrmLanguage = new FrmLanguage(this.Font, ref m_tOptions);

      this.TopMost = false;

      if (tFrmLanguage.ShowDialog() == DialogResult.OK)
      {
        m_tOptions.m_sLanguageFile = tFrmLanguage.m_sCurrentLanguageFile;
        SetLanguage(m_tOptions.m_sLanguageFile);
      }
      tFrmLanguage.Dispose();

      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Menu item selection for currency menu
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenCurrency_Click(object sender, EventArgs e)
    {
      // Items of the Currency menu carry the full file path in Tag, set by LoadCurrencies.
      ToolStripMenuItem tMenuItem = (ToolStripMenuItem)sender;
      ToolStripMenuItem tSubItem;
      string sCurrencyFile = "";

      if (tMenuItem != null)
      {
        sCurrencyFile = (string)tMenuItem.Tag;
        // Both buttons are refilled with their default entries. Each load also makes this file
        // current in m_tOptions.m_sCurrencyFile.
        LoadBaseCurrencyFile(sCurrencyFile, true);
        LoadTargetCurrencyFile(sCurrencyFile, true);

        // Because the file was just made current, this loop checks exactly the items whose path
        // equals the clicked one.
        for (int iPos = 0; iPos < MenCurrency.DropDownItems.Count; iPos++)
        {
          tSubItem = (ToolStripMenuItem)MenCurrency.DropDownItems[iPos];
          sCurrencyFile = (string)tSubItem.Tag;
          tSubItem.Checked = false;

          if (sCurrencyFile == m_tOptions.m_sCurrencyFile)
          {
            tSubItem.Checked = true;
          }
        }

        // The currency buttons are enabled or disabled for the new contents.
        CheckCurrencyButtonsEnable();
      }
    }


    /// <summary>
    /// Menu item selection for help, it opens the help dialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenUsage_Click(object sender, EventArgs e)
    {
      // Shown modally with TopMost off, then disposed, and TopMost is restored from the option.
      FrmHelp tFrmHelp = new FrmHelp(this.Font, m_tLanguage, m_tOptions);

      this.TopMost = false;
      tFrmHelp.ShowDialog();
      tFrmHelp.Dispose();
      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Menu item license file
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenLicense_Click(object sender, EventArgs e)
    {
      // Hands the file path to StartProcess; the menu item is hidden at startup if the file is
      // missing.
      m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
    }


    /// <summary>
    /// Menu item Read Me file
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenReadMe_Click(object sender, EventArgs e)
    {
      m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
    }


    /// <summary>
    /// Menu item Check for update
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenCheckUpdate_Click(object sender, EventArgs e)
    {
      // The check address is joined from two constants and opened through StartProcess.
      string sURL = ClassOptions.CALCULATOR_VERSION_CHECK_WEBLINK + ClassOptions.CALCULATOR_VERSION_CHECK;
      m_tOptions.StartProcess(sURL);
    }


    /// <summary>
    /// Menu item selection for info, it opens the info dialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MenInfo_Click(object sender, EventArgs e)
    {
      FrmInfo tFrmInfo = new FrmInfo(this.Font, m_tLanguage, m_tOptions);

      this.TopMost = false;
      tFrmInfo.ShowDialog();
      tFrmInfo.Dispose();
      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Event fired for selection of base currency
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopBaseCurrency_Click(object sender, EventArgs e)
    {
      // Only clicks on items go on; a call with the strip itself as sender does nothing.
      if (sender == PopBaseCurrency)
      {
        return;
      }

      ToolStripMenuItem tMenuItem = (ToolStripMenuItem)sender;
      ToolStripMenuItem tSubItem;

      // Items act like radio choices and are matched by text. The index is stored so
      // LoadBaseCurrencyFile can select the same entry next time; position 0 is the base currency
      // itself.
      for (int iPos = 0; iPos < PopBaseCurrency.Items.Count; iPos++)
      {
        tSubItem = (ToolStripMenuItem)PopBaseCurrency.Items[iPos];
        tSubItem.Checked = false;
        if (tSubItem.Text == tMenuItem.Text)
        {
          tSubItem.Checked = true;
          m_tOptions.m_iBaseCurrencyMenuPos = iPos;
        }
      }

      // The button shows the chosen currency, and the factor is recomputed from both button texts,
      // with the reverse flag returned through ref. The currency buttons later parse LblFactor
      // back into a number.
      BtnBaseCurrency.Text = tMenuItem.Text;
      double dFactor = m_tCurrency.GetCurrencyFactor(BtnBaseCurrency.Text, BtnTargetCurrency.Text, ref m_bReverseCurrencyCalculation);
      LblFactor.Text = m_tOptions.DoubleToString(dFactor);
    }


    /// <summary>
    /// Event fired for selection of target currency
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopTargetCurrency_Click(object sender, EventArgs e)
    {
      // Mirrors PopBaseCurrency_Click for the target side and stores m_iTargetCurrencyMenuPos.
      if (sender == PopTargetCurrency)
      {
        return;
      }

      ToolStripMenuItem tMenuItem = (ToolStripMenuItem)sender;
      ToolStripMenuItem tSubItem;

      for (int iPos = 0; iPos < PopTargetCurrency.Items.Count; iPos++)
      {
        tSubItem = (ToolStripMenuItem)PopTargetCurrency.Items[iPos];
        tSubItem.Checked = false;

        if (tSubItem.Text == tMenuItem.Text)
        {
          tSubItem.Checked = true;
          m_tOptions.m_iTargetCurrencyMenuPos = iPos;
        }
      }

      BtnTargetCurrency.Text = tMenuItem.Text;
      double dFactor = m_tCurrency.GetCurrencyFactor(BtnBaseCurrency.Text, BtnTargetCurrency.Text, ref m_bReverseCurrencyCalculation);
      LblFactor.Text = m_tOptions.DoubleToString(dFactor);
    }


    /// <summary>
    /// EDIT pop-up menu item copy
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopInputCopy_Click(object sender, EventArgs e)
    {
      // Selecting everything first makes the copy take the whole display, whatever part was
      // selected.
      MdtInput.SelectAll();
      MdtInput.Copy();
    }

    /// <summary>
    /// EDIT pop-up menu item paste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopInputPaste_Click(object sender, EventArgs e)
    {
      string sSave;

      // Kept so the display can be restored if the pasted text turns out to be zero or invalid.
      sSave = MdtInput.Text;
      // The box is read-only so that keys go through MdtInput_KeyPress; write access is opened
      // only around the paste.
      MdtInput.ReadOnly = false;
      MdtInput.SelectAll();
      MdtInput.Paste();
      // ReplaceSeparator adjusts the pasted separators and is told whether the hex system is
      // active.
      MdtInput.Text = m_tOptions.ReplaceSeparator(MdtInput.Text, (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX));
      MdtInput.ReadOnly = true;
      // EvaluateInput sets the zero display for a decimal value of 0, or for characters that don't
      // fit hex or binary. In both cases the saved text comes back; for example, pasting "12G" in
      // HEX leaves the old number.
      EvaluateInput();

      if (IsDisplayZero(true))
      {
        MdtInput.Text = sSave;
      }
    }


    /// <summary>
    /// EDIT pop-up menu item cut
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopCut_Click(object sender, EventArgs e)
    {
      EdtBillSheet.Cut();
    }


    /// <summary>
    /// EDIT pop-up menu item copy
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopCopy_Click(object sender, EventArgs e)
    {
      EdtBillSheet.Copy();
    }


    /// <summary>
    /// EDIT pop-up menu item paste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopPaste_Click(object sender, EventArgs e)
    {
      EdtBillSheet.Paste();
    }


    /// <summary>
    /// EDIT pop-up menu item select all
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopSelectAll_Click(object sender, EventArgs e)
    {
      EdtBillSheet.SelectAll();
    }


    /// <summary>
    /// EDIT pop-up menu item delete
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopDelete_Click(object sender, EventArgs e)
    {
      EdtBillSheet.Text = "";
    }


    /// <summary>
    /// EDIT pop-up menu item print
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PopPrint_Click(object sender, EventArgs e)
    {
      // Each bill sheet line is passed with a transparent color to FrmPrintPreviewText, with a
      // title made of the window text and the current time.
      List<KeyValuePair<string, Color>> tLinesList = new List<KeyValuePair<string, Color>>();

      this.TopMost = false;
      for (int iPos = 0; iPos < EdtBillSheet.Lines.Length; iPos++)
      {
        tLinesList.Add(new KeyValuePair<string, Color>(EdtBillSheet.Lines[iPos], Color.Transparent));
      }

      FrmPrintPreviewText tFrm = new FrmPrintPreviewText(this.Font, m_tOptions.m_tButtonFont, m_tLanguage, m_tOptions);
      tFrm.DialogInit(tLinesList, this.Text + " - " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Alternate Calculator - page");
      tFrm.ShowDialog();
      tFrm.Dispose();

      this.TopMost = m_tOptions.m_bAlwaysOnTop;
    }


    /// <summary>
    /// Checkbox decimal has been changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RdbDEC_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged also fires for the button that loses its check; only the newly checked
      // button converts.
      if (!RdbDEC.Checked)
      {
        return;
      }

      // Convert to decimal
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) && (!IsDisplayZero(true)))
      {
        // m_iDigitSystem still holds the old system here, so it selects the conversion. The
        // integer result prints as plain decimal digits; for example, HEX "FF" becomes "255". A
        // zero display is left as it is.
        MdtInput.Text = HexToDec(MdtInput.Text).ToString();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = BinToDec(MdtInput.Text).ToString();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = CustToDec(MdtInput.Text, m_tOptions.m_iCustBase).ToString();
      }

      // The system is switched only after converting, which the checks above depend on.
      m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_DEC;

      // Restores the function names and enables the digit, comma, percent, pi and function
      // buttons.
      EnableButtons(true);

    }


    /// <summary>
    /// Checkbox binary has been changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RdbBIN_CheckedChanged(object sender, EventArgs e)
    {
      if (!RdbBIN.Checked)
      {
        return;
      }

      // Convert to binary
      EvaluateInput();

      // The EvaluateInput call above has already reset an invalid display to zero, and a zero
      // display needs no conversion.
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC) && (!IsDisplayZero(true)))
      {
        // Fractions are cut off by the int cast, and values above CALCULATOR_MAXVALUE become 0.
        // For example, 5.7 becomes "101" when m_bCutZeros is on. Negative values print as 32-bit
        // two's complement, so -1 becomes 32 ones.
        double dNumber = m_tOptions.StringToDouble(MdtInput.Text);
        if (dNumber > ClassOptions.CALCULATOR_MAXVALUE)
        {
          dNumber = 0;
          // The note is dropped along with the replaced number.
          m_sMessageString = "";
        }

        MdtInput.Text = DecToBin((int)dNumber);
        CutZeros();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) && (!IsDisplayZero(true)))
      {
        // Hex and custom-system text goes through its integer value.
        MdtInput.Text = DecToBin(HexToDec(MdtInput.Text));
        CutZeros();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = DecToBin((int)CustToDec(MdtInput.Text, m_tOptions.m_iCustBase));
        CutZeros();
      }

      m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_BIN;

      // Only 0 and 1 stay enabled. Comma, percent and pi are disabled, and the function buttons
      // show A to F.
      EnableButtonsByDigitSystem(2);

    }


    /// <summary>
    /// Checkbox hexadecimal has been changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RdbHEX_CheckedChanged(object sender, EventArgs e)
    {
      if (!RdbHEX.Checked)
      {
        return;
      }

      // Convert to hexadecimal
      EvaluateInput();

      // Same steps as for binary, but with eight hex digits: 255 gives "000000FF", which CutZeros
      // can trim to "FF".
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC) && (!IsDisplayZero(true)))
      {
        double dNumber = m_tOptions.StringToDouble(MdtInput.Text);
        if (dNumber > ClassOptions.CALCULATOR_MAXVALUE)
        {
          dNumber = 0;
          m_sMessageString = "";
        }

        MdtInput.Text = DecToHex((int)dNumber);
        CutZeros();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = DecToHex(BinToDec(MdtInput.Text));
        CutZeros();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = DecToHex((int)CustToDec(MdtInput.Text, m_tOptions.m_iCustBase));
        CutZeros();
      }

      m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_HEX;

      // Base 16 enables every digit button, including A to F.
      EnableButtonsByDigitSystem(16);

    }



    /// <summary>
    /// Checkbox custom system has been changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RdbCUST_CheckedChanged(object sender, EventArgs e)
    {
      if (!RdbCUST.Checked)
      {
        return;
      }

      // Convert to custom system
      EvaluateInput();

      // Decimal, binary and hex values reach DecToCust as whole numbers. It pads to 16 digits; for
      // example, 35 in base 36 gives "000000000000000Z" before CutZeros.
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC) && (!IsDisplayZero(true)))
      {
        double dNumber = m_tOptions.StringToDouble(MdtInput.Text);
        if (dNumber > ClassOptions.CALCULATOR_MAXVALUE)
        {
          dNumber = 0;
          m_sMessageString = "";
        }

        MdtInput.Text = DecToCust((int)dNumber, m_tOptions.m_iCustBase);
        CutZeros();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = DecToCust(BinToDec(MdtInput.Text), m_tOptions.m_iCustBase);
        CutZeros();
      }

      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) && (!IsDisplayZero(true)))
      {
        MdtInput.Text = DecToCust(HexToDec(MdtInput.Text), m_tOptions.m_iCustBase);
        CutZeros();
      }

      m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_CUST;

      // Digit buttons below the base stay enabled. With a base above 16, only 0 to F have buttons.
      EnableButtonsByDigitSystem(m_tOptions.m_iCustBase);

    }


    /// <summary>
    /// Event from MdtInput for keypress
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MdtInput_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Keys are mapped to the button handlers, so keyboard and mouse share one code path. Digits
      // go straight to AddDigit, which drops any that the active system can't use.
      if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
      {
        AddDigit(e.KeyChar);
      }
      else if ((e.KeyChar == ',') || (e.KeyChar == '.'))
      {
        // Both comma and period enter the decimal separator from the number format.
        BtnComma_Click(null, null);
      }
      else if (e.KeyChar == '+')
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_ADD);
      }
      else if (e.KeyChar == '-')
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_SUB);
      }
      else if (e.KeyChar == '*')
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_MUL);
      }
      else if ((e.KeyChar == '/') || (e.KeyChar == ':'))
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_DIV);
      }
      else if ((e.KeyChar == 'h') || (e.KeyChar == 'H'))
      {
        // h starts a power operation, like the x^y button.
        DoOperation(ClassOptions.CALCULATOR_OPERATION_POW);
      }
      else if ((e.KeyChar == '\r') || (e.KeyChar == '='))
      {
        // Enter and = both complete the pending operation.
        BtnEquals_Click(null, null);
      }
      else if ((e.KeyChar == 'w') || (e.KeyChar == 'W'))
      {
        BtnSquare_Click(null, null);
      }
      else if ((e.KeyChar == '%') || (e.KeyChar == 'p') || (e.KeyChar == 'P'))
      {
        BtnPercent_Click(null, null);
      }
      else if ((e.KeyChar == '²') || (e.KeyChar == 'q') || (e.KeyChar == 'Q'))
      {
        BtnXSquare_Click(null, null);
      }
      else if ((e.KeyChar == 'n') || (e.KeyChar == 'N'))
      {
        BtnNegative_Click(null, null);
      }
      else if ((e.KeyChar == 's') || (e.KeyChar == 'S'))
      {
        BtnSin_Click(null, null);
      }
      else if ((e.KeyChar == 'c') || (e.KeyChar == 'C'))
      {
        BtnCos_Click(null, null);
      }
      else if ((e.KeyChar == 't') || (e.KeyChar == 'T'))
      {
        BtnTan_Click(null, null);
      }
      else if ((e.KeyChar == 'd') || (e.KeyChar == 'D'))
      {
        // d converts to the base currency and e to the target currency.
        BtnBaseCurrency_Click(null, null);
      }
      else if ((e.KeyChar == 'e') || (e.KeyChar == 'E'))
      {
        BtnTargetCurrency_Click(null, null);
      }
      else if ((e.KeyChar == 'g') || (e.KeyChar == 'G'))
      {
        // In HEX and the custom system, these letter keys add digits instead, because the handlers
        // check the system first: g adds A, l adds B, x adds C, s adds D, c adds E and t adds F.
        BtnLog_Click(null, null);
      }
      else if ((e.KeyChar == 'l') || (e.KeyChar == 'L'))
      {
        BtnLn_Click(null, null);
      }
      else if ((e.KeyChar == 'i') || (e.KeyChar == 'I'))
      {
        BtnPi_Click(null, null);
      }
      else if ((e.KeyChar == 'x') || (e.KeyChar == 'X'))
      {
        BtnOneDX_Click(null, null);
      }
      else if ((e.KeyChar == 'f') || (e.KeyChar == 'F'))
      {
        BtnFak_Click(null, null);
      }
      else if ((e.KeyChar == 'u') || (e.KeyChar == 'U'))
      {
        BtnEX_Click(null, null);
      }
      else if ((e.KeyChar == 'm') || (e.KeyChar == 'M'))
      {
        BtnMR_Click(null, null);
      }
      else if (e.KeyChar == '\b')
      {
        // Backspace clears the whole entry, like CE, rather than one character.
        BtnCE_Click(null, null);
      }
      else if (e.KeyChar == '\x1b')
      {
        // Escape clears everything, like AC.
        BtnAC_Click(null, null);
      }
    }


    /// <summary>
    /// Event from MdtInput for key up
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MdtInput_KeyUp(object sender, KeyEventArgs e)
    {
      // Ctrl+C and Ctrl+V go through the pop-up handlers, so copying takes the whole display and
      // pasted text is validated.
      if (e.Control && !e.Shift && e.KeyCode == Keys.C)
      {
        PopInputCopy_Click(sender, e);
      }

      if (e.Control && !e.Shift && e.KeyCode == Keys.V)
      {
        PopInputPaste_Click(sender, e);
      }

    }


    /// <summary>
    /// Fakultaet of the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnFak_Click(object sender, EventArgs e)
    {
      // FunctionBegin clears the note, resets a zero or error display, and parses the display into
      // m_dDisplay.
      FunctionBegin();

      // 170 is the largest integer whose factorial fits a double; 171! is beyond its range. The
      // error returns before FunctionEnd, so the message stays shown.
      if ((m_dDisplay > 170) || (m_dDisplay < 0))
      {
        MdtInput.Text = m_sMInvalidInput;
        m_bError = true;
        return;
      }

      BuildFunctionString("n! ");

      // Multiplies from 1 up to the whole part of the value, so 4.5 gives 24 and 0 gives 1.
      double dFaktor = 1;
      for (int iPos = 1; iPos <= m_dDisplay; iPos++)
      {
        dFaktor = dFaktor * iPos;
      }

      m_dDisplay = dFaktor;

      FunctionEnd();
    }


    /// <summary>
    /// Log of the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnLog_Click(object sender, EventArgs e)
    {
      // In HEX and the custom system, this button is the digit A.
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) || (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST))
      {
        AddDigit('A');
        return;
      }

      FunctionBegin();

      // Evaluated again so that a zero display is caught. Log needs a positive value; for example,
      // 1000 gives 3.
      EvaluateInput();
      if (IsDisplayZero(true) || m_bError || (m_dDisplay <= 0))
      {
        MdtInput.Text = m_sMUndefined;
        m_bError = true;
        return;
      }

      BuildFunctionString("log(x)");
      m_dDisplay = Math.Log10(m_dDisplay);
      FunctionEnd();
    }


    /// <summary>
    /// Natural logarithmus of the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnLn_Click(object sender, EventArgs e)
    {
      // Digit B in HEX and the custom system; otherwise the natural log of a positive value, so 1
      // gives 0.
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) || (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST))
      {
        AddDigit('B');
        return;
      }

      FunctionBegin();

      EvaluateInput();
      if (IsDisplayZero(true) || m_bError || (m_dDisplay <= 0))
      {
        MdtInput.Text = m_sMUndefined;
        m_bError = true;
        return;
      }


      BuildFunctionString("ln(x)");
      m_dDisplay = Math.Log(m_dDisplay);
      FunctionEnd();
    }


    /// <summary>
    /// One divided by the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnOneDX_Click(object sender, EventArgs e)
    {
      // Digit C in HEX and the custom system.
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) || (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST))
      {
        AddDigit('C');
        return;
      }

      FunctionBegin();

      EvaluateInput();
      // A zero value is reported as division by zero; 4 gives 0.25.
      if (IsDisplayZero(true) || m_bError || (m_dDisplay == 0))
      {
        MdtInput.Text = m_sMDivisionByZero;
        m_bError = true;
        return;
      }

      BuildFunctionString("1/x");
      m_dDisplay = 1 / m_dDisplay;
      FunctionEnd();
    }


    /// <summary>
    /// Pi value as the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnPi_Click(object sender, EventArgs e)
    {
      FunctionBegin();

      // The constant replaces any entry. No function note is built, so the note stays empty.
      m_dDisplay = ClassOptions.CALCULATOR_PI;
      FunctionEnd();
    }


    /// <summary>
    /// The display value applied to the e function
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnEX_Click(object sender, EventArgs e)
    {
      FunctionBegin();

      // Exponents above 100 are rejected.
      if (m_dDisplay > 100)
      {
        MdtInput.Text = m_sMResultIsTooBig;
        m_bError = true;
        return;
      }

      // The note is built after the power but still shows the input, because MdtInput changes only
      // in FunctionEnd.
      m_dDisplay = Math.Pow(ClassOptions.CALCULATOR_E, m_dDisplay);
      BuildFunctionString("e^x ");
      FunctionEnd();
    }


    /// <summary>
    /// Sinus of the display value.
    /// The display value is handled as degree
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnSin_Click(object sender, EventArgs e)
    {
      // Digit D in HEX and the custom system.
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) || (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST))
      {
        AddDigit('D');
        return;
      }

      FunctionBegin();
      BuildFunctionString("sin(x)");
      // Converts degrees to radians: x / 90 * 0.5 * pi equals x * pi / 180, so 30 gives sin(pi/6),
      // about 0.5.
      m_dDisplay = Math.Sin(m_dDisplay / 90 * 0.5 * ClassOptions.CALCULATOR_PI);

      // Small rounding error
      if ((m_dDisplay < 0.00000000001) && (m_dDisplay > -0.00000000001))
      {
        // For example, sin(180) comes out near 1.2e-16 and is shown as 0.
        m_dDisplay = 0;
      }

      FunctionEnd();
    }


    /// <summary>
    /// Cosinus of the display value.
    /// The display value is handled as degree
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnCos_Click(object sender, EventArgs e)
    {
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) || (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST))
      {
        AddDigit('E');
        return;
      }

      FunctionBegin();
      BuildFunctionString("cos(x)");
      // Same conversion. cos(90) comes out near 6e-17 and is snapped to 0 below.
      m_dDisplay = Math.Cos(m_dDisplay / 90 * 0.5 * ClassOptions.CALCULATOR_PI);

      // Small rounding error
      if ((m_dDisplay < 0.00000000001) && (m_dDisplay > -0.00000000001))
      {
        m_dDisplay = 0;
      }

      FunctionEnd();
    }


    /// <summary>
    /// Tangens of the display value.
    /// The display value is handled as degree
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnTan_Click(object sender, EventArgs e)
    {
      if ((m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) || (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST))
      {
        AddDigit('F');
        return;
      }

      FunctionBegin();

      // Only these eight odd multiples of 90 degrees are rejected as undefined.
      if ((m_dDisplay == 90) || (m_dDisplay == 270) || (m_dDisplay == 450) || (m_dDisplay == 630) || (m_dDisplay == -90) || (m_dDisplay == -270) || (m_dDisplay == -450) || (m_dDisplay == -630))
      {
        MdtInput.Text = m_sMUndefined;
        m_bError = true;
        return;
      }

      BuildFunctionString("tan(x)");
      // Same degree conversion; tan(45) gives about 1.
      m_dDisplay = Math.Tan(m_dDisplay / 90 * 0.5 * ClassOptions.CALCULATOR_PI);

      // Small rounding error
      if ((m_dDisplay < 0.00000000001) && (m_dDisplay > -0.00000000001))
      {
        m_dDisplay = 0;
      }

      FunctionEnd();
    }


    /// <summary>
    /// Power to 2 of the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnXSquare_Click(object sender, EventArgs e)
    {
      FunctionBegin();

      // Values above e^150 are rejected before squaring.
      if (m_dDisplay > Math.Exp(150))
      {
        MdtInput.Text = m_sMResultIsTooBig;
        m_bError = true;
        return;
      }

      BuildFunctionString("x²");
      // For example, 12 gives 144.
      m_dDisplay = m_dDisplay * m_dDisplay;
      FunctionEnd();
    }


    /// <summary>
    /// Square root of the display value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnSquare_Click(object sender, EventArgs e)
    {
      FunctionBegin();

      // Negative values are rejected; 2 gives about 1.414.
      if (m_dDisplay < 0)
      {
        MdtInput.Text = m_sMInvalidInput;
        m_bError = true;
        return;
      }

      BuildFunctionString("sqr(x)");
      m_dDisplay = Math.Sqrt(m_dDisplay);
      FunctionEnd();
    }


    /// <summary>
    /// Zero and digits
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnZero_Click(object sender, EventArgs e)
    {
      // All ten digit buttons share this handler and are told apart by reference.
      if (sender == BtnZero)
      {
        AddDigit('0');
      }
      else if (sender == BtnOne)
      {
        AddDigit('1');
      }
      else if (sender == BtnTwo)
      {
        AddDigit('2');
      }
      else if (sender == BtnThree)
      {
        AddDigit('3');
      }
      else if (sender == BtnFour)
      {
        AddDigit('4');
      }
      else if (sender == BtnFive)
      {
        AddDigit('5');
      }
      else if (sender == BtnSix)
      {
        AddDigit('6');
      }
      else if (sender == BtnSeven)
      {
        AddDigit('7');
      }
      else if (sender == BtnEight)
      {
        AddDigit('8');
      }
      else if (sender == BtnNine)
      {
        AddDigit('9');
      }
    }


    /// <summary>
    /// Plus, minus, multiply and divide
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnMultiply_Click(object sender, EventArgs e)
    {
      // Shared by +, -, *, / and x^y; each maps to its operation code.
      if (sender == BtnPlus)
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_ADD);
      }
      else if (sender == BtnMinus)
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_SUB);
      }
      else if (sender == BtnMultiply)
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_MUL);
      }
      else if (sender == BtnDivide)
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_DIV);
      }
      else if (sender == BtnXY)
      {
        DoOperation(ClassOptions.CALCULATOR_OPERATION_POW);
      }
    }


    /// <summary>
    /// Decimal comma for input
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnComma_Click(object sender, EventArgs e)
    {
      // Ignored while the entry already holds a separator.
      if (!m_bCommaSet)
      {
        // An error or zero display is reset first. AddDigit then sees the zero state and clears
        // the text, so the separator starts a fresh entry.
        if (IsDisplayZero(true) || m_bError)
        {
          SetDisplayZero();
        }

        // Clearing m_bInputSet makes the separator extend the current entry instead of starting a
        // new one. m_bCommaSet then blocks a second separator until CE or a new number.
        m_bInputSet = false;

        // Uses the first character of the decimal separator from the options' number format.
        AddDigit(m_tOptions.m_tNumberInfo.NumberDecimalSeparator[0]);
        m_bCommaSet = true;
      }
    }


    /// <summary>
    /// The display value negative  / positive
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnNegative_Click(object sender, EventArgs e)
    {
      // Cleared so that digits typed next extend the negated number instead of replacing it.
      m_bInputSet = false;
      // A zero or error display has nothing to negate.
      if (IsDisplayZero(true) || m_bError)
      {
        m_dDisplay = 0;
        return;
      }

      // Parsed, negated and written back in the active system; in HEX, 255 becomes "FFFFFF01".
      DigitSystemToNumber();
      m_dDisplay = -m_dDisplay;
      NumberToDigitSystem();
    }


    /// <summary>
    /// The display value in procent
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnPercent_Click(object sender, EventArgs e)
    {
      FunctionBegin();

      // For example, 50 gives 0.5. A pending operation plays no part here.
      m_dDisplay = m_dDisplay / 100;
      FunctionEnd();
    }


    /// <summary>
    /// CE pushed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnCE_Click(object sender, EventArgs e)
    {
      // Clears only the entry. m_dPreValue and m_iOperation stay, so a pending operation still
      // completes with the next number.
      m_dDisplay = 0;
      m_bCommaSet = false;
      m_bError = false;

      SetDisplayZero();
      m_sMessageString = "";
    }


    /// <summary>
    /// AC pushed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnAC_Click(object sender, EventArgs e)
    {
      // AC is CE plus clearing the pending operation and the bill sheet; memory is kept.
      BtnCE_Click(sender, e);
      m_dPreValue = 0;
      m_iOperation = ClassOptions.CALCULATOR_OPERATION_NONE;

      EdtBillSheet.Text = "";
    }


    /// <summary>
    /// Equal pushed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnEquals_Click(object sender, EventArgs e)
    {
      try
      {
        // A stored operation code above NONE completes here. The first operand is m_dPreValue from
        // DoOperation, and the second is read from the display.
        if (m_iOperation > ClassOptions.CALCULATOR_OPERATION_NONE)
        {
          if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_ADD)
          {
            // DoBillSheet logs the operator with the second operand and parses that operand into
            // m_dDisplay; for example, 7 + 5 gives 12.
            DoBillSheet("+ ");
            m_dDisplay = m_dPreValue + m_dDisplay;
          }
          else if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_SUB)
          {
            DoBillSheet("- ");
            m_dDisplay = m_dPreValue - m_dDisplay;
          }
          else if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_MUL)
          {
            DoBillSheet("* ");
            m_dDisplay = m_dPreValue * m_dDisplay;
          }
          else if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_DIV)
          {
            // The loose zero check also catches a typed zero entry. The error is logged, and no
            // result is shown.
            EvaluateInput();
            if (IsDisplayZero(false) || m_bError)
            {
              MdtInput.Text = m_sMDivisionByZero;
              AddToBillSheet(":0");
              AddToBillSheet(m_sMDivisionByZero);
              m_bError = true;
            }
            else
            {
              DoBillSheet(": ");
              m_dDisplay = m_dPreValue / m_dDisplay;
            }
          }
          else if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_POW)
          {
            EvaluateInput();
            // A zero or error display is reset to the zero display before it is read as the
            // exponent.
            if (IsDisplayZero(false) || m_bError)
            {
              SetDisplayZero();
            }

            DigitSystemToNumber();
            // Unlike the other operations, the power writes the note and the operand on two lines.
            AddToBillSheet("^ " + m_sMessageString);
            AddToBillSheet(MdtInput.Text);

            // A base or an exponent above 100 counts as too big; 2^10 gives 1024.
            if ((m_dPreValue > 100) || (m_dDisplay > 100))
            {
              MdtInput.Text = m_sMResultIsTooBig;
              AddToBillSheet("= " + m_sMResultIsTooBig);
              m_bError = true;
            }
            else
            {
              m_dDisplay = Math.Pow(m_dPreValue, m_dDisplay);
              m_bError = false;
            }
          }
        }
        else if (!m_bError)
        {
          // Without a pending operation the shown number is the result.
          DigitSystemToNumber();
        }
      }
      catch (Exception)
      {
        // Any exception in the steps above shows the generic error and logs it.
        MdtInput.Text = m_sMError;
        AddToBillSheet("= " + m_sMError);
        m_bError = true;
      }

      // On success, the result is shown in the active system and logged as "= value".
      if (!m_bError)
      {
        NumberToDigitSystem();

        // The sheet takes focus briefly before the line is appended. Focus then returns to
        // MdtInput, so keys keep reaching its KeyPress handler.
        if (EdtBillSheet.Visible)
        {
          EdtBillSheet.Focus();
        }

        AddToBillSheet("= " + MdtInput.Text);

        MdtInput.Focus();
      }

      // Reset in every case. The next digit then starts a new number, and a second = only re-reads
      // and logs the display.
      m_iOperation = ClassOptions.CALCULATOR_OPERATION_NONE;
      m_sMessageString = "";
      m_bInputSet = true;
    }


    /// <summary>
    /// memory clear
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnMC_Click(object sender, EventArgs e)
    {
      m_dMemory = 0;
    }


    /// <summary>
    /// memory recall
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnMR_Click(object sender, EventArgs e)
    {
      // FunctionBegin clears the note, which is then set to the memory label for the bill sheet.
      FunctionBegin();
      m_sMessageString = m_sMessageString + m_sMMemoryContent + ClassOptions.CALCULATOR_LINEFEED;
      m_dDisplay = m_dMemory;
      FunctionEnd();
    }


    /// <summary>
    /// memory set
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnMS_Click(object sender, EventArgs e)
    {
      // FunctionBegin parses the typed text into m_dDisplay first. Without FunctionEnd,
      // m_bInputSet stays false, so further digits extend the shown number.
      FunctionBegin();
      m_dMemory = m_dDisplay;
    }


    /// <summary>
    /// memory plus
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnMPlus_Click(object sender, EventArgs e)
    {
      // Adds the parsed display to memory; for example, memory 3 and display 4 give 7.
      FunctionBegin();
      m_dMemory += m_dDisplay;
    }


    /// <summary>
    /// Convert to base currency
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnBaseCurrency_Click(object sender, EventArgs e)
    {
      // An undefined factor blocks the conversion. Only the decimal system converts; other systems
      // ignore the click.
      if (LblFactor.Text == ClassOptions.CALCULATOR_UNDEFINED)
      {
        return;
      }

      if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
      {
        FunctionBegin();

        // The factor is parsed back from LblFactor. A zero factor would divide by zero, so it is
        // reported with the base currency name.
        double dFactor = m_tOptions.StringToDouble(LblFactor.Text);
        if (dFactor == 0)
        {
          MdtInput.Text = BtnBaseCurrency.Text + m_sMFactorIsZero;
          m_bError = true;
          return;
        }

        // The note records the target-to-base direction and the original amount.
        m_sMessageString = m_sMessageString + "(" + BtnTargetCurrency.Text;
        m_sMessageString = m_sMessageString + m_sMTo + BtnBaseCurrency.Text + ": " + m_tOptions.DoubleToString(m_dDisplay) + ")" + ClassOptions.CALCULATOR_LINEFEED;

        // Converting back to the base divides by the factor; for example, 110 at factor 1.1 gives
        // 100. The reverse flag swaps the operation.
        if (!m_bReverseCurrencyCalculation)
        {
          m_dDisplay = m_dDisplay / dFactor;
        }
        else
        {
          m_dDisplay = m_dDisplay * dFactor;
        }

        FunctionEnd();
      }
    }


    /// <summary>
    /// Convert to target currency
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnTargetCurrency_Click(object sender, EventArgs e)
    {
      // Same guards as the base currency button.
      if (LblFactor.Text == ClassOptions.CALCULATOR_UNDEFINED)
      {
        return;
      }

      if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
      {
        FunctionBegin();

        EvaluateInput();
        // A zero display skips the conversion entirely, so FunctionEnd does not run.
        if (!IsDisplayZero(true))
        {
          // Re-read from the text, which FunctionBegin has already parsed.
          m_dDisplay = m_tOptions.StringToDouble(MdtInput.Text);

          m_sMessageString = m_sMessageString + "(" + BtnBaseCurrency.Text + m_sMTo + BtnTargetCurrency.Text;
          m_sMessageString = m_sMessageString + ": " + m_tOptions.DoubleToString(m_dDisplay) + ")" + ClassOptions.CALCULATOR_LINEFEED;

          double dFactor = m_tOptions.StringToDouble(LblFactor.Text);

          // Converting to the target multiplies by the factor; for example, 100 at factor 1.1
          // gives 110. The reverse flag swaps the operation.
          if (!m_bReverseCurrencyCalculation)
          {
            m_dDisplay = m_dDisplay * dFactor;
          }
          else
          {
            m_dDisplay = m_dDisplay / dFactor;
          }

          FunctionEnd();
        }
      }
    }


    /// <summary>
    /// Supplementary function to add a character to the display
    /// </summary>
    /// <param name="cDigit"></param>
    private void AddDigit(char cDigit)
    {
      // In binary only characters below '2' are accepted, in the custom system only digits below
      // its base. Other digits are silently ignored.
      if (((m_tOptions.m_iDigitSystem != ClassOptions.CALCULATOR_SYSTEM_BIN) || (cDigit < '2')) &&
          ((m_tOptions.m_iDigitSystem != ClassOptions.CALCULATOR_SYSTEM_CUST) || ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cDigit) < m_tOptions.m_iCustBase)))
      {
        // A shown result, the zero state or an error is replaced rather than extended, and the
        // separator flag is reset with it. For example, in base 12 'B' passes the filter above but
        // 'C' does not.
        if (m_bInputSet || IsDisplayZero(true) || m_bError)
        {
          MdtInput.Text = "";
          m_bCommaSet = false;
        }

        // Entries stop at 31 characters; further digits are dropped, but the flags below still
        // change.
        if (MdtInput.Text.Length < 31)
        {
          MdtInput.Text = MdtInput.Text + cDigit.ToString();
        }

        // Marks a number being typed and drops any note from an earlier function.
        m_bInputSet = false;
        m_bError = false;
        m_bIsZero = false;
        m_sMessageString = "";
      }
    }


    /// <summary>
    /// Execute operations
    /// Plus, minus, multiply and divide
    /// </summary>
    /// <param name="iOperation"></param>
    private void DoOperation(int iOperation)
    {
      bool bNextOperation = false;
      double dStoreValue = 0;

      // An operator pressed while another operation is pending first completes that operation
      // through BtnEquals_Click. For example, 2 + 3 * continues with 5 as the first operand.
      if (m_iOperation != ClassOptions.CALCULATOR_OPERATION_NONE)
      {
        BtnEquals_Click(null, null);
        bNextOperation = true;
        // The result is kept aside because BtnCE_Click below zeroes the display.
        DigitSystemToNumber();
        dStoreValue = m_dDisplay;
      }

      // The new operation is stored before the display is read as its first operand.
      m_iOperation = iOperation;

      if (IsDisplayZero(true) || m_bError)
      {
        SetDisplayZero();
      }

      DigitSystemToNumber();
      m_dPreValue = m_dDisplay;

      // m_sLineFeed from the options is logged first, then the note together with the first
      // operand.
      AddToBillSheet(m_tOptions.m_sLineFeed);
      AddToBillSheet(m_sMessageString + MdtInput.Text);

      // The entry is cleared for the second operand, while m_dPreValue and m_iOperation stay.
      BtnCE_Click(null, null);
      m_bInputSet = true;

      // When chaining, the running result is shown again; for example, 5 after 2 + 3 *.
      if (bNextOperation)
      {
        m_dDisplay = dStoreValue;
        NumberToDigitSystem();
      }
    }


    /// <summary>
    /// Build a text for the bill sheet buffer
    /// </summary>
    /// <param name="sFunction"></param>
    private void BuildFunctionString(string sFunction)
    {
      // With the default texts this appends "(Function: sqr(x) of 16)", using the display before
      // the result is written. The note is logged when the result itself next goes into the bill
      // sheet as an operand.
      m_sMessageString = m_sMessageString + "(" + m_sMFunction + sFunction + m_sMFunctionOf + MdtInput.Text + ")" + ClassOptions.CALCULATOR_LINEFEED;
    }


    /// <summary>
    /// Start function
    /// </summary>
    private void FunctionBegin()
    {
      // Each function starts with an empty note, so only the latest function is noted.
      m_sMessageString = "";
      m_bInputSet = false;
      // A zero or error display is reset to zero before parsing.
      if (IsDisplayZero(true) || m_bError)
      {
        SetDisplayZero();
      }

      // From here on, every function works on m_dDisplay.
      DigitSystemToNumber();
    }


    /// <summary>
    /// End function
    /// </summary>
    private void FunctionEnd()
    {
      // Writes the result in the active system; m_bInputSet makes the next digit start a new
      // number.
      NumberToDigitSystem();
      m_bInputSet = true;
      // A zero result drops the note.
      if (IsDisplayZero(true))
      {
        m_sMessageString = "";
      }

      // Functions that hit an error return before this point, so m_bError stays set for them.
      m_bError = false;
    }


    /// <summary>
    /// Prepare for bill sheet
    /// </summary>
    /// <param name="sText"></param>
    private void DoBillSheet(string sText)
    {
      // Logs the second operand with its operator and note, and parses that operand into
      // m_dDisplay.
      if (IsDisplayZero(true) || m_bError)
      {
        SetDisplayZero();
      }

      DigitSystemToNumber();

      AddToBillSheet(sText + m_sMessageString + MdtInput.Text);
      m_bError = false;
    }


    /// <summary>
    /// Add a line to the bill sheet
    /// </summary>
    /// <param name="sLine"></param>
    private void AddToBillSheet(string sLine)
    {
      // Each logged entry is closed with CALCULATOR_LINEFEED.
      EdtBillSheet.AppendText(sLine + ClassOptions.CALCULATOR_LINEFEED);
    }

    /// <summary>
    /// Transform the shown number into the internal number system
    /// </summary>
    private void DigitSystemToNumber()
    {
      // EvaluateInput first resets text that isn't valid hex or binary to zero.
      EvaluateInput();

      // Each system parses its own text: HEX "FF" gives 255, and binary "101" gives 5. Text that
      // the parsers reject gives 0.
      if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
      {
        m_dDisplay = m_tOptions.StringToDouble(MdtInput.Text);
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
      {
        m_dDisplay = HexToDec(MdtInput.Text);
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
      {
        m_dDisplay = BinToDec(MdtInput.Text);
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
      {
        m_dDisplay = CustToDec(MdtInput.Text, m_tOptions.m_iCustBase);
      }
    }


    /// <summary>
    /// Transform into the internal number system
    /// </summary>
    private void NumberToDigitSystem()
    {
      if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
      {
        MdtInput.Text = m_tOptions.DoubleToString(m_dDisplay);
        // The separator flag follows the formatted text, so a result that already has a fraction
        // blocks a second separator.
        m_bCommaSet = MdtInput.Text.Contains(m_tOptions.m_tNumberInfo.NumberDecimalSeparator);
      }

      // The other systems show whole numbers only. The value is cut to int for HEX and binary and
      // to long for the custom system, so 7.9 shows as 7.
      if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
      {
        MdtInput.Text = DecToHex((int)m_dDisplay);
        CutZeros();
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
      {
        MdtInput.Text = DecToBin((int)m_dDisplay);
        CutZeros();
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
      {
        MdtInput.Text = DecToCust((long)m_dDisplay, m_tOptions.m_iCustBase);
        CutZeros();
      }
    }


    /// <summary>
    /// Transform a hexadecimal number To decimal
    /// </summary>
    /// <param name="sValue"></param>
    /// <returns></returns>
    private int HexToDec(string sValue)
    {
      // Parsed as 32-bit hex, so "FFFFFFFF" gives -1. Empty, invalid or too long text gives 0.
      int iResult = 0;

      try
      {
        iResult = int.Parse(sValue, NumberStyles.HexNumber);
      }
      catch (Exception)
      {
        iResult = 0;
      }

      return iResult;
    }


    /// <summary>
    /// Transform a decimal number To hexadecimal
    /// </summary>
    /// <param name="iValue"></param>
    /// <returns></returns>
    private string DecToHex(int iValue)
    {
      string sResult;

      try
      {
        // At least eight digits, with negatives as 32-bit two's complement; CutZeros trims the
        // padding.
        sResult = iValue.ToString("X8");
      }
      catch (Exception)
      {
        sResult = ClassOptions.CALCULATOR_ZERO;
      }

      return sResult;
    }


    /// <summary>
    /// Transform a binary number To decimal
    /// </summary>
    /// <param name="sValue"></param>
    /// <returns></returns>
    private int BinToDec(string sValue)
    {
      int iResult = 0;

      try
      {
        // Base-2 parse: 32 ones give -1, and any text it rejects gives 0.
        iResult = Convert.ToInt32(sValue, 2);
      }
      catch (Exception)
      {
        iResult = 0;
      }

      return iResult;
    }


    /// <summary>
    /// Transform a decimal number To binary
    /// </summary>
    /// <param name="iValue"></param>
    /// <returns></returns>
    private string DecToBin(int iValue)
    {
      string sResult;

      try
      {
        // Padded to 32 digits; negative values show their 32-bit two's complement.
        sResult = Convert.ToString(iValue, 2).PadLeft(32, '0');
      }
      catch (Exception)
      {
        sResult = ClassOptions.CALCULATOR_ZERO;
      }

      return sResult;
    }


    /// <summary>
    /// Transform a custom number To decimal
    /// </summary>
    /// <param name="sValue">String in this number system</param>
    /// <param name="iBase">The number system</param>
    /// <returns></returns>
    private long CustToDec(string sValue, int iBase)
    {
      try
      {
        // Accepts bases 2 to 36, the length of the digit alphabet. Other bases give 0, as does
        // empty text.
        if (iBase < 2 || iBase > "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)
        {
          return 0;
        }

        if (String.IsNullOrEmpty(sValue))
        {
          return 0;
        }

        // Upper-casing lets lower-case letters count as digits.
        sValue = sValue.ToUpperInvariant();
        long lResult = 0;
        long lMultiplier = 1;
        int iPos;

        // Digits are read from the right, each multiplied by the next power of the base; for
        // example, base 12 "1B" gives 11 + 1*12 = 23.
        for (int i = sValue.Length - 1; i >= 0; i--)
        {
          char c = sValue[i];

          // A minus sign at the front negates the sum and ends the loop.
          if (i == 0 && c == '-')
          {
            lResult = -lResult;
            break;
          }

          iPos = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(c);

          // Any character outside the alphabet, such as a separator, makes the whole value 0.
          if (iPos == -1)
          {
            return 0;
          }

          lResult += iPos * lMultiplier;
          lMultiplier *= iBase;
        }

        return lResult;
      }
      catch (Exception)
      {
        return 0;
      }
    }


    /// <summary>
    /// Transform a decimal number To custom
    /// </summary>
    /// <param name="lValue">The decimal number</param>
    /// <param name="iBase">The base of the custom number system</param>
    /// <returns></returns>
    private string DecToCust(long lValue, int iBase)
    {
      try
      {
        // Same base range as CustToDec; a base outside it gives empty text.
        if (iBase < 2 || iBase > "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)
        {
          return "";
        }

        if (lValue == 0)
        {
          return "0";
        }

        string sResult;
        // Digits fill a 64-character buffer from its end. Sixty-four characters are enough for any
        // long magnitude, even in base 2.
        int iPos = 64 - 1;
        // Math.Abs throws for long.MinValue, and the catch turns that into empty text.
        long lVal = Math.Abs(lValue);
        char[] chBuffer = new char[64];

        int iDigit;
        // For example, 255 in base 16 leaves remainders 15 and 15, which give "FF".
        for (; lVal != 0; lVal = lVal / iBase)
        {
          iDigit = (int)(lVal % iBase);
          chBuffer[iPos--] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[iDigit];
        }

        // Takes only the filled tail of the buffer.
        sResult = new string(chBuffer, iPos + 1, 64 - iPos - 1);

        // A negative result keeps its sign in front and is not padded.
        if (lValue < 0)
        {
          return "-" + sResult;
        }

        // Positive values are padded to 16 digits, so 255 gives "00000000000000FF"; CutZeros may
        // trim them later.
        return sResult.PadLeft(16, '0');
      }
      catch (Exception)
      {
        return "";
      }
    }


    /// <summary>
    /// Enable digit buttons
    /// </summary>
    /// <param name="bEnable">Enable buttons</param>
    private void EnableButtons(bool bEnable)
    {
      // Puts back the function names that EnableButtonsByDigitSystem replaced with A to F.
      BtnLog.Text = "log";
      BtnLn.Text = "ln";
      BtnOneDX.Text = "1/x";
      BtnSin.Text = "sin";
      BtnCos.Text = "cos";
      BtnTan.Text = "tan";

      // The same flag applies to every one of these buttons. The currency buttons follow their own
      // rule.
      EnableButton(BtnTan, bEnable);
      EnableButton(BtnCos, bEnable);
      EnableButton(BtnSin, bEnable);
      EnableButton(BtnOneDX, bEnable);
      EnableButton(BtnLn, bEnable);
      EnableButton(BtnLog, bEnable);
      EnableButton(BtnNine, bEnable);
      EnableButton(BtnEight, bEnable);
      EnableButton(BtnSeven, bEnable);
      EnableButton(BtnSix, bEnable);
      EnableButton(BtnFive, bEnable);
      EnableButton(BtnFour, bEnable);
      EnableButton(BtnThree, bEnable);
      EnableButton(BtnTwo, bEnable);
      EnableButton(BtnOne, bEnable);
      EnableButton(BtnZero, bEnable);
      EnableButton(BtnComma, bEnable);
      EnableButton(BtnPercent, bEnable);
      EnableButton(BtnPi, bEnable);
      CheckCurrencyButtonsEnable();
    }


    /// <summary>
    /// Enable digit buttons
    /// </summary>
    /// <param name="iBase">Number system</param>
    private void EnableButtonsByDigitSystem(int iBase)
    {
      // The six function buttons become the digits A to F.
      BtnLog.Text = "A";
      BtnLn.Text = "B";
      BtnOneDX.Text = "C";
      BtnSin.Text = "D";
      BtnCos.Text = "E";
      BtnTan.Text = "F";

      // A digit button is enabled when its value is below the base: base 8 keeps 0 to 7, and base
      // 12 adds A and B.
      EnableButton(BtnTan, (iBase >= 16));
      EnableButton(BtnCos, (iBase >= 15));
      EnableButton(BtnSin, (iBase >= 14));
      EnableButton(BtnOneDX, (iBase >= 13));
      EnableButton(BtnLn, (iBase >= 12));
      EnableButton(BtnLog, (iBase >= 11));
      EnableButton(BtnNine, (iBase >= 10));
      EnableButton(BtnEight, (iBase >= 9));
      EnableButton(BtnSeven, (iBase >= 8));
      EnableButton(BtnSix, (iBase >= 7));
      EnableButton(BtnFive, (iBase >= 6));
      EnableButton(BtnFour, (iBase >= 5));
      EnableButton(BtnThree, (iBase >= 4));
      EnableButton(BtnTwo, (iBase >= 3));
      EnableButton(BtnOne, (iBase >= 2));
      EnableButton(BtnZero, (iBase >= 1));
      // Fractions, percent and pi are always off in the whole-number systems.
      EnableButton(BtnPercent, false);
      EnableButton(BtnComma, false);
      EnableButton(BtnPi, false);
      CheckCurrencyButtonsEnable();
    }


    /// <summary>
    /// Enable or disable a control and redraw it
    /// </summary>
    private void EnableButton(Control tButton, bool bEnable)
    {
      // Refresh repaints the control at once.
      tButton.Enabled = bEnable;
      tButton.Refresh();
    }


    /// <summary>
    /// Enable, disable currency buttons depending of the currency values 
    /// </summary>
    private void CheckCurrencyButtonsEnable()
    {
      // The conversion buttons work only in decimal and with a defined factor.
      if (!RdbDEC.Checked || LblFactor.Text == ClassOptions.CALCULATOR_UNDEFINED)
      {
        EnableButton(BtnBaseCurrency, false);
        EnableButton(BtnTargetCurrency, false);

      }
      else
      {
        // Each button also needs a currency name and a non-empty pop-up.
        if (BtnBaseCurrency.Text == ClassOptions.CALCULATOR_UNDEFINED || PopBaseCurrency.Items.Count <= 0)
        {
          EnableButton(BtnBaseCurrency, false);
        }
        else
        {
          EnableButton(BtnBaseCurrency, true);
        }

        if (BtnTargetCurrency.Text == ClassOptions.CALCULATOR_UNDEFINED || PopTargetCurrency.Items.Count <= 0)
        {
          EnableButton(BtnTargetCurrency, false);
        }
        else
        {
          EnableButton(BtnTargetCurrency, true);
        }
      }
    }


    /// <summary>
    /// Check the text in the edit buffer
    /// </summary>
    /// <returns></returns>
    private bool EvaluateInput()
    {
      // The callers here ignore the return value and go by the display state instead.
      string sInput = MdtInput.Text;
      bool bInputIsZero;

      // A zero display is already valid.
      if (IsDisplayZero(true))
      {
        return true;
      }

      if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
      {
        // Any decimal text whose value parses as 0 becomes the zero display.
        bInputIsZero = (m_tOptions.StringToDouble(sInput) == 0);
        if (bInputIsZero)
        {
          SetDisplayZero();
        }
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
      {
        // Hex text is upper-cased and written back, so "ff" shows as "FF". Any character outside
        // 0-9 and A-F resets to zero and returns false.
        sInput = sInput.ToUpper();
        for (int iPos = 0; iPos < sInput.Length; iPos++)
        {
          if ((sInput[iPos] < '0') || (sInput[iPos] > '9'))
          {
            if ((sInput[iPos] < 'A') || (sInput[iPos] > 'F'))
            {
              SetDisplayZero();
              return false;
            }
          }
        }

        MdtInput.Text = sInput;
      }
      else if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
      {
        // Binary text may only hold 0 and 1.
        for (int iPos = 0; iPos < sInput.Length; iPos++)
        {
          if ((sInput[iPos] < '0') || (sInput[iPos] > '1'))
          {
            SetDisplayZero();
            return false;
          }
        }
      }
      // Custom-system text is not checked here; CustToDec returns 0 for characters outside its
      // alphabet.
      return true;
    }


    /// <summary>
    /// Cut the unneccessary zeros for hex, bin and custom numbers
    /// </summary>
    private void CutZeros()
    {
      // Reads the first character, so the display must not be empty.
      string sResult = "";
      string sInput = MdtInput.Text;
      int iPos;

      // Finds the first character that is not zero.
      for (iPos = 0; iPos < sInput.Length; iPos++)
      {
        if (sInput[iPos] != '0')
        {
          break;
        }
      }

      // Trims only when the option is on and the text starts with zero; for example, "000000FF"
      // becomes "FF".
      if (m_tOptions.m_bCutZeros && (sInput[0] == '0'))
      {
        for (int iPos2 = iPos; iPos2 < sInput.Length; iPos2++)
        {
          sResult = sResult + sInput[iPos2].ToString();
        }

        // A text of all zeros leaves nothing, so the zero display is set instead.
        if (sResult == "")
        {
          SetDisplayZero();
        }
        else
        {
          MdtInput.Text = sResult;
        }
      }
    }


    /// <summary>
    /// Check the MdtInput value
    /// </summary>
    /// <param name="bCombined"></param>
    /// <returns></returns>
    private bool IsDisplayZero(bool bCombined)
    {
      // Strict form: the text equals CALCULATOR_ZERO and the zero flag, which only SetDisplayZero
      // sets, is on.
      if (bCombined)
      {
        return ((MdtInput.Text == ClassOptions.CALCULATOR_ZERO) && m_bIsZero);
      }

      // Loose form: either condition is enough, so a typed entry equal to CALCULATOR_ZERO also
      // counts; the division check uses this form.
      return ((MdtInput.Text == ClassOptions.CALCULATOR_ZERO) || m_bIsZero);
    }


    /// <summary>
    /// Set MdtInput value to zero
    /// </summary>
    private void SetDisplayZero()
    {
      // Sets the text and the flag together, so the strict check in IsDisplayZero passes.
      MdtInput.Text = ClassOptions.CALCULATOR_ZERO;
      m_bIsZero = true;
    }



    /// <summary>
    /// Resize buttons after main dialog is resized
    /// </summary>
    private void ResizeButtons()
    {
      // The grid stays null until the constructor builds it.
      if (m_lltButtons == null)
      {
        return;
      }

      int iSize;
      int iTop;
      int iLeft;
      int iWidth;
      int iHeight;

      // Column width is the panel width minus both side margins and the gaps between columns,
      // split evenly; integer division drops the leftover pixels.
      iWidth = (PnlMain.Width - (2 * ClassOptions.CALCULATOR_POS_LEFT) - ((ClassOptions.CALCULATOR_BUTTONS_COLUMNS - 1) * ClassOptions.CALCULATOR_SPACE_BUTTONS)) / ClassOptions.CALCULATOR_BUTTONS_COLUMNS;
      // Height left below the input box.
      iSize = PnlMain.Height - MdtInput.Height; // usable space

      // When currencies are shown, one more row and one more gap share the height.
      if (MenShowCurrency.Checked)
      {
        iHeight = (iSize - ((ClassOptions.CALCULATOR_BUTTONS_ROWS + 2) * ClassOptions.CALCULATOR_SPACE_TOP)) / (ClassOptions.CALCULATOR_BUTTONS_ROWS + 1);
      }
      else
      {
        iHeight = (iSize - ((ClassOptions.CALCULATOR_BUTTONS_ROWS + 1) * ClassOptions.CALCULATOR_SPACE_TOP)) / ClassOptions.CALCULATOR_BUTTONS_ROWS;
      }

      // Rows start one gap below the input box.
      iTop = MdtInput.Top + MdtInput.Height + ClassOptions.CALCULATOR_SPACE_TOP;
      for (int iRow = 0; iRow < ClassOptions.CALCULATOR_BUTTONS_ROWS; iRow++)
      {
        iLeft = ClassOptions.CALCULATOR_POS_LEFT;

        for (int iCol = 0; iCol < ClassOptions.CALCULATOR_BUTTONS_COLUMNS; iCol++)
        {
          m_lltButtons[iRow][iCol].Left = iLeft;
          m_lltButtons[iRow][iCol].Top = iTop;
          m_lltButtons[iRow][iCol].Height = iHeight;
          m_lltButtons[iRow][iCol].Width = iWidth;
          iLeft += iWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
        }

        iTop += iHeight + ClassOptions.CALCULATOR_SPACE_TOP;
      }

      // The currency row sits one row below the row of BtnZero.
      if (MenShowCurrency.Checked)
      {
        iLeft = ClassOptions.CALCULATOR_POS_LEFT;
        BtnBaseCurrency.Left = iLeft;
        BtnBaseCurrency.Top = BtnZero.Top + iHeight + ClassOptions.CALCULATOR_SPACE_TOP;
        BtnBaseCurrency.Height = iHeight;
        // Each half is (6w + 4g) / 2 wide, so base button, gap and target button together span 6w
        // + 5g, the width of six columns with their five gaps.
        BtnBaseCurrency.Width = (6 * iWidth + 4 * ClassOptions.CALCULATOR_SPACE_BUTTONS) / 2;

        BtnTargetCurrency.Left = BtnBaseCurrency.Left + BtnBaseCurrency.Width + ClassOptions.CALCULATOR_SPACE_BUTTONS;
        BtnTargetCurrency.Top = BtnZero.Top + iHeight + ClassOptions.CALCULATOR_SPACE_TOP;
        BtnTargetCurrency.Height = iHeight;
        BtnTargetCurrency.Width = (6 * iWidth + 4 * ClassOptions.CALCULATOR_SPACE_BUTTONS) / 2;
      }

    }


    /// <summary>
    /// Load currencies from a file
    /// </summary>
    /// <param name="sFileName"></param>
    private bool LoadBaseCurrencyFile(string sFileName, bool bIgnoreOldSelection)
    {
      string sValue;
      bool bSuccess;
      ToolStripMenuItem tSubItem;
      ToolStripMenuItem tMenuItem = null;

      // Reloads the shared m_tCurrency; LoadTargetCurrencyFile loads it again from the same file.
      bSuccess = m_tCurrency.LoadFromFile(sFileName);
      // The pop-up is cleared even when loading fails.
      PopBaseCurrency.Items.Clear();

      if (bSuccess)
      {
        if (m_tCurrency.BaseCurrency != "")
        {
          BtnBaseCurrency.Text = m_tCurrency.BaseCurrency;

          // Index -1 adds the base currency itself as the first item, so a menu position equals
          // iPos + 1.
          for (int iPos = -1; iPos < m_tCurrency.Currencies.Count; iPos++)
          {
            if (iPos == -1)
            {
              tSubItem = new ToolStripMenuItem(m_tCurrency.BaseCurrency);
              sValue = "-1";
              tSubItem.Tag = sValue;
            }
            else
            {
              tSubItem = new ToolStripMenuItem(m_tCurrency.Currencies[iPos].Key);
              // Each rate is formatted through decimal, which prints without exponent notation,
              // and ReplaceSeparator adjusts its separator before it is kept in Tag.
              sValue = ((decimal)m_tCurrency.Currencies[iPos].Value).ToString();
              sValue = m_tOptions.ReplaceSeparator(sValue, false);
              tSubItem.Tag = sValue;
            }

            tSubItem.Click += PopBaseCurrency_Click;
            PopBaseCurrency.Items.Add(tSubItem);
            // Keeping the old selection picks the item at the stored position. If no item matches,
            // tMenuItem stays null and nothing is selected.
            if (!bIgnoreOldSelection && (iPos + 1 == m_tOptions.m_iBaseCurrencyMenuPos))
            {
              tMenuItem = tSubItem;
            }
            else if (bIgnoreOldSelection && (iPos + 1 == 0))
            {
              // Ignoring the old selection picks position 0, the base currency, and stores that
              // position.
              tMenuItem = tSubItem;
              m_tOptions.m_iBaseCurrencyMenuPos = 0;
            }
          }
        }

        // Selecting through the click handler sets the check mark, the button text and the factor.
        if (tMenuItem != null)
        {
          PopBaseCurrency_Click(tMenuItem, null);
        }

      }
      // The file becomes current even if it failed to load.
      m_tOptions.m_sCurrencyFile = sFileName;

      // An empty pop-up disables the button and marks both the button and the factor as undefined,
      // which blocks both conversions.
      PopBaseCurrency.Enabled = (PopBaseCurrency.Items.Count > 0);
      BtnBaseCurrency.Enabled = PopBaseCurrency.Enabled;
      if (!PopBaseCurrency.Enabled)
      {
        BtnBaseCurrency.Text = ClassOptions.CALCULATOR_UNDEFINED;
        LblFactor.Text = ClassOptions.CALCULATOR_UNDEFINED;
      }

      return bSuccess;
    }


    /// <summary>
    /// Load currencies from a file
    /// </summary>
    /// <param name="sFileName"></param>
    private bool LoadTargetCurrencyFile(string sFileName, bool bIgnoreOldSelection)
    {
      string sValue;
      bool bSuccess;
      ToolStripMenuItem tSubItem;
      ToolStripMenuItem tMenuItem = null;

      // Reloads m_tCurrency just as LoadBaseCurrencyFile does.
      bSuccess = m_tCurrency.LoadFromFile(sFileName);
      PopTargetCurrency.Items.Clear();

      if (bSuccess && m_tCurrency.BaseCurrency != "")
      {
        BtnTargetCurrency.Text = m_tCurrency.BaseCurrency;

        for (int iPos = -1; iPos < m_tCurrency.Currencies.Count; iPos++)
        {
          if (iPos == -1)
          {
            tSubItem = new ToolStripMenuItem(m_tCurrency.BaseCurrency);
            sValue = "-1";
            tSubItem.Tag = sValue;
          }
          else
          {
            tSubItem = new ToolStripMenuItem(m_tCurrency.Currencies[iPos].Key);
            sValue = ((decimal)m_tCurrency.Currencies[iPos].Value).ToString();
            sValue = m_tOptions.ReplaceSeparator(sValue, false);
            tSubItem.Tag = sValue;
          }

          tSubItem.Click += PopTargetCurrency_Click;
          PopTargetCurrency.Items.Add(tSubItem);
          // Same selection rule as on the base side, except the default is position 1, the first
          // currency after the base, so base and target differ. A file with no other currency
          // leaves the target unselected, showing the base name.
          if (!bIgnoreOldSelection && (iPos + 1 == m_tOptions.m_iTargetCurrencyMenuPos))
          {
            tMenuItem = tSubItem;
          }
          else if (bIgnoreOldSelection && (iPos + 1 == 1))
          {
            tMenuItem = tSubItem;
            m_tOptions.m_iTargetCurrencyMenuPos = 1;
          }
        }
      }

      // When an item is chosen, this runs after the base side has been loaded, so the factor is
      // computed with both buttons set from the new file.
      if (tMenuItem != null)
      {
        PopTargetCurrency_Click(tMenuItem, null);
      }

      m_tOptions.m_sCurrencyFile = sFileName;

      // Same rule as on the base side: an empty pop-up disables the button and marks both the
      // button and the factor as undefined.
      PopTargetCurrency.Enabled = (PopTargetCurrency.Items.Count > 0);
      BtnTargetCurrency.Enabled = PopTargetCurrency.Enabled;
      if (!PopTargetCurrency.Enabled)
      {
        BtnTargetCurrency.Text = ClassOptions.CALCULATOR_UNDEFINED;
        LblFactor.Text = ClassOptions.CALCULATOR_UNDEFINED;
      }

      return bSuccess;
    }


    /// <summary>
    /// Load currencies from folder
    /// </summary>
    /// <param name="sFolder"></param>
    private bool LoadCurrencies(string sFolder)
    {
      // Any failure, such as a missing folder, returns false; the callers here don't check the
      // result.
      try
      {
        ToolStripMenuItem tSubItem;
        // A separate reader keeps the folder scan from changing m_tCurrency.
        ClassCurrency tCurrency = new ClassCurrency(m_tOptions.m_sCharsetInternal);

        MenCurrency.DropDownItems.Clear();

        foreach (string sCurFile in Directory.GetFiles(sFolder, "*" + ClassCurrency.CURRENCY_EXTENSION))
        {
          // Every currency file in the folder becomes a menu item, except files whose path
          // contains CURRENCYDEF_FILE_DEF.
          if (File.Exists(sCurFile) && !sCurFile.Contains(ClassCurrencyDefaults.CURRENCYDEF_FILE_DEF))
          {
            if (tCurrency.LoadFromFile(sCurFile))
            {
              // The item shows the file's title, or its base currency when the title is empty.
              string sTitle = tCurrency.Title;

              if (sTitle == "")
              {
                sTitle = tCurrency.BaseCurrency;
              }

              tSubItem = new ToolStripMenuItem(sTitle);
              // Tag keeps the full path, which MenCurrency_Click loads.
              tSubItem.Tag = sCurFile;
              // The item for the current file is checked.
              if (sCurFile == m_tOptions.m_sCurrencyFile)
              {
                tSubItem.Checked = true;
              }

              tSubItem.Click += new EventHandler(MenCurrency_Click);
              MenCurrency.DropDownItems.Add(tSubItem);
            }
          }
        }

        // The menu is enabled only when at least one file was listed.
        MenCurrency.Enabled = MenCurrency.DropDownItems.Count > 0;

        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }


    /// <summary>
    /// Prepare the menu for language selection
    /// </summary>
    /// <param name="sDefLanguage"></param>
    private void SetLanguageMenu(string sDefLanguage)
    {
      string sName = "";
      string sFilename = "";
      string sDefault = "";
      ClassInit tClassInitLanguageList = new ClassInit(false, m_tOptions.m_sCharsetInternal);

      // The list of language names and file names lies in the home folder.
      m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;

      // A stored language name wins; otherwise the list's default entry is used below.
      if (sDefLanguage != "")
      {
        sDefault = sDefLanguage;
      }

      m_tOptions.m_sLanguageFile = "";
      // Texts are assigned once with an empty file name before the list is read, so every caption
      // and message is set even if the list can't be loaded.
      SetLanguage("");

      if (tClassInitLanguageList.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
      {
        if (sDefault == "")
        {
          sDefault = tClassInitLanguageList.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
        }

        if (m_tOptions.m_sLanguageFile == "")
        {
          sName = tClassInitLanguageList.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
          sFilename = tClassInitLanguageList.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

          // Name and file entries are walked in parallel until either runs out. The first name
          // equal to the default sets the language file and name.
          while ((sName != "") && (sFilename != ""))
          {
            if (sName == sDefault)
            {
              m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sFilename;
              m_tOptions.m_sLanguageName = sDefault;
              break;
            }

            sName = tClassInitLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
            sFilename = tClassInitLanguageList.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
          }
        }
        // Loads the matched file; with no match, the file name stays empty.
        SetLanguage(m_tOptions.m_sLanguageFile);
      }
    }


    /// <summary>
    /// Load a LNG file for language selection
    /// </summary>
    /// <param name="sLanguageFile"></param>
    private void SetLanguage(string sLanguageFile)
    {
      // The second argument of each EntryGetString call below is the English text for that
      // caption.
      m_tLanguage.LoadFromFile(sLanguageFile, true);

      MenFile.Text                = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
      MenExit.Text                = m_tLanguage.EntryGetString("FrmMain.MenExit", "Quit");

      MenView.Text                = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
      MenShowBillSheet.Text       = m_tLanguage.EntryGetString("FrmMain.MenShowBillSheet", "Bill sheet");
      MenShowCurrency.Text        = m_tLanguage.EntryGetString("FrmMain.MenShowCurrency", "Currency");
      MenShowFactor.Text          = m_tLanguage.EntryGetString("FrmMain.MenShowFactor", "Factor");
      MenAlwaysOnTop.Text         = m_tLanguage.EntryGetString("FrmMain.MenAlwaysOnTop", "Always on top");
      MenBillSheetEditor.Text     = m_tLanguage.EntryGetString("FrmMain.MenBillSheetEditor", "Bill sheet editor");
      MenCurrencyEditor.Text      = m_tLanguage.EntryGetString("FrmMain.MenCurrencyEditor", "Currency editor");
      MenOptions.Text             = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
      MenLanguage.Text            = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");

      MenCurrency.Text            = m_tLanguage.EntryGetString("FrmMain.MenCurrency", "Currency");

      MenHelp.Text                = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
      MenUsage.Text               = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
      MenLicense.Text             = m_tLanguage.EntryGetString("FrmMain.MenLicense", "License");
      MenReadMe.Text              = m_tLanguage.EntryGetString("FrmMain.MenReadMe", "Changes");
      MenCheckUpdate.Text         = m_tLanguage.EntryGetString("FrmMain.MenCheckUpdate", "Check for update");
      MenInfo.Text                = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");

      PopCut.Text                 = m_tLanguage.EntryGetString("FrmMain.PopCut", "Cut");
      PopCopy.Text                = m_tLanguage.EntryGetString("FrmMain.PopCopy", "Copy");
      PopPaste.Text               = m_tLanguage.EntryGetString("FrmMain.PopPaste", "Paste");
      PopSelectAll.Text           = m_tLanguage.EntryGetString("FrmMain.PopSelectAll", "Select all");
      PopPrint.Text               = m_tLanguage.EntryGetString("FrmMain.PopPrint", "Print");
      PopDelete.Text = m_tLanguage.EntryGetString("FrmMain.PopDelete", "Delete");
      PopBillsheetEditor.Text     = m_tLanguage.EntryGetString("FrmMain.PopBillsheetEditor", "Bill sheet editor");

      RdbDEC.Text                 = m_tLanguage.EntryGetString("FrmMain.RdbDEC", "DEC");
      RdbBIN.Text                 = m_tLanguage.EntryGetString("FrmMain.RdbBIN", "BIN");
      RdbHEX.Text                 = m_tLanguage.EntryGetString("FrmMain.RdbHEX", "HEX");
      // The custom caption adds the base, while m_sMCUST keeps the bare word so that ApplyOptions
      // can rebuild the caption when the base changes.
      RdbCUST.Text                = m_tLanguage.EntryGetString("FrmMain.RdbCUST", "CUST") + " [" + m_tOptions.m_iCustBase.ToString() + "]";
      m_sMCUST                    = m_tLanguage.EntryGetString("FrmMain.RdbCUST", "CUST");

      m_sMError                   = m_tLanguage.EntryGetString("FrmMain.m_sMError", "Error occured.");
      m_sMDivisionByZero          = m_tLanguage.EntryGetString("FrmMain.m_sMDivisionByZero", "Division by zero.");
      m_sMInvalidInput            = m_tLanguage.EntryGetString("FrmMain.m_sMInvalidInput", "Invalid input.");
      m_sMUndefined               = m_tLanguage.EntryGetString("FrmMain.m_sMUndefined", "Not defined.");
      m_sMResultIsTooBig          = m_tLanguage.EntryGetString("FrmMain.m_sMResultIsTooBig", "Result is too big.");
      // Starts with a dash because BtnBaseCurrency_Click appends it directly to the currency name.
      m_sMFactorIsZero            = m_tLanguage.EntryGetString("FrmMain.m_sMFactorIsZero", "-factor is zero.");
      m_sMMemoryContent           = m_tLanguage.EntryGetString("FrmMain.m_sMMemoryContent", "(Memory-Content):");
      m_sMFunction                = m_tLanguage.EntryGetString("FrmMain.m_sMFunction", "Function: ");
      m_sMFunctionOf              = m_tLanguage.EntryGetString("FrmMain.m_sMFunctionOf", " of ");
      m_sMTo                      = m_tLanguage.EntryGetString("FrmMain.m_sMTo", " to ");

      // Tooltips are set only for the input box, the clear buttons and the memory buttons.
      TolTip.SetToolTip(MdtInput, m_tLanguage.EntryGetString("FrmMain.MdtInput", "Numeric input"));
      TolTip.SetToolTip(BtnCE, m_tLanguage.EntryGetString("FrmMain.BtnCE", "Clear entry"));
      TolTip.SetToolTip(BtnAC, m_tLanguage.EntryGetString("FrmMain.BtnAC", "Clear all"));
      TolTip.SetToolTip(BtnMC, m_tLanguage.EntryGetString("FrmMain.BtnMC", "Clear memory"));
      TolTip.SetToolTip(BtnMR, m_tLanguage.EntryGetString("FrmMain.BtnMR", "Recall memory content"));
      TolTip.SetToolTip(BtnMS, m_tLanguage.EntryGetString("FrmMain.BtnMS", "Set memory"));
      TolTip.SetToolTip(BtnMPlus, m_tLanguage.EntryGetString("FrmMain.BtnMPlus", "Add to memory"));

      // The input pop-up and the factor caption reuse texts loaded above.
      PopInputCopy.Text = PopCopy.Text;
      PopInputPaste.Text = PopPaste.Text;
      LblFactorCaption.Text = MenShowFactor.Text;

    }
  }

}
