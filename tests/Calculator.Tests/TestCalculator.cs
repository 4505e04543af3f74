using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calculator.Tests
{
    /// <summary>
    /// The main window as Main builds it, in a settings folder of its own (the environment's
    /// config folder), with its private controls and handlers reached by name.
    /// </summary>
    internal sealed class TestCalculator : IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        public string ConfigFolder { get; }
        public string SettingsFolder { get; }
        public FrmCalculator Form { get; private set; }

        /// <summary>
        /// sIniLines go into Calculator.ini before the start; ECBUse=0 keeps the start offline.
        /// </summary>
        public TestCalculator(params string[] sIniLines)
        {
            ConfigFolder = Path.Combine(Path.GetTempPath(), "CalculatorTests", Guid.NewGuid().ToString("N"));
            SettingsFolder = Path.Combine(ConfigFolder, "Brightvale", "Calculator");
            Directory.CreateDirectory(SettingsFolder);
            File.WriteAllLines(IniFile, sIniLines.Length > 0 ? sIniLines : new[] { "ECBUse=0" });
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigFolder);
            Start();
        }

        /// <summary>
        /// Output folder, which holds the program and its language files
        /// </summary>
        public static string ProgramFolder => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        public string IniFile => Path.Combine(SettingsFolder, "Calculator.ini");

        public string Display => Get<TextBox>("MdtInput").Text;

        public string BillSheet => Get<TextBox>("EdtBillSheet").Text;

        public ClassOptions Options => Get<ClassOptions>("m_tOptions");

        public void Start()
        {
            Form = new FrmCalculator();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Close (which saves Calculator.ini) and start again in the same folder
        /// </summary>
        public void Restart()
        {
            Form.Close();
            Start();
        }

        public T Get<T>(string sName)
        {
            return (T)typeof(FrmCalculator).GetField(sName, PRIVATE).GetValue(Form);
        }

        public object Call(string sMethod, params object[] taArgs)
        {
            return typeof(FrmCalculator).GetMethod(sMethod, PRIVATE).Invoke(Form, taArgs);
        }

        /// <summary>
        /// Click buttons or menu items by name, separated by blanks
        /// </summary>
        public void Click(string sNames)
        {
            foreach (string sName in sNames.Split(' '))
            {
                object tControl = typeof(FrmCalculator).GetField(sName, PRIVATE).GetValue(Form);
                if (tControl is ToolStripItem tItem)
                    tItem.PerformClick();
                else
                    typeof(Control).GetMethod("OnClick", PRIVATE).Invoke(tControl, new object[] { EventArgs.Empty });
            }
        }

        /// <summary>
        /// Type keys into the display
        /// </summary>
        public void Type(string sKeys)
        {
            foreach (char cKey in sKeys)
                Call("MdtInput_KeyPress", Get<TextBox>("MdtInput"), new KeyPressEventArgs(cKey));
        }

        /// <summary>
        /// Runs tAction on the dialog of type T once it is open, then closes it with eResult;
        /// call before the click that opens the modal dialog. The returned check fails where the
        /// dialog was not seen or tAction failed.
        /// </summary>
        public static Action WhenShown<T>(Action<T> tAction, DialogResult eResult) where T : Form
        {
            bool bSeen = false;
            Exception tFailure = null;
            Timer tTimer = new Timer { Interval = 100 };
            tTimer.Tick += (sender, e) =>
            {
                foreach (Form tForm in Application.OpenForms)
                {
                    if (tForm is T tDialog && tDialog.Visible)
                    {
                        tTimer.Stop();
                        bSeen = true;
                        try
                        {
                            tAction(tDialog);
                        }
                        catch (Exception tException)
                        {
                            tFailure = tException;
                        }
                        tDialog.DialogResult = eResult;
                        return;
                    }
                }
            };
            tTimer.Start();
            return () =>
            {
                tTimer.Stop();
                Assert.True(bSeen, typeof(T).Name + " was not shown");
                if (tFailure != null)
                    throw tFailure;
            };
        }

        public static T GetField<T>(object tObject, string sName)
        {
            return (T)tObject.GetType().GetField(sName, PRIVATE).GetValue(tObject);
        }

        public static MethodInfo GetMethod(object tObject, string sName)
        {
            return tObject.GetType().GetMethod(sName, PRIVATE);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            try
            {
                Directory.Delete(ConfigFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
