/*
 * Holds the calculator's constants, its user settings and the helpers that read, write and apply
 * them. A caller creates ClassOptions, whose constructor fills every field with defaults scaled to
 * the screen DPI. InitHomeFolders then picks the folder for settings files, and LoadIniFile
 * overlays saved values, so the defaults it falls back to depend on that folder. SaveIniFile
 * writes the same keys back. The nested ClassFormPosition carries one window's bounds between a
 * Form, the screen and ClassInit entries. Number, charset, font and process helpers wrap their
 * calls so that failures yield a fallback value instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Calculator
{
	/** 
	 <summary>
	 
	 ClassOptions
	
	 - Basic functions
	 - Application settings
	 - Loading/saving settings
	 
	</summary>
	*/
	public class ClassOptions
    {
        // Static data
        public static string LANGUAGE_FILE 			= "Calculator_Languages.ini";
        public static string LANGUAGE_DEFAULT	    = "LanguageDefault";
        public static string LANGUAGE_NAME		    = "LanguageName";
        public static string LANGUAGE_FILENAME	    = "LanguageFile";
        public static string LANGUAGE_INTERNAL		= "English";

        /// <summary>
        /// These two names form the nested folder levels that InitHomeFolders builds under
        /// ApplicationData and CreateInfoFile builds under CommonApplicationData; CALCULATOR_INFO
        /// is the file name placed inside the common one.
        /// </summary>
        public static string ALTERNATE_PATH			= "Brightvale";
        public static string CALCULATOR_CAPTION	    = "Brightvale Calculator";
        public static string CALCULATOR_PATH		= "Calculator";
        public static string CALCULATOR_FILE	    = "Calculator.ini";
        public static string CALCULATOR_INFO	    = "Installation.ini";
        
        /// <summary>
        /// CreateInfoFile compares this whole string verbatim with the Version entry of the info
        /// file, so any edit to it, even in spacing, makes that file be rewritten.
        /// </summary>
        public static string CALCULATOR_VERSION      = "Version 3.960 (2026-11-02)";
        public static string CALCULATOR_VERSION_CHECK = "3.960";
        public static string CALCULATOR_VERSION_CHECK_WEBLINK = "http://www.brightvale.example/pages/c_calculator.php?lang=ENG&progvers=";

        public static string CALCULATOR_LICENSE_FILE = "Calculator_License.txt";
        public static string CALCULATOR_README_FILE  = "Calculator_Readme.txt";

        /// <summary>
        /// SavePath.ini is only looked for beside the executable; UseExeFilePath set to "1" selects
        /// that directory, otherwise ApplicationStorage may name an existing folder.
        /// </summary>
        public static string   CALCULATOR_STORAGE           = "SavePath.ini";
        public static string   CALCULATOR_STORAGE_VAL       = "ApplicationStorage";
        public static string   CALCULATOR_STORAGE_EXEPATH   = "UseExeFilePath";

        /// <summary>
        /// Key names that CreateInfoFile writes into the installation info file, one entry each.
        /// </summary>
        public static string   CALCULATOR_INFO_INSTALLDIR   = "InstallationDirectory";
        public static string   CALCULATOR_INFO_LANGUAGEFILE = "LanguageFile";
        public static string   CALCULATOR_INFO_VERSION      = "Version";
        public static string   CALCULATOR_INFO_INSTALLDATE  = "InstallDate";
        public static string   CALCULATOR_INFO_INIFILE      = "IniFile";
        
        /// <summary>
        /// Custom DateTime format with a 24-hour clock (HH), used for the install date entry.
        /// </summary>
        public static string   CALCULATOR_INFO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public static string CALCULATOR_CHARSET_DEF = "utf-8";

        /// <summary>
        /// CALCULATOR_ZERO is what DoubleToString returns on failure and the fallback for
        /// StateInput when loading.
        /// </summary>
        public static string CALCULATOR_ZERO        = "0";
        /// <summary>
        /// CALCULATOR_LINEFEED_SHEET, not the CR/LF string above it, is the default for
        /// m_sLineFeed; CALCULATOR_SEPARATOR is the default decimal separator placed in
        /// m_tNumberInfo.
        /// </summary>
        public static string CALCULATOR_LINEFEED    = "\r\n";
        public static string CALCULATOR_SEPARATOR   = ",";
        public static string CALCULATOR_LINEFEED_SHEET = "_____________";
        public static string CALCULATOR_UNDEFINED   = "N/A";

        /// <summary>
        /// Reference DPI: the default window sizes below are in pixels at 96 DPI, and CalcDPIValue
        /// scales them up from this base.
        /// </summary>
        public static int CALCULATOR_DEF_DPI  = 96;
        public static int CALCULATOR_WINDOW_DEFWIDTH = 290;
        public static int CALCULATOR_WINDOW_DEFHEIGHT = 440;
        public static int CALCULATOR_CURRENCY_DEFWIDTH = 700;
        public static int CALCULATOR_CURRENCY_DEFHEIGHT = 480;
        public static int CALCULATOR_BILLSHEET_DEFHEIGHT = 80;
        public static int CALCULATOR_POS_LEFT        = 3;
        public static int CALCULATOR_SPACE_TOP       = 2;
        public static int CALCULATOR_SPACE_BUTTONS   = 2;

        /// <summary>
        /// Equals int.MaxValue, 2147483647.
        /// </summary>
        public static int CALCULATOR_MAXVALUE  = 0x7FFFFFFF;

        /// <summary>
        /// Default custom number base, with the bounds 2 and 16 around it; nothing in this class
        /// checks a loaded CustBase against them.
        /// </summary>
        public static int CALCULATOR_CUSTBASE  = 8;
        public static int CALCULATOR_CUSTBASE_MIN  = 2;
        public static int CALCULATOR_CUSTBASE_MAX  = 16;

        /// <summary>
        /// Operation codes as plain ints, with 0 meaning no pending operation.
        /// </summary>
        public static int CALCULATOR_OPERATION_NONE = 0;
        public static int CALCULATOR_OPERATION_ADD = 1;
        public static int CALCULATOR_OPERATION_SUB = 2;
        public static int CALCULATOR_OPERATION_MUL = 3;
        public static int CALCULATOR_OPERATION_DIV = 4;
        public static int CALCULATOR_OPERATION_POW = 5;                // X^y

        /// <summary>
        /// Digit system codes; m_iDigitSystem holds one of them and is saved under the key
        /// DigitSystem, defaulting to DEC.
        /// </summary>
        public static int CALCULATOR_SYSTEM_DEC  = 1;
        public static int CALCULATOR_SYSTEM_HEX  = 2;
        public static int CALCULATOR_SYSTEM_BIN  = 3;
        public static int CALCULATOR_SYSTEM_CUST = 4;
        
        /// <summary>
        /// Button grid of 6 columns by 6 rows.
        /// </summary>
        public static int CALCULATOR_BUTTONS_COLUMNS = 6;
        public static int CALCULATOR_BUTTONS_ROWS    = 6;

        /// <summary>
        /// The literals carry more digits than a double holds, so each is rounded to the nearest
        /// double at compile time.
        /// </summary>
        public static double CALCULATOR_PI = 3.141592653589793238462643383279502884197;
        public static double CALCULATOR_E  = 2.718281828459045235360287471352662497757;

        /// <summary>
        /// Light and dark variants come in pairs; the constructor registers only the light ones in
        /// m_tFormColors, under the names Background, Normal, Special, Function and Currency.
        /// </summary>
        public static Color CALCULATOR_COLOR_BACKGROUND           = Color.LightSteelBlue;
        public static Color CALCULATOR_COLOR_BACKGROUND_DARK      = Color.FromArgb(56, 89, 135);
        public static Color CALCULATOR_COLOR_BUTTONNORMAL         = Color.Lavender;
        public static Color CALCULATOR_COLOR_BUTTONNORMAL_DARK    = Color.FromArgb(105, 105, 105);
        public static Color CALCULATOR_COLOR_BUTTONSPECIAL        = Color.Tomato;
        public static Color CALCULATOR_COLOR_BUTTONSPECIAL_DARK   = Color.FromArgb(225, 79, 51);
        public static Color CALCULATOR_COLOR_BUTTONFUNCTION       = Color.SkyBlue;
        public static Color CALCULATOR_COLOR_BUTTONFUNCTION_DARK  = Color.FromArgb(29, 146, 211);
        public static Color CALCULATOR_COLOR_BUTTONCURRENCY       = Color.Gold;
        public static Color CALCULATOR_COLOR_BUTTONCURRENCY_DARK  = Color.FromArgb(168, 142, 0);

        /** 
         <summary>
         Form position and size
        </summary>
        */
        public class ClassFormPosition
        {
            /// <summary>
            /// IsInVisibleScreenArea rejects any size below the two minimums; the default size is
            /// used by the parameterless constructor at position 0,0.
            /// </summary>
            private static int FORMPOS_MINWIDTH = 50;
            private static int FORMPOS_MINHEIGHT = 50;
            private static int FORMPOS_DEFWIDTH = 600;
            private static int FORMPOS_DEFHEIGHT = 400;

            // Variables: Window position and size
            public int Left { get; set; }
            public int Top { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public bool Maximized { get; set; }

            /** 
             <summary>
             Constructor
             */
            public ClassFormPosition()
            {
                // Init position
                InitFormPosition(0, 0, FORMPOS_DEFWIDTH, FORMPOS_DEFHEIGHT, false);
            }

            /** 
             <summary>
             Constructor
            </summary>
            */
            public ClassFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
            {
                // Init position
                InitFormPosition(Left, Top, Width, Height, Maximized);
            }

            /** 
             <summary>
             Init form position
            </summary>
            */
            public void InitFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
            {
                // Both constructors route through here, so this is the single place where all five
                // values are assigned together.
                this.Left = Left;
                this.Top = Top;
                this.Width = Width;
                this.Height = Height;
                this.Maximized = Maximized;
            }

            /**
             <summary>
             Is in visible screen area
             </summary>
             */
            public bool IsInVisibleScreenArea()
            {
                // Checks the stored bounds against the screen and may also change them: a window
                // lying partly off screen is shrunk to the working area if needed and centred, and
                // the method then reports true. It returns false for a size under the minimums,
                // for any exception, and for bounds that fit inside but equal the area's full
                // width or height.
                try
                {
                    // Var init
                    Rectangle TmpRect = SystemInformation.WorkingArea;
                    // On multi-monitor setups the virtual screen is wider than the primary working
                    // area and is used for the bounds test, so a window on a second monitor still
                    // passes.
                    Rectangle TmpRectVirtual = SystemInformation.VirtualScreen;
                    // A copy of the primary working area is kept because shrinking and centring
                    // always use the primary area, even when the test ran against the virtual
                    // screen.
                    Rectangle TmpRectOrigin = TmpRect;
      
                    // At first, check minimum size
                    if (Width < FORMPOS_MINWIDTH || Height < FORMPOS_MINHEIGHT)
                        return false;

                    // Use Virtual screen if resolution is higher than working area
                    if (TmpRectVirtual.Width > TmpRect.Width)
                        TmpRect = TmpRectVirtual;

                    // Check bounds
                    if (Left >= TmpRect.Left && Left + Width <= TmpRect.Right && Top >= TmpRect.Top && Top + Height <= TmpRect.Bottom && Width < TmpRect.Width && Height < TmpRect.Height)
                        return true;
                    else
                    {
                        // This is the exact negation of the four edge tests above, so it is
                        // reached whenever an edge lies outside; the else case is a window inside
                        // the area whose width or height equals the area's.
                        if (Left < TmpRect.Left || Left + Width > TmpRect.Right || Top < TmpRect.Top || Top + Height > TmpRect.Bottom)
                        {
                            // Is wider than screen?
                            if (Width > TmpRect.Width)
                                Width = TmpRectOrigin.Width;

                            // Is higher than screen?
                            if (Height > TmpRect.Height)
                                Height = TmpRectOrigin.Height;

                            // Set to default position
                            Left = (TmpRectOrigin.Width - Width) / 2;
                            // Example: working area 1920x1040, virtual screen 3840 wide, stored
                            // window at Left 4000 and Width 600; the right edge 4600 exceeds 3840,
                            // so Left becomes (1920-600)/2 = 660 and a height of 400 gives Top
                            // (1040-400)/2 = 320. Centring uses only the area's size, not its
                            // Left/Top offset.
                            Top = (TmpRectOrigin.Height - Height) / 2;

                            return true;
                        }
                        else
                            return false;
                    }
                }
                catch (Exception)
                {
                    // On any exception the bounds count as not visible, so SetToForm leaves the
                    // form's own bounds alone.
                    return false;
                }
            }

            /**
            Get position from form
            */
            public void GetFromForm(Form FrmSource, bool WasMaximized)
            {
                // Normal position
                Left = FrmSource.Left;
                Top = FrmSource.Top;
                Width = FrmSource.Width;
                Height = FrmSource.Height;

                // Maximized or minimized, get bounds
                if (FrmSource.WindowState != FormWindowState.Normal)
                {
                    // While maximized or minimized, the form's Left/Top/Width/Height describe that
                    // state, so RestoreBounds is read to store the normal-state rectangle that
                    // will be restored next time.
                    Left = FrmSource.RestoreBounds.Left;
                    Top = FrmSource.RestoreBounds.Top;
                    Width = FrmSource.RestoreBounds.Width;
                    Height = FrmSource.RestoreBounds.Height;
                }

                // Minimized
                if (FrmSource.WindowState == FormWindowState.Minimized)
                    Maximized = WasMaximized;
                else
                {
                    // Maximized
                    Maximized = FrmSource.WindowState == FormWindowState.Maximized;
                }
            }

            /**
             Set position to form
             */
            public void SetToForm(Form FrmDest)
            {
                // External change possible
                if (IsInVisibleScreenArea())
                {
                    // Bounds are applied only when IsInVisibleScreenArea accepts them, which may
                    // already have centred them; the maximized state is applied afterwards so that
                    // un-maximizing returns to these bounds.
                    FrmDest.Left = Left;
                    FrmDest.Top = Top;
                    FrmDest.Width = Width;
                    FrmDest.Height = Height;
                }

                // Set maximized state
                if (Maximized)
                    FrmDest.WindowState = FormWindowState.Maximized;
            }

            /** 
             <summary>
             Load from init
             </summary>
             */
            public void LoadFromClassInit(string sPhrase, ClassInit tInit, ClassFormPosition tDefaultPos)
            {
                // Keys are the prefix plus the property name, e.g. "WinPos" gives WinPosTop,
                // WinPosLeft, WinPosWidth, WinPosHeight and WinPosMaximized; each fallback comes
                // from the matching field of tDefaultPos.
                Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
                Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
                Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
                Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
                Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
            }

            /**
             <summary>
             Save to init
             </summary>
             */
            public void SaveToClassInit(string sPhrase, ref ClassInit tInit)
            {
                // Writes the same five prefixed keys that LoadFromClassInit reads, so one prefix
                // must be used for both.
                tInit.EntryAddInt(sPhrase + "Top", Top);
                tInit.EntryAddInt(sPhrase + "Left", Left);
                tInit.EntryAddInt(sPhrase + "Width", Width);
                tInit.EntryAddInt(sPhrase + "Height", Height);
                tInit.EntryAddBool(sPhrase + "Maximized", Maximized);                
            }

        }

        /** Parameters */
        public string[] m_saArgs;
        /// <summary>
        /// Used to join every folder and file path built in this class; InitHomeFolders makes both
        /// m_sHomeBase and m_sAppDir end with it.
        /// </summary>
        public string m_sPathSeparator         = Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// m_sCharsetInternal is the charset handed to every ClassInit created here and to
        /// ClassCurrencyDefaults; m_sCharset is only stored and reloaded. Both are passed through
        /// CheckCharset on load.
        /// </summary>
        public string m_sCharset               = CALCULATOR_CHARSET_DEF;
        public string m_sCharsetInternal       = CALCULATOR_CHARSET_DEF;

        public string m_sFileName              = "";

        /// <summary>
        /// m_sHomeBase is the executable's directory; m_sAppDir is where settings live, chosen by
        /// InitHomeFolders; both end with the path separator once set.
        /// </summary>
        public string m_sHomeBase              = "";
        public string m_sAppDir                = "";

        /** Language name (in Calculator.ini file) */
        public string m_sLanguageName          = "";

        /** File name for current language */
        public string m_sLanguageFile          = "";

        /** File name for all available languages */
        public string m_sLanguagesFile         = "";

        /** License file name (...Calculator_License.txt) */
        public string m_sLicenseFile           = "";

        /** Readme file name (...Calculator_Readme.txt) */
        public string m_sReadMeFile            = "";

        /** Ini file name (...Calculator.ini) */
        public string m_sIniFile               = "";

        /** Currency file path */
        public string m_sCurrencyPath          = "";

        /** Currency file */
        public string m_sCurrencyFile          = "";

        /// <summary>
        /// Font names and sizes start from the system menu font in the constructor and are replaced
        /// on load.
        /// </summary>
        public string m_sFontName;
        public string m_sButtonFontName;
        /// <summary>
        /// Set to CALCULATOR_LINEFEED_SHEET by default and stored under the key LineFeed.
        /// </summary>
        public string m_sLineFeed;
        /// <summary>
        /// These three strings are saved and loaded as-is; on load StateInput falls back to "0" and
        /// the others to empty.
        /// </summary>
        public string m_sStateInput            = "";
        public string m_sStateBillsheet        = "";
        public string m_sStateMemory           = "";

        /// <summary>
        /// True only when SavePath.ini selected the storage folder; when it is true InitHomeFolders
        /// skips writing the installation info file.
        /// </summary>
        public bool m_bUserDefStorage          = false;

        /// <summary>
        /// Screen DPI measured once in the constructor; CalcDPIValue scales by it.
        /// </summary>
        public int m_iDPIValue;
        public int m_iCustBase;
        public int m_iBillSheetHeight;
        public int m_iDigitSystem;
        public int m_iBaseCurrencyMenuPos;             // Position from left side
        public int m_iTargetCurrencyMenuPos;           // Position from left side

        public float m_fFontSize;
        public float m_fButtonFontSize;

        /// <summary>
        /// When true, SaveIniFile writes LanguageName as empty. On load it defaults to true when
        /// the key is absent, while the constructor sets it false.
        /// </summary>
        public bool m_bNoIniLanguageName;
        public bool m_bUseBuildInFont;
        public bool m_bUseFontSettings;
        public bool m_bShowBillSheet;
        public bool m_bShowFactor;
        public bool m_bShowCurrency;
        public bool m_bCutZeros;
        public bool m_bAlwaysOnTop;
        public bool m_bStoreState;
        public bool m_bRightAlignedBillsheet;
        public bool m_bUseSystemButtonColors;
        public bool m_bECBUse;
        public bool m_bECBRefresh;

        /// <summary>
        /// These two Font objects are not assigned in this class.
        /// </summary>
        public Font m_tFont;
        public Font m_tButtonFont;

        /** Main Windows position and size */
        public ClassFormPosition m_tWindowPos;

        /** Default Main Windows position and size */
        public ClassFormPosition m_tWindowPosDef;

        /** Editor Windows position and size */
        public ClassFormPosition m_tEditorPos;

        /** Currency Windows position and size */
        public ClassFormPosition m_tCurrencyPos;

        /** Currency Windows position and size default */
        public ClassFormPosition m_tCurrencyPosDef;

        /// <summary>
        /// Holds the decimal separator used by StringToDouble, DoubleToString and ReplaceSeparator;
        /// it is set from CALCULATOR_SEPARATOR and then from the DecimalSeparator entry.
        /// </summary>
        public NumberFormatInfo m_tNumberInfo;

        /// <summary>
        /// Current colors; m_tFormColorsDef is a copy of the initial values that serves as the
        /// fallback when loading.
        /// </summary>
        public ClassFormColors m_tFormColors;

        /** Form colors default */
        public ClassFormColors m_tFormColorsDef;

        /** Currency defaults */
        public ClassCurrencyDefaults m_tCurrencyDefaults;

        /** 
        <summary>
        Constructor
        */
        public ClassOptions()
        {
            // Default fonts
            m_sFontName      = SystemFonts.MenuFont.Name;
            m_sButtonFontName= SystemFonts.MenuFont.Name;

            // Default font size
            m_fFontSize = SystemFonts.MenuFont.Size;
            m_fButtonFontSize = SystemFonts.MenuFont.Size;

            // Default line feed
            m_sLineFeed = CALCULATOR_LINEFEED_SHEET;

            // Default flags
            m_bUserDefStorage     = false;
            // Must be measured before the window defaults below, because CalcDPIValue reads
            // m_iDPIValue; before this line it is still 0, so no scaling would happen.
            m_iDPIValue           = GetDPIValue();

            // Basic default parameters
            m_iCustBase           = CALCULATOR_CUSTBASE;
            // Default pixel height for the bill sheet, saved as BillSheetHeight; it is not
            // DPI-scaled here.
            m_iBillSheetHeight    = CALCULATOR_BILLSHEET_DEFHEIGHT;

            // Calculator base modes
            m_iDigitSystem        = CALCULATOR_SYSTEM_DEC;

            // Currency menu position
            m_iBaseCurrencyMenuPos   = 0;
            // Menu positions counted from the left side: base currency first (0), target second
            // (1).
            m_iTargetCurrencyMenuPos = 1;

            // These constructor defaults match the fallbacks in LoadIniFile, except
            // NoIniLanguageName, which is false here and true there.
            m_bNoIniLanguageName  = false;
            m_bUseBuildInFont     = false;
            m_bUseFontSettings    = false;
            m_bShowBillSheet      = true;
            m_bShowFactor         = true;
            m_bShowCurrency       = true;
            m_bCutZeros           = true;
            m_bAlwaysOnTop        = false;
            m_bStoreState         = false;
            m_bRightAlignedBillsheet = true;
            m_bUseSystemButtonColors = false;
            
            // ECB data
            m_bECBUse             = true;
            // Stored and reloaded under ECBUse and ECBRefresh; on load the current values serve as
            // the fallbacks.
            m_bECBRefresh         = true;

            // Form position and size
            m_tWindowPosDef = new ClassFormPosition((Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CALCULATOR_WINDOW_DEFWIDTH)) / 2,
                                                    (Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CALCULATOR_WINDOW_DEFHEIGHT)) / 2,
                                                    CalcDPIValue(CALCULATOR_WINDOW_DEFWIDTH),
                                                    CalcDPIValue(CALCULATOR_WINDOW_DEFHEIGHT),
                                                    false);

            // The main window starts at its default rectangle. It is a separate instance, so later
            // changes leave m_tWindowPosDef intact for use as the load fallback.
            m_tWindowPos = new ClassFormPosition(m_tWindowPosDef.Left,
                                                 m_tWindowPosDef.Top,
                                                 m_tWindowPosDef.Width,
                                                 m_tWindowPosDef.Height,
                                                 false);

            // The editor window has no defaults of its own; it starts from and later falls back to
            // the main window's default rectangle.
            m_tEditorPos = new ClassFormPosition(m_tWindowPosDef.Left,
                                                 m_tWindowPosDef.Top,
                                                 m_tWindowPosDef.Width,
                                                 m_tWindowPosDef.Height,
                                                 false);

            // Centred on the primary screen: at 96 DPI on a 1920x1080 screen this gives Left
            // (1920-700)/2 = 610 and Top (1080-480)/2 = 300.
            m_tCurrencyPosDef = new ClassFormPosition((Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CALCULATOR_CURRENCY_DEFWIDTH)) / 2,
                                                      (Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CALCULATOR_CURRENCY_DEFHEIGHT)) / 2,
                                                      CalcDPIValue(CALCULATOR_CURRENCY_DEFWIDTH),
                                                      CalcDPIValue(CALCULATOR_CURRENCY_DEFHEIGHT),
                                                      false);

            m_tCurrencyPos = new ClassFormPosition(m_tCurrencyPosDef.Left,
                                                   m_tCurrencyPosDef.Top,
                                                   m_tCurrencyPosDef.Width,
                                                   m_tCurrencyPosDef.Height,
                                                   false);

            // Number format - decimal separator
            m_tNumberInfo = new NumberFormatInfo();
            // A fresh NumberFormatInfo with only the decimal separator changed, so parsing and
            // formatting do not follow the user's regional settings.
            m_tNumberInfo.NumberDecimalSeparator = ClassOptions.CALCULATOR_SEPARATOR;

            // Default colors
            m_tFormColors = new ClassFormColors();
            // The names given here are the ones under which ClassFormColors keeps each default
            // color.
            m_tFormColors.SetCustomColor("Background", CALCULATOR_COLOR_BACKGROUND);
            m_tFormColors.SetCustomColor("Normal", CALCULATOR_COLOR_BUTTONNORMAL);
            m_tFormColors.SetCustomColor("Special", CALCULATOR_COLOR_BUTTONSPECIAL);
            m_tFormColors.SetCustomColor("Function", CALCULATOR_COLOR_BUTTONFUNCTION);
            m_tFormColors.SetCustomColor("Currency", CALCULATOR_COLOR_BUTTONCURRENCY);
            // Runs after all five colors are registered; the argument is 16.
            m_tFormColors.InitColorDialogCustomColors(16);

            // Filled with defaults
            m_tFormColorsDef = new ClassFormColors();
            // The defaults copy is taken after every color is set, so it holds the initial
            // palette; LoadIniFile falls back to it for missing color entries.
            m_tFormColors.CopyTo(ref m_tFormColorsDef);

            // Create currency defaults
            m_tCurrencyDefaults = new ClassCurrencyDefaults(m_sCharsetInternal);
        }

        /** 
        <summary>
        Save options to file
        </summary>
        <param name="sFileName">File name</param>
        <returns>Operation successful?</returns>
        */
        public bool SaveIniFile(string sFileName)
        { 
      	    // Create ini instance
            ClassInit tInit = new ClassInit(true, m_sCharsetInternal);

            // All entries are collected in memory first; if any step throws, false is returned and
            // nothing is written to disk.
            try
            {
                // Save option parameters
                tInit.EntryAddBool("ShowBillSheet", m_bShowBillSheet);
                tInit.EntryAddBool("ShowFactor", m_bShowFactor);
                tInit.EntryAddBool("ShowCurrency", m_bShowCurrency);
                tInit.EntryAddBool("CutZeros", m_bCutZeros);
                tInit.EntryAddInt("CustBase", m_iCustBase);
                tInit.EntryAddString("LineFeed", m_sLineFeed);
                tInit.EntryAddString("DecimalSeparator", m_tNumberInfo.NumberDecimalSeparator);
                tInit.EntryAddInt("BillSheetHeight", m_iBillSheetHeight);
                tInit.EntryAddInt("DigitSystem", m_iDigitSystem);
                tInit.EntryAddString("CurrencyPath", m_sCurrencyPath);
                tInit.EntryAddString("CurrencyFile", m_sCurrencyFile);
                tInit.EntryAddInt("BaseCurrencyMenuPos", m_iBaseCurrencyMenuPos);
                tInit.EntryAddInt("TargetCurrencyMenuPos", m_iTargetCurrencyMenuPos);
                tInit.EntryAddBool("AlwaysOnTop",m_bAlwaysOnTop);
                tInit.EntryAddBool("StoreState",m_bStoreState);
                tInit.EntryAddBool("RightAlignedBillsheet", m_bRightAlignedBillsheet);
                tInit.EntryAddBool("UseSystemButtonColors", m_bUseSystemButtonColors);

                // Save colors
                m_tFormColors.SaveToClassInit(ref tInit);

                // Save font settings
                tInit.EntryAddString("FontName", m_sFontName);
                tInit.EntryAddFloat("FontSize", m_fFontSize);
                tInit.EntryAddString("ButtonFontName", m_sButtonFontName);
                tInit.EntryAddFloat("ButtonFontSize", m_fButtonFontSize);
                tInit.EntryAddBool("UseFontSettings", m_bUseFontSettings);
                tInit.EntryAddBool("UseBuildInFont", m_bUseBuildInFont);

                // Save language
                tInit.EntryAddBool("NoIniLanguageName", m_bNoIniLanguageName);
                // The key is always written, with an empty value when NoIniLanguageName is set.
                if (m_bNoIniLanguageName)
                    tInit.EntryAddString("LanguageName", "");
                else
                    tInit.EntryAddString("LanguageName", m_sLanguageName);

                // Save form position and size
                m_tWindowPos.SaveToClassInit("WinPos", ref tInit);
                // The prefixes WinPos, EditorPos and CurrencyPos must match those used in
                // LoadIniFile.
                m_tEditorPos.SaveToClassInit("EditorPos", ref tInit);
                m_tCurrencyPos.SaveToClassInit("CurrencyPos", ref tInit);
                // The charset values, states and both folders are written as they stand; the
                // folders are written but not read back by LoadIniFile.
                tInit.EntryAddString("Charset", m_sCharset);
                tInit.EntryAddString("CharsetInternal", m_sCharsetInternal);
                tInit.EntryAddString("StateInput", m_sStateInput);
                tInit.EntryAddString("StateBillsheet", m_sStateBillsheet);
                tInit.EntryAddString("StateMemory", m_sStateMemory);
                tInit.EntryAddString("FolderHomeBase", m_sHomeBase);
                tInit.EntryAddString("FolderAppDir", m_sAppDir);

                // Newer version infos
                tInit.EntryAddBool("ECBUse", m_bECBUse);
                // The ECB values come from m_tCurrencyDefaults, so they are saved in whatever
                // state that object is in.
                tInit.EntryAddBool("ECBRefresh", m_bECBRefresh);
                tInit.EntryAddString("ECBDate", m_tCurrencyDefaults.m_sECBDate);
                tInit.EntryAddString("ECBLink", m_tCurrencyDefaults.m_sECBLink);
                tInit.EntryAddString("ECBNs", m_tCurrencyDefaults.m_sECBNs);
                tInit.EntryAddString("ECBGesMes", m_tCurrencyDefaults.m_sECBGesMes);
            }

            catch (Exception)
            {
                // An exception while filling entries gives false; otherwise the result of
                // SaveToFile decides success.
                return false;
            }

            // Store to file
            return tInit.SaveToFile(sFileName, false);
        }

        /** 
        Load options from file
        */
        public bool LoadIniFile(string sFileName)
        {
            // Open existing ini file
            ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
            // The load result is kept but does not stop the reads below. Even when the file is
            // missing, every field is reset to its fallback and the method returns that load
            // result at the end.
            bool bResult = tInit.LoadFromFile(sFileName, true);

            // Data
            try
            {
                // Load Calculator parameter
                m_bShowBillSheet      = tInit.EntryGetBool("ShowBillSheet", true);
                m_bShowFactor         = tInit.EntryGetBool("ShowFactor", true);
                m_bShowCurrency       = tInit.EntryGetBool("ShowCurrency", true);
                m_bCutZeros           = tInit.EntryGetBool("CutZeros", true);
                m_iCustBase           = tInit.EntryGetInt("CustBase", CALCULATOR_CUSTBASE);
                m_sLineFeed           = tInit.EntryGetString("LineFeed", CALCULATOR_LINEFEED_SHEET);
                // The loaded separator is used as-is; ReplaceSeparator relies only on its first
                // character.
                m_tNumberInfo.NumberDecimalSeparator = tInit.EntryGetString("DecimalSeparator", CALCULATOR_SEPARATOR);
                m_iBillSheetHeight    = tInit.EntryGetInt("BillSheetHeight", CALCULATOR_BILLSHEET_DEFHEIGHT);
                m_iDigitSystem        = tInit.EntryGetInt("DigitSystem", CALCULATOR_SYSTEM_DEC);
                // The fallback uses m_sAppDir, so InitHomeFolders should run first; otherwise the
                // preset path is relative to an empty folder.
                m_sCurrencyPath       = tInit.EntryGetString("CurrencyPath", m_sAppDir + ClassCurrencyDefaults.CURRENCYDEF_PRESETPATH);
                // The fallback is built from the currency path loaded just above, so these two
                // lines must keep this order.
                m_sCurrencyFile       = tInit.EntryGetString("CurrencyFile", m_sCurrencyPath + m_sPathSeparator + ClassCurrencyDefaults.CURRENCYDEF_FILE);
                m_iBaseCurrencyMenuPos = tInit.EntryGetInt("BaseCurrencyMenuPos", 0);
                m_iTargetCurrencyMenuPos = tInit.EntryGetInt("TargetCurrencyMenuPos", 1);
                m_bAlwaysOnTop        = tInit.EntryGetBool("AlwaysOnTop",false);
                m_bStoreState         = tInit.EntryGetBool("StoreState",false);
                m_bRightAlignedBillsheet = tInit.EntryGetBool("RightAlignedBillsheet", true);
                m_bUseSystemButtonColors = tInit.EntryGetBool("UseSystemButtonColors", false);

                // Load colors
                m_tFormColors.LoadFromClassInit(tInit, m_tFormColorsDef);

                // Load font settings
                m_sFontName           = tInit.EntryGetString("FontName", SystemFonts.MenuFont.Name);
                m_fFontSize           = tInit.EntryGetFloat("FontSize", SystemFonts.MenuFont.Size);
                m_sButtonFontName     = tInit.EntryGetString("ButtonFontName", SystemFonts.MenuFont.Name);
                m_fButtonFontSize     = tInit.EntryGetFloat("ButtonFontSize", SystemFonts.MenuFont.Size);
                m_bUseFontSettings    = tInit.EntryGetBool("UseFontSettings", false);
                m_bUseBuildInFont     = tInit.EntryGetBool("UseBuildInFont", false);

                // Load language
                m_bNoIniLanguageName  = tInit.EntryGetBool("NoIniLanguageName", true);
                // Read whether or not NoIniLanguageName is set; when it was set at save time the
                // stored value is empty.
                m_sLanguageName       = tInit.EntryGetString("LanguageName", "");

                // Load form position and size
                m_tWindowPos.LoadFromClassInit("WinPos", tInit, m_tWindowPosDef);
                // The editor and main window share the main window's defaults, while the currency
                // window uses its own.
                m_tEditorPos.LoadFromClassInit("EditorPos", tInit, m_tWindowPosDef);
                m_tCurrencyPos.LoadFromClassInit("CurrencyPos", tInit, m_tCurrencyPosDef);
                
                // Other flags and paramameters
                m_sStateInput         = tInit.EntryGetString("StateInput", CALCULATOR_ZERO);
                m_sStateBillsheet     = tInit.EntryGetString("StateBillsheet", "");
                m_sStateMemory        = tInit.EntryGetString("StateMemory", "");
                // Each stored charset is validated: an unknown name becomes utf-8 and an empty one
                // stays empty.
                m_sCharset            = CheckCharset(tInit.EntryGetString("Charset", CALCULATOR_CHARSET_DEF));
                m_sCharsetInternal    = CheckCharset(tInit.EntryGetString("CharsetInternal", CALCULATOR_CHARSET_DEF));
                m_sStateMemory        = tInit.EntryGetString("StateMemory", "");

                // Currency date
                m_tCurrencyDefaults.m_sECBDate   = tInit.EntryGetString("ECBData", "");

                // Newer version infos
                m_bECBUse             = tInit.EntryGetBool("ECBUse", m_bECBUse);
                // The current field values are the fallbacks here, so on a missing key the
                // constructor defaults survive.
                m_bECBRefresh         = tInit.EntryGetBool("ECBRefresh", m_bECBRefresh);
                m_tCurrencyDefaults.m_sECBDate = tInit.EntryGetString("ECBDate", "");
                m_tCurrencyDefaults.m_sECBLink = tInit.EntryGetString("ECBLink", ClassCurrencyDefaults.CURRENCYDEF_ECB_LINK);
                m_tCurrencyDefaults.m_sECBNs   = tInit.EntryGetString("ECBNs", ClassCurrencyDefaults.CURRENCYDEF_ECB_NS);
                m_tCurrencyDefaults.m_sECBGesMes = tInit.EntryGetString("ECBGesMes", ClassCurrencyDefaults.CURRENCYDEF_ECB_GESMES);
            }
            catch (Exception)
            {
                // An exception while reading gives false, and fields assigned before the failure
                // keep their new values.
                return false;
            }

            // Returns the file-load result, so a missing file gives false even though defaults
            // were applied.
            return bResult;
        }

        /**
        <summary>
        Init directorise
        </summary>
        <param name="bCreateInstallationStats">Create installation informations (Installation.ini)</param>
        */
        public void InitHomeFolders(bool bCreateInstallationStats)
        {
            // Class Init
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
            // Reset so that every call decides the storage folder again from scratch.
            m_bUserDefStorage   = false;

            // from command line
            m_saArgs = Environment.GetCommandLineArgs();

            // Executable directory
            m_sHomeBase = Path.GetDirectoryName(Application.ExecutablePath) + m_sPathSeparator;

            // Read storage file
            String sIniFile     = m_sHomeBase + ClassOptions.CALCULATOR_STORAGE;

            // Try loading ini file from executable directory
            if (tInit.LoadFromFile(sIniFile, true))
            {
                // Load variables
                String sVariable = tInit.EntryGetString(ClassOptions.CALCULATOR_STORAGE_EXEPATH, "");
                // Only the exact string "1" selects the executable directory; any other value
                // falls through to the ApplicationStorage entry.
                if (sVariable == "1")
                {
                    m_sAppDir = m_sHomeBase;
                    m_bUserDefStorage = true;
                }
                else
                {
                    sVariable = tInit.EntryGetString(ClassOptions.CALCULATOR_STORAGE_VAL, "");
                    // The named folder must already exist; it is not created, and if it is missing
                    // the per-user ApplicationData path below is used.
                    if (Directory.Exists(sVariable))
                    {
                        m_sAppDir = Path.GetFullPath(sVariable);
                        m_sAppDir += m_sPathSeparator;
                        m_bUserDefStorage = true;
                    }
                }
            }

            // User storage cannot be evaluated
            if (!m_bUserDefStorage)
            {
                // Application data
                m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + m_sPathSeparator;
                // Builds two folder levels under the user's ApplicationData; each level is created
                // separately because it may be missing.
                m_sAppDir = m_sAppDir + ClassOptions.ALTERNATE_PATH + m_sPathSeparator;
                
                // Create directories
                try
                {
                    // Evaluate application data
                    if (!Directory.Exists(m_sAppDir))
                        Directory.CreateDirectory(m_sAppDir);

                    // After this line m_sAppDir is the final settings folder, ending with the
                    // separator.
                    m_sAppDir = m_sAppDir + ClassOptions.CALCULATOR_PATH + m_sPathSeparator;
                    if (!Directory.Exists(m_sAppDir))
                        Directory.CreateDirectory(m_sAppDir);
                }

                // Use executable directory
                catch (Exception)
                {
                    // If creating either folder fails, settings fall back to the executable
                    // directory; m_bUserDefStorage stays false, so the info file may still be
                    // attempted.
                    m_sAppDir = m_sHomeBase;
                }
            }

            // Create info file
            if (bCreateInstallationStats && !m_bUserDefStorage)
                CreateInfoFile();
        }

        /**
        Create info file
        */
        public void CreateInfoFile()
        {
            // Class Init
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);

            // Create installation info (if not exists)
            try
            {
                // Installation time
                String sDate = DateTime.Now.ToString(ClassOptions.CALCULATOR_INFO_DATETIME_FORMAT);
            
                // Application data
                String sAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // The info file lives under CommonApplicationData, shared by all users, with the
                // same two folder levels as the per-user path.
                sAppData = sAppData + m_sPathSeparator + ClassOptions.ALTERNATE_PATH + m_sPathSeparator;
                if (!Directory.Exists(sAppData))
                    Directory.CreateDirectory(sAppData);
                sAppData = sAppData + ClassOptions.CALCULATOR_PATH + m_sPathSeparator;
                if (!Directory.Exists(sAppData))
                    Directory.CreateDirectory(sAppData);

                // Test existing ini file
                sAppData += ClassOptions.CALCULATOR_INFO;
                // An existing file with the same full version string is left untouched; a missing
                // file, or one whose version differs, is rebuilt from scratch.
                if (File.Exists(sAppData))
                {
                    // Load file
                    tInit.LoadFromFile(sAppData, true);
                    // Comparison is exact and case-sensitive against CALCULATOR_VERSION.
                    if (tInit.EntryGetString(ClassOptions.CALCULATOR_INFO_VERSION, "") == ClassOptions.CALCULATOR_VERSION)
                        return;
                }

                // Clear Init instance
                tInit.Clear();

                // Save changed existing info file/create new file
                tInit.EntryAddString(ClassOptions.CALCULATOR_INFO_INSTALLDIR, m_sHomeBase);
                // Clear empties whatever the old file held, so only these five entries end up in
                // the rewritten file.
                tInit.EntryAddString(ClassOptions.CALCULATOR_INFO_LANGUAGEFILE, ClassOptions.LANGUAGE_FILE);
                tInit.EntryAddString(ClassOptions.CALCULATOR_INFO_INIFILE, ClassOptions.CALCULATOR_FILE);
                tInit.EntryAddString(ClassOptions.CALCULATOR_INFO_VERSION, ClassOptions.CALCULATOR_VERSION);
                tInit.EntryAddString(ClassOptions.CALCULATOR_INFO_INSTALLDATE, sDate);

                // Save file
                tInit.SaveToFile(sAppData, false);
            }
            catch (Exception)
            {
            }
        }

        /** 
        <summary>
        Convert from number string using the configured decimal separator
        </summary>
        */
        public double StringToDouble(string sValue)
        {
            double dValue;
           
            try
            {
                // Parses with m_tNumberInfo, so with the default separator "3,5" gives 3.5. Any
                // failure, including null or empty input, gives 0.0, which cannot be told apart
                // from a parsed "0".
                dValue = Convert.ToDouble(sValue, m_tNumberInfo);
            }
            catch (Exception)
            {
                return 0.0;
            }
            return dValue;
        }

        /** 
        <summary>
        Convert from value to string using the configured decimal separator
        </summary>
        */
        public string DoubleToString(double dValue)
        {
            string sValue = CALCULATOR_ZERO;
      	   
            try
            {
                // Goes through decimal, which keeps at most 15 significant digits, so 0.1 prints
                // as "0,1". NaN, infinity or values outside the decimal range throw in the cast
                // and give "0".
                sValue = Convert.ToString((decimal) dValue, m_tNumberInfo);
            }
            catch (Exception)
            {
                return CALCULATOR_ZERO;
            }
            return sValue;
        }

        /** 
        <summary>
        Replace decimal and remove other characters from string
        </summary>
        */
        public string ReplaceSeparator(string sValue, bool bAllowHex)
        {
            // Builds a cleaned number string: a '-' is kept only at index 0, digits are kept,
            // uppercase A-F are kept only when bAllowHex is set, and the first other character
            // becomes the decimal separator while later ones are dropped.
            string sBuffer = "";
            bool bDecimal = false;
            
            try
            {
                // Replace all characters
                for (int i = 0; i < sValue.Length; i++)
                {
                    // Leading '-' sign
                    if (i == 0 && sValue[i] == '-')
                        sBuffer += sValue[i].ToString();
                    
                    // No numeric character
                    else if (sValue[i] < '0' || sValue[i] > '9')
                    {
                    	// Hex
                        if (bAllowHex && sValue[i] >= 'A' && sValue[i] <= 'F')
                            sBuffer += sValue[i].ToString();
                        
                        // Otherwise decimal point
                        else if (!bDecimal)
                        {
                            // Example with bAllowHex: "-1a.5" keeps '-', keeps '1', turns
                            // lowercase 'a' into "," (only uppercase counts as hex), drops '.',
                            // keeps '5', giving "-1,5". A null input throws on Length and yields
                            // "".
                            sBuffer += m_tNumberInfo.NumberDecimalSeparator[0].ToString();
                            bDecimal = true;
                        }
                    }
                    
                    // Numeric character
                    else
                        sBuffer += sValue[i].ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
            return sBuffer;
        }

        /**
        <summary>
        Gets the DPI value
        </summary>
        <returns>DPI value of the device</returns>
        */
        public int GetDPIValue()
        {
            // Create a screen context
            int iDPIValue = ClassOptions.CALCULATOR_DEF_DPI;
            // Graphics.FromHwnd with IntPtr.Zero gives a screen-wide context whose horizontal DPI
            // is read and truncated to int.
            Graphics tGraph = null;  
            try
            {
                // Any failure leaves the 96 DPI default; the context is disposed in finally
                // whether or not reading succeeded.
                tGraph = Graphics.FromHwnd(IntPtr.Zero);
                iDPIValue = (int)tGraph.DpiX;
            }
            catch (Exception)
            {
                iDPIValue = ClassOptions.CALCULATOR_DEF_DPI;
            }
            finally
            {
                if (tGraph != null)
                {
                    tGraph.Dispose();
                }
            }
            return iDPIValue;
        }

        /**
        <summary>
        Calculates the dpi value
        </summary>
        <param name="iOriginValue">Original value</param>
        <returns>Calculated value for current device</returns>
        */
        public int CalcDPIValue(int iOriginValue)
        {
            int iRetVal;
            // Scales only up: at 144 DPI a width of 290 becomes 290*144/96 = 435, while at 96 DPI
            // or lower the value is returned unchanged. It multiplies before dividing to keep
            // integer precision.
            if (m_iDPIValue > CALCULATOR_DEF_DPI)
                iRetVal = iOriginValue * m_iDPIValue / CALCULATOR_DEF_DPI;
            else
                iRetVal = iOriginValue;
            return iRetVal;
        }

        /**
        <summary>
        Create font instance with default font if create is not possible
        </summary>
        <param name="sName">Font name</param>
        <param name="fSize">Font size</param>
        */
        public Font CreateFont(string sName, float fSize, Font tDefaultFont)
        {
            // Returns tDefaultFont, possibly null, whenever the Font constructor throws.
            Font tFont = null;
            try
            {
                tFont = new Font(sName, fSize);
                return tFont;
            }
            catch (Exception)
            {
                return tDefaultFont;
            }
        }

        /**
        <summary>
        Check Charset
        </summary>
        <param name="sCharset">Current charset</param>
        <returns>Valid charset</returns>
        */
        public string CheckCharset(String sCharset)
        {
            // Buffer empty
            string sRetVal = "";

            // Nothing to do
            if (sCharset == "")
                return sRetVal;

            // Try currently determined character set
            try
            {
                // Evaluate encoding
                Encoding.GetEncoding(sCharset);
                // GetEncoding is called only to test the name; its result is discarded and the
                // original string is returned.
                sRetVal = sCharset;
            }

            // Use utf-8 as default
            catch (Exception)
            {
                // Any name GetEncoding rejects is replaced with utf-8.
                sRetVal = ClassOptions.CALCULATOR_CHARSET_DEF;
            }
            return sRetVal;
        }

        /**
        <summary>
        Start process for file
        </summary>
        <param name="sFileName">File name</param>
        <returns>Operation successful?</returns>
        */
        public bool StartProcess(string sFileName)
        {
            // Run process
            try
            {
                // Run process
                Process.Start(sFileName);
            }
            catch (Exception)
            {
                // Process.Start hands the name to the shell, so a document opens in its associated
                // program; any exception is reported as false.
                return false;
            }
            return true;
        }

        /**
        Get listview ItemSorter to compare and change colors
        */
        public ClassItemCompare GetListViewSorter(ListView tListView)
        {
            // A null list gives null, so callers must check the result.
            if (tListView == null)
                return null;

            // An existing ClassItemCompare is reused. Any other sorter, or none, is replaced by a
            // new ClassItemCompare assigned to the list, so later calls return that same instance.
            ClassItemCompare tItemSorter = tListView.ListViewItemSorter as ClassItemCompare;
            if (tItemSorter == null)
            {

                tItemSorter = new ClassItemCompare();
                tListView.ListViewItemSorter = tItemSorter;
            }
            return tItemSorter;
        }
    }
}
