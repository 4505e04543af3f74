/*
 * These tests open each dialog of the main window through a menu click. TestCalculator.WhenShown
 * registers a callback for the next form of the given type, which inspects or fills its private
 * fields, and then closes the form with the result given; the returned action runs after the
 * click. Restart rebuilds the main window from the saved ini file, which lets tests check that
 * settings persist. ChooseLanguage wraps the language dialog so a test can switch languages by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calculator.Tests
{
    /// <summary>
    /// The dialogs that the main window opens
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void BillSheetEditor_EditedTextGoesBackToTheBillSheet()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                tCalc.Click("BtnOne BtnPlus BtnOne BtnEquals");
                // The edited text reaches the bill sheet even though the dialog closes with
                // Cancel.
                Action tShown = TestCalculator.WhenShown<FrmEditor>(tEditor =>
                {
                    TextBox tText = TestCalculator.GetField<TextBox>(tEditor, "EdtText");
                    Assert.Equal(tCalc.BillSheet, tText.Text);
                    tText.Text = "edited";
                }, DialogResult.Cancel);

                tCalc.Click("MenBillSheetEditor");

                tShown();
                Assert.Equal("edited", tCalc.BillSheet);
            }
        }

        [Fact]
        public void PrintPreview_LongBillSheetTakesSeveralPagesWithTitleAndFooter()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                int iPages = 0;
                // 200 numbered lines, more than fit on one page.
                tCalc.Get<TextBox>("EdtBillSheet").Text = string.Join("\r\n", Enumerable.Range(1, 200));
                Action tShown = TestCalculator.WhenShown<FrmPrintPreviewText>(tPreview =>
                {
                    PrintDocument tDocument = TestCalculator.GetField<PrintDocument>(tPreview, "PrdDocument");
                    // A preview controller collects the pages without a printer, so PrintPage uses
                    // hundredths of an inch.
                    PreviewPrintController tController = new PreviewPrintController();
                    tDocument.PrintController = tController;
                    tDocument.Print();
                    iPages = tController.GetPreviewPageInfo().Length;

                    // After the run, every line has been drawn and the page counter matches the
                    // pages produced.
                    Assert.Equal(200, TestCalculator.GetField<int>(tPreview, "m_iLinePos"));
                    Assert.Equal(iPages, TestCalculator.GetField<int>(tPreview, "m_iPage"));
                    Assert.StartsWith("Calculator - ", TestCalculator.GetField<string>(tPreview, "m_sTitle"));
                }, DialogResult.Cancel);

                tCalc.Click("PopPrint");

                tShown();
                // 200 lines need at least two pages.
                Assert.True(iPages >= 2);
            }
        }

        [Fact]
        public void Options_ResetLightThenDark_ColoursAndRadixReachMainWindowAndSurviveRestart()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                Action tShown = TestCalculator.WhenShown<FrmOptions>(tOptions =>
                {
                    Button tReset = TestCalculator.GetField<Button>(tOptions, "BtnColorsReset");
                    // Each reset switches scheme: the first gives light colours with a white edit
                    // field, the second gives dark ones.
                    tReset.PerformClick();
                    Assert.Equal(Color.White, TestCalculator.GetField<Panel>(tOptions, "PnlColorEdit").BackColor);
                    Assert.Equal(ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL, TestCalculator.GetField<Panel>(tOptions, "PnlColorButtonsSpecial").BackColor);

                    tReset.PerformClick();
                    Assert.NotEqual(Color.White, TestCalculator.GetField<Panel>(tOptions, "PnlColorEdit").BackColor);
                    Assert.Equal(ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL_DARK, TestCalculator.GetField<Panel>(tOptions, "PnlColorButtonsSpecial").BackColor);

                    // A custom base of 5 shows up as the label "CUST [5]".
                    TestCalculator.GetField<TextBox>(tOptions, "EdtCustBase").Text = "5";
                }, DialogResult.OK);

                tCalc.Click("MenOptions");

                tShown();
                Color tDarkEdit = tCalc.Get<TextBox>("MdtInput").BackColor;
                Assert.NotEqual(Color.White, tDarkEdit);
                Assert.Equal(ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL_DARK, tCalc.Get<Button>("BtnCE").BackColor);
                Assert.Equal("CUST [5]", tCalc.Get<RadioButton>("RdbCUST").Text);

                // The colours and the base are read back from the ini file after the restart.
                tCalc.Restart();

                Assert.Equal(tDarkEdit, tCalc.Get<TextBox>("MdtInput").BackColor);
                Assert.Equal(ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL_DARK, tCalc.Get<Button>("BtnCE").BackColor);
                Assert.Equal("CUST [5]", tCalc.Get<RadioButton>("RdbCUST").Text);
            }
        }

        [Fact]
        public void Options_SystemButtonColorsAndSeparator()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                Action tShown = TestCalculator.WhenShown<FrmOptions>(tOptions =>
                {
                    TestCalculator.GetField<CheckBox>(tOptions, "ChkColorButtonsSystem").Checked = true;
                    TestCalculator.GetField<TextBox>(tOptions, "EdtSeparator").Text = ".";
                }, DialogResult.OK);

                tCalc.Click("MenOptions");

                tShown();
                Assert.Equal(SystemColors.Control, tCalc.Get<Button>("BtnCE").BackColor);
                // With "." as separator, 1.5 + 1 shows as 2.5.
                tCalc.Click("BtnOne BtnComma BtnFive BtnPlus BtnOne BtnEquals");
                Assert.Equal("2.5", tCalc.Display);
            }
        }

        [Fact]
        public void Language_ChosenLanguageIsAppliedKeptAndEnglishComesBack()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                // The language files lie beside the program, here beside the tests
                tCalc.Options.m_sHomeBase = TestCalculator.ProgramFolder;
                // Builds the language menu; the empty string selects no current language.
                tCalc.Call("SetLanguageMenu", "");
                ChooseLanguage(tCalc, "Deutsch");

                Assert.Equal("Datei", tCalc.Get<ToolStripMenuItem>("MenFile").Text);
                tCalc.Click("BtnOne BtnDivide BtnZero BtnEquals");
                Assert.Equal("Division durch Null.", tCalc.Display);

                tCalc.Restart();
                Assert.Equal("Deutsch", tCalc.Options.m_sLanguageName);
                tCalc.Options.m_sHomeBase = TestCalculator.ProgramFolder;
                // After the restart, the name comes from the ini file, but the menu must be
                // rebuilt to apply it.
                tCalc.Call("SetLanguageMenu", tCalc.Options.m_sLanguageName);
                Assert.Equal("Datei", tCalc.Get<ToolStripMenuItem>("MenFile").Text);

                // The internal language restores the English texts.
                ChooseLanguage(tCalc, ClassOptions.LANGUAGE_INTERNAL);
                Assert.Equal("File", tCalc.Get<ToolStripMenuItem>("MenFile").Text);
            }
        }

        private static void ChooseLanguage(TestCalculator tCalc, string sName)
        {
            Action tShown = TestCalculator.WhenShown<FrmLanguage>(tLanguage =>
            {
                // Selects only the item with the wanted name and deselects the others.
                foreach (ListViewItem tItem in TestCalculator.GetField<ListView>(tLanguage, "LsvLanguages").Items)
                    tItem.Selected = (tItem.Text == sName);
                TestCalculator.GetField<Button>(tLanguage, "BtnOK").PerformClick();
            }, DialogResult.OK);

            tCalc.Click("MenLanguage");
            tShown();
        }

        [Fact]
        public void HelpAndInfo_OpenFromTheHelpMenu()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                Action tHelpShown = TestCalculator.WhenShown<FrmHelp>(tHelp =>
                    Assert.Contains("Backspace\tClear entry", TestCalculator.GetField<TextBox>(tHelp, "EdtHelp").Text), DialogResult.OK);
                tCalc.Click("MenUsage");

                Action tInfoShown = TestCalculator.WhenShown<FrmInfo>(tInfo =>
                    Assert.Contains(tCalc.Options.m_sIniFile, TestCalculator.GetField<TextBox>(tInfo, "EdtInfo").Text), DialogResult.OK);
                tCalc.Click("MenInfo");

                tHelpShown();
                tInfoShown();
                // The license item stays in the menu but is not available.
                Assert.False(tCalc.Get<ToolStripMenuItem>("MenLicense").Available);
            }
        }
    }
}
