/*
 * These tests drive the main window through the TestCalculator helper. Click takes space-separated
 * control names and presses each one in turn, Type sends key characters, and Display and BillSheet
 * read back the display and the bill sheet text. Each test builds its own calculator inside a
 * using block, so every test starts from the same defaults: the bill sheet and factor are shown,
 * the currencies are EUR and USD, and the decimal separator is a comma. Assertions compare the
 * displayed strings directly, so an expected value such as "0,5" depends on that separator.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Calculator.Tests
{
    /// <summary>
    /// The keypad, display, bill sheet and view of the main window
    /// </summary>
    public class CalculatorTests
    {
        /// <summary>
        /// The ini file is written when the form closes, so it is read only after Close.
        /// </summary>
        [Fact]
        public void Start_OpensKeypadDisplayBillSheetFactorAndCurrency_CloseWritesIni()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                Assert.True(tCalc.Get<TextBox>("EdtBillSheet").Visible);
                Assert.True(tCalc.Get<Panel>("PnlFactor").Visible);
                Assert.Equal("EUR", tCalc.Get<SplitButton>("BtnBaseCurrency").Text);
                Assert.Equal("USD", tCalc.Get<SplitButton>("BtnTargetCurrency").Text);
                Assert.Equal("1,08", tCalc.Get<Label>("LblFactor").Text);

                // 12 × 3 = 36.
                tCalc.Click("BtnOne BtnTwo BtnMultiply BtnThree BtnEquals");
                Assert.Equal("36", tCalc.Display);

                tCalc.Form.Close();
                Assert.Contains("ShowBillSheet=1", File.ReadAllLines(tCalc.IniFile));
            }
        }

        [Fact]
        public void Arithmetic_ResultsChainsAndBillSheet()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                tCalc.Click("BtnOne BtnTwo BtnPlus BtnThree BtnEquals");
                Assert.Equal("15", tCalc.Display);
                // The sheet starts with a line of underscores, then the first operand, the
                // operator with its operand, and "= " with the result, each ending in CRLF.
                Assert.Equal("_____________\r\n12\r\n+ 3\r\n= 15\r\n", tCalc.BillSheet);

                // A pending operation is resolved by the next one
                tCalc.Click("BtnAC BtnTwo BtnPlus BtnThree BtnMultiply");
                // Pressing × resolves the pending 2 + 3, so the display shows 5 before the 4 is
                // keyed.
                Assert.Equal("5", tCalc.Display);
                tCalc.Click("BtnFour BtnEquals");
                Assert.Equal("20", tCalc.Display);

                tCalc.Click("BtnTwo BtnXY BtnOne BtnZero BtnEquals");
                // XY raises 2 to the power 10, giving 1024.
                Assert.Equal("1024", tCalc.Display);

                // Equals with no pending operation keeps the number
                tCalc.Click("BtnSeven BtnEquals");
                Assert.Equal("7", tCalc.Display);
            }
        }

        [Fact]
        public void Arithmetic_DivisionByZeroAndTooBigResult_ShowTheirMessages()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                tCalc.Click("BtnFive BtnDivide BtnZero BtnEquals");
                // The message takes the place of the number on the display, and the bill sheet
                // records it after the ":0" line.
                Assert.Equal("Division by zero.", tCalc.Display);
                Assert.EndsWith(":0\r\nDivision by zero.\r\n", tCalc.BillSheet);

                // The next digit replaces the message
                tCalc.Click("BtnSeven");
                Assert.Equal("7", tCalc.Display);

                tCalc.Click("BtnAC BtnOne BtnZero BtnOne BtnXY BtnTwo BtnEquals");
                Assert.Equal("Result is too big.", tCalc.Display);
            }
        }

        [Fact]
        public void Functions_GiveResultsAndMessages()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                // A function acts on the displayed number at once, with no Equals: 5! = 120.
                tCalc.Click("BtnFive BtnFak");
                Assert.Equal("120", tCalc.Display);

                // Base-10 logarithm: log 100 = 2.
                tCalc.Click("BtnOne BtnZero BtnZero BtnLog");
                Assert.Equal("2", tCalc.Display);

                tCalc.Click("BtnThree BtnZero BtnSin");
                // The angle is taken in degrees: sin 30° = 0,5.
                Assert.Equal("0,5", tCalc.Display);

                tCalc.Click("BtnOne BtnSix BtnSquare");
                // BtnSquare takes the root here: 16 gives 4, and -4 gives the invalid-input
                // message.
                Assert.Equal("4", tCalc.Display);

                tCalc.Click("BtnFour BtnNegative BtnSquare");
                Assert.Equal("Invalid input.", tCalc.Display);

                tCalc.Click("BtnZero BtnLog");
                // Both log 0 and tan 90° show the not-defined message.
                Assert.Equal("Not defined.", tCalc.Display);

                tCalc.Click("BtnNine BtnZero BtnTan");
                Assert.Equal("Not defined.", tCalc.Display);

                // After a result, a new number takes a separator, and a result with one takes no second
                tCalc.Click("BtnOne BtnComma BtnFive BtnXSquare BtnThree BtnComma BtnFive");
                // 1,5 squared gives a result, and the 3 keyed after it starts a new number that
                // can take its own comma.
                Assert.Equal("3,5", tCalc.Display);
                tCalc.Click("BtnDivide BtnTwo BtnEquals BtnComma");
                // 3,5 / 2 = 1,75; the comma pressed after the result adds nothing.
                Assert.Equal("1,75", tCalc.Display);
            }
        }

        [Fact]
        public void Memory_SetAddRecallClear()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                // MS leaves the entry open, so AC starts the next number
                tCalc.Click("BtnFive BtnMS BtnAC BtnThree BtnMPlus BtnAC BtnMR");
                // 5 is stored and 3 is added to it, so MR recalls 8.
                Assert.Equal("8", tCalc.Display);

                tCalc.Click("BtnMC BtnMR");
                // After MC, the memory recalls 0.
                Assert.Equal("0", tCalc.Display);
            }
        }

        [Fact]
        public void NumberSystems_ConvertTheValueAndEnableTheirDigits()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                tCalc.Click("BtnTwo BtnFive BtnFive");

                tCalc.Get<RadioButton>("RdbHEX").Checked = true;
                // 255 shows as FF; BtnTan becomes digit F, and the comma is disabled because HEX
                // has no fractions.
                Assert.Equal("FF", tCalc.Display);
                Assert.True(tCalc.Get<Button>("BtnTan").Enabled);
                Assert.Equal("F", tCalc.Get<Button>("BtnTan").Text);
                Assert.False(tCalc.Get<Button>("BtnComma").Enabled);

                tCalc.Get<RadioButton>("RdbBIN").Checked = true;
                // 255 in binary is eight ones; digits from 2 upward are disabled.
                Assert.Equal("11111111", tCalc.Display);
                Assert.False(tCalc.Get<Button>("BtnTwo").Enabled);

                tCalc.Get<RadioButton>("RdbCUST").Checked = true;
                // The default custom base here is 8: 3·64 + 7·8 + 7 = 255, and BtnEight is
                // disabled.
                Assert.Equal("377", tCalc.Display);
                Assert.True(tCalc.Get<Button>("BtnSeven").Enabled);
                Assert.False(tCalc.Get<Button>("BtnEight").Enabled);

                tCalc.Get<RadioButton>("RdbDEC").Checked = true;
                Assert.Equal("255", tCalc.Display);
                Assert.True(tCalc.Get<Button>("BtnComma").Enabled);
                Assert.Equal("tan", tCalc.Get<Button>("BtnTan").Text);

                // In HEX the function buttons enter digits
                tCalc.Get<RadioButton>("RdbHEX").Checked = true;
                tCalc.Click("BtnAC BtnOne BtnLog");
                // In HEX the log key enters A, so 1 followed by A reads 1A.
                Assert.Equal("1A", tCalc.Display);

                // In CUST a key at or above the base is no digit; a negative value keeps its sign in front
                tCalc.Options.m_bCutZeros = false;
                tCalc.Get<RadioButton>("RdbCUST").Checked = true;
                tCalc.Type("\u001b2389");
                // In base 8 the keys 8 and 9 are ignored, leaving 23.
                Assert.Equal("23", tCalc.Display);
                tCalc.Click("BtnNegative");
                Assert.Equal("-23", tCalc.Display);
                tCalc.Get<RadioButton>("RdbDEC").Checked = true;
                // Octal -23 is -(2·8 + 3) = -19.
                Assert.Equal("-19", tCalc.Display);
            }
        }

        [Fact]
        public void Keyboard_KeysTypedIntoTheDisplay()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                tCalc.Type("12+3=");
                Assert.Equal("15", tCalc.Display);

                tCalc.Type("4q");
                // The q key turns 4 into 16.
                Assert.Equal("16", tCalc.Display);

                tCalc.Type("\b");
                // Backspace clears the entry to 0.
                Assert.Equal("0", tCalc.Display);

                // Ctrl+C copies the display, Ctrl+V pastes into it
                tCalc.Type("47");
                // Call invokes the private key handler by name: Ctrl+C copies 47, and the Ctrl+V
                // after "5+" pastes 47 as the second operand, so = gives 52.
                tCalc.Call("MdtInput_KeyUp", null, new KeyEventArgs(Keys.Control | Keys.C));
                tCalc.Type("\u001b5+");
                tCalc.Call("MdtInput_KeyUp", null, new KeyEventArgs(Keys.Control | Keys.V));
                Assert.Equal("47", tCalc.Display);
                tCalc.Type("=");
                Assert.Equal("52", tCalc.Display);
            }
        }

        [Fact]
        public void BillSheetPopup_IsTheTextBoxMenuAndDeletes()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                TextBox tBillSheet = tCalc.Get<TextBox>("EdtBillSheet");
                Assert.Null(tBillSheet.ContextMenu);
                // The bill sheet uses the strip menu PopBillsheet rather than an old-style
                // ContextMenu.
                Assert.Same(tCalc.Get<ContextMenuStrip>("PopBillsheet"), tBillSheet.ContextMenuStrip);

                tCalc.Click("BtnOne BtnPlus BtnOne BtnEquals");
                Assert.NotEqual("", tCalc.BillSheet);

                // The popup's delete item empties the whole sheet.
                tCalc.Click("PopDelete");
                Assert.Equal("", tCalc.BillSheet);
            }
        }

        [Fact]
        public void View_TogglesBillSheetCurrencyFactorAndOnTop()
        {
            using (TestCalculator tCalc = new TestCalculator())
            {
                // Each click toggles the bill sheet, so the second click shows it again.
                tCalc.Click("MenShowBillSheet");
                Assert.False(tCalc.Get<TextBox>("EdtBillSheet").Visible);
                tCalc.Click("MenShowBillSheet");
                Assert.True(tCalc.Get<TextBox>("EdtBillSheet").Visible);

                // Hiding the currency hides the factor too
                tCalc.Click("MenShowCurrency");
                // Hiding the currency buttons also clears the factor option in the shared options
                // object.
                Assert.False(tCalc.Get<SplitButton>("BtnBaseCurrency").Visible);
                Assert.False(tCalc.Get<Panel>("PnlFactor").Visible);
                Assert.False(tCalc.Options.m_bShowFactor);

                tCalc.Click("MenAlwaysOnTop");
                // The always-on-top menu item sets TopMost on the form.
                Assert.True(tCalc.Form.TopMost);
            }
        }
    }
}
