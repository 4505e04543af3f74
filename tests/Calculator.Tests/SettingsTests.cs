/*
 * Tests how settings are saved and loaded. ClassOptions writes Calculator.ini and reads it back,
 * ClassInit holds key=value lists, and the calculator window keeps its state across a restart.
 * xUnit builds a new instance for each test, so each test gets its own temporary folder, which the
 * constructor creates and Dispose deletes. FileName builds a path in that folder and, when lines
 * are given, writes the file first. The last test drives the real window through TestCalculator.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace Calculator.Tests
{
    /// <summary>
    /// Calculator.ini through ClassOptions.SaveIniFile/LoadIniFile and the key=value files of
    /// ClassInit
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID folder per instance keeps files written by one test out of every other
        /// test.
        /// </summary>
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "CalculatorTests", Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            Directory.CreateDirectory(m_sFolder);
        }

        public void Dispose()
        {
            // The recursive delete also removes every file the test wrote into the folder.
            Directory.Delete(m_sFolder, true);
        }

        private string FileName(string sName, params string[] saLines)
        {
            string sFileName = Path.Combine(m_sFolder, sName);
            // With no lines only the path is returned, so save targets and the missing-file case
            // start with no file on disk.
            if (saLines.Length > 0)
                File.WriteAllLines(sFileName, saLines);
            return sFileName;
        }

        [Fact]
        public void SaveAndLoadIni_RoundTripEachKindOfValue_InARegionWithDecimalComma()
        {
            CultureInfo tCulture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 9.75 is formatted as "9,75", so the font size must come back intact
            // through the decimal comma. The finally block restores the previous culture even if
            // an assertion fails.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ClassOptions tSaved = new ClassOptions();
                tSaved.m_iCustBase = 5;
                tSaved.m_bShowBillSheet = false;
                tSaved.m_fFontSize = 9.75f;
                // This value and the bill sheet below hold '=' and CR/LF line breaks, which a
                // key=value line must carry back unchanged.
                tSaved.m_sLineFeed = "== a=b ==";
                tSaved.m_sStateBillsheet = "12\r\n+ 3\r\n= 15\r\n";
                tSaved.m_sLanguageName = "Deutsch";
                tSaved.m_bNoIniLanguageName = false;
                tSaved.m_tWindowPos.Left = 123;
                tSaved.m_tFormColors.SetCustomColor("Normal", Color.Red);
                tSaved.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, Color.Navy);
                Assert.True(tSaved.SaveIniFile(FileName("Calculator.ini")));

                ClassOptions tLoaded = new ClassOptions();
                Assert.True(tLoaded.LoadIniFile(FileName("Calculator.ini")));
                Assert.Equal(5, tLoaded.m_iCustBase);
                Assert.False(tLoaded.m_bShowBillSheet);
                Assert.Equal(9.75f, tLoaded.m_fFontSize);
                Assert.Equal("== a=b ==", tLoaded.m_sLineFeed);
                Assert.Equal("12\r\n+ 3\r\n= 15\r\n", tLoaded.m_sStateBillsheet);
                Assert.Equal("Deutsch", tLoaded.m_sLanguageName);
                Assert.Equal(123, tLoaded.m_tWindowPos.Left);
                // Colors are compared by ToArgb because a named Color such as Color.Red is not
                // Equal to an unnamed color with the same ARGB value.
                Assert.Equal(Color.Red.ToArgb(), tLoaded.m_tFormColors.GetCustomColor("Normal").ToArgb());
                Assert.Equal(Color.Navy.ToArgb(), tLoaded.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit).ToArgb());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = tCulture;
            }
        }

        [Fact]
        public void LoadIni_MissingOrUnreadableKeyAndMissingFile_GiveTheDefaults()
        {
            ClassOptions tOptions = new ClassOptions();
            // CustBase parses to 5. "maybe" and "big" cannot be read, so those fields keep their
            // defaults, and the absent Normal colour stays Lavender.
            Assert.True(tOptions.LoadIniFile(FileName("Calculator.ini", "CustBase=5", "ShowBillSheet=maybe", "FontSize=big")));
            Assert.Equal(5, tOptions.m_iCustBase);
            Assert.True(tOptions.m_bShowBillSheet);
            Assert.Equal(SystemFonts.MenuFont.Size, tOptions.m_fFontSize);
            Assert.Equal(Color.Lavender.ToArgb(), tOptions.m_tFormColors.GetCustomColor("Normal").ToArgb());

            tOptions = new ClassOptions();
            // A missing file makes the load return false and leaves the constant defaults in
            // place.
            Assert.False(tOptions.LoadIniFile(FileName("Missing.ini")));
            Assert.Equal(ClassOptions.CALCULATOR_CUSTBASE, tOptions.m_iCustBase);
            Assert.Equal(ClassOptions.CALCULATOR_LINEFEED_SHEET, tOptions.m_sLineFeed);
        }

        [Fact]
        public void ClassInit_RepeatedKeysAreWalkedInOrder_UniqueKeysAreReplaced()
        {
            // With false, repeated keys are all kept in order. EntryGetString returns the first
            // one, and EntryGetNextString walks to later ones, giving "" once past the last.
            ClassInit tList = new ClassInit(false, "utf-8");
            Assert.True(tList.LoadFromFile(FileName("Languages.ini", "LanguageName=Deutsch", "LanguageFile=German.lng", "LanguageName=Français", "LanguageFile=French.lng"), true));
            Assert.Equal("Deutsch", tList.EntryGetString("LanguageName", ""));
            Assert.Equal("German.lng", tList.EntryGetString("LanguageFile", ""));
            Assert.Equal("Français", tList.EntryGetNextString("LanguageName"));
            Assert.Equal("French.lng", tList.EntryGetNextString("LanguageFile"));
            Assert.Equal("", tList.EntryGetNextString("LanguageName"));

            // With true, adding CustBase a second time replaces 5 with 7, so the saved file holds
            // a single line.
            ClassInit tUnique = new ClassInit(true, "utf-8");
            tUnique.EntryAddInt("CustBase", 5);
            tUnique.EntryAddInt("CustBase", 7);
            Assert.True(tUnique.SaveToFile(FileName("Unique.ini"), false));
            Assert.Equal(new[] { "CustBase=7" }, File.ReadAllLines(FileName("Unique.ini")));
        }

        [Fact]
        public void ClassInit_FailedLoadLeavesNoEarlierEntry()
        {
            ClassInit tLanguage = new ClassInit(false, "utf-8");
            // The line "no entry" has no '=', yet the load still succeeds.
            Assert.True(tLanguage.LoadFromFile(FileName("German.lng", "FrmMain.MenFile=Datei", "no entry"), true));
            Assert.Equal("Datei", tLanguage.EntryGetString("FrmMain.MenFile", "File"));

            // Loading from an empty file name fails and also clears the earlier entries, so the
            // default "File" is returned.
            Assert.False(tLanguage.LoadFromFile("", true));
            Assert.Equal("File", tLanguage.EntryGetString("FrmMain.MenFile", "File"));
        }

        [Fact]
        public void StoreState_DisplayBillSheetAndMemoryComeBackAtTheNextStart()
        {
            using (TestCalculator tCalc = new TestCalculator("ECBUse=0", "StoreState=1"))
            {
                // MS stores 42 in memory and AC clears the display. Then 1 + 1 = leaves 2 on the
                // display and the sum on the bill sheet.
                tCalc.Click("BtnFour BtnTwo BtnMS BtnAC BtnOne BtnPlus BtnOne BtnEquals");
                string sBillSheet = tCalc.BillSheet;

                // Restart closes the window, which saves Calculator.ini, then builds a new one
                // from the same folder.
                tCalc.Restart();

                Assert.Equal("2", tCalc.Display);
                Assert.Equal(sBillSheet, tCalc.BillSheet);
                tCalc.Click("BtnMR");
                // MR giving 42 shows that memory, as well as the display and bill sheet, came back
                // with StoreState=1.
                Assert.Equal("42", tCalc.Display);
            }
        }
    }
}
