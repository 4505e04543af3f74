/*
 * These tests cover currency conversion in the main window and the factor lookup in ClassCurrency.
 * They also cover the split button, the ECB refresh read from a local file URI, and the currency
 * editor dialog. Dialogs are driven through TestCalculator.WhenShown callbacks, which fill the
 * dialog's fields by reflection before it closes with the given result. The returned action is
 * called after the click that opens the dialog. Each main-window test starts from the default
 * currency file, with EUR as base and USD as target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calculator.Tests
{
    /// <summary>
    /// Currency buttons, currency files, the ECB refresh and the currency editor
    /// </summary>
    public class CurrencyTests
    {
        /// <summary>
        /// Clicks the first item whose text matches exactly; First throws when there is none, which
        /// fails the test.
        /// </summary>
        private static void ClickItem(ToolStripItemCollection tItems, string sText)
        {
            tItems.Cast<ToolStripItem>().First(tItem => tItem.Text == sText).PerformClick();
        }

        [Fact]
        public void Conversion_BothWaysWithTheFactorOfTheDefaultFile()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                // 100 EUR at factor 1,08 gives 108, and the message string records the conversion.
                tCalc.Click("BtnOne BtnZero BtnZero BtnTargetCurrency");
                Assert.Equal("108", tCalc.Display);
                Assert.Contains("(EUR to USD: 100)", tCalc.Form.m_sMessageString);
                tCalc.Click("BtnBaseCurrency");
                // The base button converts back, dividing by the factor: 108 becomes 100.
                Assert.Equal("100", tCalc.Display);

                // The file's base currency as target turns the factor round
                ClickItem(tCalc.Get<ContextMenuStrip>("PopBaseCurrency").Items, "USD");
                ClickItem(tCalc.Get<ContextMenuStrip>("PopTargetCurrency").Items, "EUR");
                // With USD as base and EUR as target, the label still shows the file's factor, but
                // conversion divides: 108 becomes 100.
                Assert.Equal("1,08", tCalc.Get<Label>("LblFactor").Text);
                tCalc.Click("BtnOne BtnZero BtnEight BtnTargetCurrency");
                Assert.Equal("100", tCalc.Display);

                ClickItem(tCalc.Get<ContextMenuStrip>("PopTargetCurrency").Items, "JPY");
                Assert.Equal("150", tCalc.Get<Label>("LblFactor").Text);
            }
        }

        [Fact]
        public void GetCurrencyFactor_BaseTargetCrossSameAndUnknown()
        {
            // Built in memory without a file; the argument is an encoding name.
            ClassCurrency tCurrency = new ClassCurrency("utf-8");
            bool bReverse = true;
            tCurrency.BaseCurrency = "EUR";
            tCurrency.Currencies.Add(new KeyValuePair<string, double>("USD", 2));
            tCurrency.Currencies.Add(new KeyValuePair<string, double>("JPY", 300));

            // From the base to a listed currency, the stored factor is used as is, and bReverse is
            // false.
            Assert.Equal(2, tCurrency.GetCurrencyFactor("EUR", "USD", ref bReverse));
            Assert.False(bReverse);
            // From a listed currency to the base, the same factor comes back with bReverse true,
            // so the caller divides.
            Assert.Equal(2, tCurrency.GetCurrencyFactor("USD", "EUR", ref bReverse));
            Assert.True(bReverse);
            // Between two listed currencies the factor is the cross rate: 300 / 2 = 150.
            Assert.Equal(150, tCurrency.GetCurrencyFactor("USD", "JPY", ref bReverse));
            Assert.False(bReverse);
            // Identical currencies give 1, and an unknown currency on either side gives 0.
            Assert.Equal(1, tCurrency.GetCurrencyFactor("JPY", "JPY", ref bReverse));
            Assert.Equal(0, tCurrency.GetCurrencyFactor("EUR", "XYZ", ref bReverse));
            Assert.Equal(0, tCurrency.GetCurrencyFactor("XYZ", "USD", ref bReverse));
        }

        [Fact]
        public void SplitButton_ArrowOpensTheMenu_BodyConverts()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                SplitButton tButton = tCalc.Get<SplitButton>("BtnTargetCurrency");
                // Calls the protected handlers by reflection in the order of a real click: down,
                // click, up.
                Action<int> tPress = iX =>
                {
                    MouseEventArgs tArgs = new MouseEventArgs(MouseButtons.Left, 1, iX, 5, 0);
                    TestCalculator.GetMethod(tButton, "OnMouseDown").Invoke(tButton, new object[] { tArgs });
                    TestCalculator.GetMethod(tButton, "OnClick").Invoke(tButton, new object[] { EventArgs.Empty });
                    TestCalculator.GetMethod(tButton, "OnMouseUp").Invoke(tButton, new object[] { tArgs });
                };
                tCalc.Click("BtnOne BtnZero BtnZero");

                // Five pixels from the right edge lies in the menu part: the menu opens, the click
                // is swallowed and the display stays 100.
                tPress(tButton.Width - 5);
                Assert.True(tButton.Menu.Visible);
                Assert.Equal("100", tCalc.Display);
                tButton.Menu.Close();

                // A press at the left goes to the body, whose click converts 100 into 108.
                tPress(5);
                Assert.Equal("108", tCalc.Display);
            }
        }

        [Fact]
        public void EcbRefresh_AtStartTakesTheRatesAndKeepsTheDate_FailureLeavesTheFile()
        {
            // A unique temp name keeps parallel runs from sharing the rates file.
            string sRates = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(sRates, "<gesmes:Envelope xmlns:gesmes='http://www.gesmes.org/xml/2002-08-01' xmlns='http://www.ecb.int/vocabulary/2002-08-01/eurofxref'>" +
                                      "<Cube><Cube time='2026-12-11'><Cube currency='USD' rate='1.25'/><Cube currency='XYZ' rate='2'/></Cube></Cube></gesmes:Envelope>");

            // The extra ini lines turn the refresh on at start and point the ECB link at the local
            // file, so no network is used.
            using (TestCalculator tCalc = new TestCalculator("ECBUse=1", "ECBRefresh=1", "ECBLink=" + new Uri(sRates).AbsoluteUri))
            {
                ClassCurrencyDefaults tDefaults = tCalc.Options.m_tCurrencyDefaults;
                // The file's USD rate replaces the default factor, and its unknown currency XYZ is
                // added to the target menu.
                Assert.Equal("1,25", tCalc.Get<Label>("LblFactor").Text);
                Assert.Contains("XYZ", tCalc.Get<ContextMenuStrip>("PopTargetCurrency").Items.Cast<ToolStripItem>().Select(tItem => tItem.Text));
                // The date is taken from the time attribute of the file's dated Cube element.
                Assert.Equal("2026-12-11", tDefaults.m_sECBDate);

                string sEuro = File.ReadAllText(tCalc.Options.m_sCurrencyFile);
                tDefaults.m_sECBLink = new Uri(sRates + ".missing").AbsoluteUri;
                // A link to a file that does not exist returns false.
                Assert.False(tDefaults.RefreshCurrency_ECB_Euro(tCalc.Options.m_sCurrencyPath));
                File.WriteAllText(sRates, "<rates/>");
                tDefaults.m_sECBLink = new Uri(sRates).AbsoluteUri;
                // A file without rates also returns false, and the currency file keeps its earlier
                // content.
                Assert.False(tDefaults.RefreshCurrency_ECB_Euro(tCalc.Options.m_sCurrencyPath));
                Assert.Equal(sEuro, File.ReadAllText(tCalc.Options.m_sCurrencyFile));

                tCalc.Form.Close();
                Assert.Contains("ECBDate=2026-12-11", File.ReadAllLines(tCalc.IniFile));
            }
            // Deleted after the using block, once the calculator no longer reads it.
            File.Delete(sRates);
        }

        [Fact]
        public void CurrencyEditor_NewFileWithAnotherBase_IsSavedListedAndSwitched()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                Action tShown = TestCalculator.WhenShown<FrmCurrency>(tEditor =>
                {
                    ListView tList = TestCalculator.GetField<ListView>(tEditor, "LsvCurrencies");
                    // Column 1 holds the factors; each call to the handler reverses the sort
                    // order.
                    Action tSortByFactor = () => TestCalculator.GetMethod(tEditor, "LsvCurrencies_ColumnClick").Invoke(tEditor, new object[] { tList, new ColumnClickEventArgs(1) });

                    // Factors sort as numbers: 17500 is the largest, 0,85 the smallest
                    tSortByFactor();
                    // The first click sorts ascending, the second descending.
                    Assert.Equal("GBP", tList.Items[0].Text);
                    tSortByFactor();
                    Assert.Equal("IDR", tList.Items[0].Text);

                    TestCalculator.GetField<ComboBox>(tEditor, "CbbFile").Text = "Pound";
                    TestCalculator.GetField<TextBox>(tEditor, "EdtTitle").Text = "Pound sterling";
                    TestCalculator.GetField<TextBox>(tEditor, "EdtBaseCurrency").Text = "GBP";
                    // After the second sort, item 0 is IDR, so IDR is the currency deleted.
                    tList.Items[0].Selected = true;
                    TestCalculator.GetField<Button>(tEditor, "BtnDelete").PerformClick();
                    TestCalculator.GetField<TextBox>(tEditor, "EdtCurrency").Text = "EUR";
                    TestCalculator.GetField<TextBox>(tEditor, "EdtFactor").Text = "1,17";
                    TestCalculator.GetField<Button>(tEditor, "BtnAdd").PerformClick();
                }, DialogResult.OK);

                tCalc.Click("MenCurrencyEditor");

                tShown();
                ClassCurrency tSaved = new ClassCurrency("utf-8");
                // The file name comes from the combo text plus .cur, inside the currency folder.
                Assert.True(tSaved.LoadFromFile(Path.Combine(tCalc.Options.m_sCurrencyPath, "Pound.cur")));
                Assert.Equal("GBP", tSaved.BaseCurrency);
                Assert.DoesNotContain(tSaved.Currencies, tEntry => tEntry.Key == "IDR");
                Assert.Equal("GBP", tCalc.Get<SplitButton>("BtnBaseCurrency").Text);
                ToolStripItemCollection tMenu = tCalc.Get<ToolStripMenuItem>("MenCurrency").DropDownItems;
                // The new file's title is listed in the currency menu and checked as the one in
                // use.
                Assert.True(tMenu.Cast<ToolStripMenuItem>().Single(tItem => tItem.Text == "Pound sterling").Checked);

                ClickItem(tCalc.Get<ContextMenuStrip>("PopTargetCurrency").Items, "EUR");
                Assert.Equal("1,17", tCalc.Get<Label>("LblFactor").Text);

                // Choosing the Euro file switches the base back to EUR.
                ClickItem(tMenu, "Euro");
                Assert.Equal("EUR", tCalc.Get<SplitButton>("BtnBaseCurrency").Text);
            }
        }
    }
}
