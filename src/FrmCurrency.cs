/*
 * Lets the user edit one currency set. The constructor fills the file box from the currency
 * folder, and setting its text fires CbbFile_TextChanged, which loads title, base currency and
 * rows through ClassCurrency when the named file can be read. The row buttons change the list view
 * and set m_bModified, and IsModified also counts a name with no file yet. SaveCurrencyFile turns
 * the fields back into a ClassCurrency and writes it. Factors move between text and number through
 * the options' DoubleToString and StringToDouble.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
    /// <summary>
    /// Currency editor. Edits one currency file of the currency folder, or a new one named in
    /// the file box; the caller saves the edits with SaveCurrencyFile after OK.
    /// </summary>
    public class FrmCurrency : Form
    {
        #region Members

        /// <summary>
        /// Language entries, read only by SetLanguage; a missing key falls back to the English text
        /// given there.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Supplies the currency folder and file, the charset, the colours, the number format and
        /// the list view sorter.
        /// </summary>
        private ClassOptions m_tOptions;

        /// <summary>
        /// Set by every edit, cleared when a file is loaded.
        /// </summary>
        private bool m_bModified;

        #endregion
        #region Constructor

        /// <summary>
        /// Lists the currency files and loads the current one.
        /// </summary>
        public FrmCurrency(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            this.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // Runs after InitializeComponent so every control exists; it walks down the Controls
            // tree and colours each control by its kind.
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            SetLanguage();

            try
            {
                // If the folder is missing or cannot be read, the exception is swallowed and the
                // box stays empty, but a name can still be typed.
                foreach (string sCurFile in Directory.GetFiles(m_tOptions.m_sCurrencyPath, "*" + ClassCurrency.CURRENCY_EXTENSION))
                    CbbFile.Items.Add(Path.GetFileNameWithoutExtension(sCurFile));
            }
            catch (Exception)
            {
            }

            // Loading follows from the file box's change event
            CbbFile.Text = Path.GetFileNameWithoutExtension(m_tOptions.m_sCurrencyFile);
        }

        #endregion
        #region Currency file

        /// <summary>
        /// Full path of the file named in the file box
        /// </summary>
        public string GetCurrencyFileName()
        {
            // The text is trimmed, so "Euro " in the box gives Euro.cur inside the currency
            // folder.
            return Path.Combine(m_tOptions.m_sCurrencyPath, CbbFile.Text.Trim() + ClassCurrency.CURRENCY_EXTENSION);
        }

        /// <summary>
        /// Edited, or a new file that must be written?
        /// </summary>
        public bool IsModified()
        {
            // A name whose file does not exist counts as modified even with no edit, so the caller
            // still writes the new file.
            return m_bModified || !File.Exists(GetCurrencyFileName());
        }

        /// <summary>
        /// Save title, base currency and the rows
        /// </summary>
        /// <returns>Operation successful?</returns>
        public bool SaveCurrencyFile(string sFileName)
        {
            ClassCurrency tCurrency = new ClassCurrency(m_tOptions.m_sCharset);

            tCurrency.Title = EdtTitle.Text;
            tCurrency.BaseCurrency = EdtBaseCurrency.Text;
            // Column 0 holds the name and SubItems[1] the factor; every row gets both columns when
            // it is added, so index 1 is always present.
            foreach (ListViewItem tItem in LsvCurrencies.Items)
                tCurrency.Currencies.Add(new KeyValuePair<string, double>(tItem.Text, m_tOptions.StringToDouble(tItem.SubItems[1].Text)));

            // The file is rewritten from the fields alone, so rows deleted in the list disappear
            // from the file.
            return tCurrency.SaveToFile(sFileName);
        }

        /// <summary>
        /// A file of the folder is loaded; a new name keeps the fields as they are
        /// </summary>
        private void CbbFile_TextChanged(object sender, EventArgs e)
        {
            ClassCurrency tCurrency = new ClassCurrency(m_tOptions.m_sCharset);

            // Fires on every keystroke. While a new name is typed, loading fails and the title,
            // base currency and rows stay as they are, ready to be saved under the new name.
            if (tCurrency.LoadFromFile(GetCurrencyFileName()))
            {
                EdtTitle.Text = tCurrency.Title;
                EdtBaseCurrency.Text = tCurrency.BaseCurrency;
                // The old rows go first; otherwise the rows of two files would mix.
                LsvCurrencies.Items.Clear();
                foreach (KeyValuePair<string, double> tEntry in tCurrency.Currencies)
                    LsvCurrencies.Items.Add(new ListViewItem(new string[] { tEntry.Key, m_tOptions.DoubleToString(tEntry.Value) }));
                // Must come last: setting EdtTitle.Text and EdtBaseCurrency.Text above fires
                // EdtTitle_TextChanged, which sets the flag again.
                m_bModified = false;
            }
        }

        #endregion
        #region Rows

        /// <summary>
        /// Shared by the title and base currency boxes.
        /// </summary>
        private void EdtTitle_TextChanged(object sender, EventArgs e)
        {
            m_bModified = true;
        }

        private void LsvCurrencies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; the event also fires when the
            // selection is cleared, and then the count is 0.
            if (LsvCurrencies.SelectedItems.Count > 0)
            {
                EdtCurrency.Text = LsvCurrencies.SelectedItems[0].Text;
                EdtFactor.Text = LsvCurrencies.SelectedItems[0].SubItems[1].Text;
            }
        }

        /// <summary>
        /// A click on the same column turns the order, on another sorts by it
        /// </summary>
        private void LsvCurrencies_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ClassItemCompare tSorter = m_tOptions.GetListViewSorter(LsvCurrencies);

            // Example: sorted by column 0 ascending, a click on column 0 gives descending and a
            // click on column 1 gives ascending by factor. ClassItemCompare compares the factors
            // as numbers when both cells parse.
            if (tSorter.SortColumn == e.Column && tSorter.Order == SortOrder.Ascending)
                tSorter.Order = SortOrder.Descending;
            else
                tSorter.Order = SortOrder.Ascending;
            tSorter.SortColumn = e.Column;
            LsvCurrencies.Sort();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (EdtCurrency.Text != "")
            {
                // Passing the factor through StringToDouble and back gives it the same format as
                // loaded rows. A name already listed is added again, and ClassCurrency.GetFactor
                // uses the first row with that name.
                LsvCurrencies.Items.Add(new ListViewItem(new string[] { EdtCurrency.Text, m_tOptions.DoubleToString(m_tOptions.StringToDouble(EdtFactor.Text)) }));
                m_bModified = true;
            }
        }

        private void BtnChange_Click(object sender, EventArgs e)
        {
            // An empty currency name is refused; the factor box is not checked here.
            if (LsvCurrencies.SelectedItems.Count > 0 && EdtCurrency.Text != "")
            {
                LsvCurrencies.SelectedItems[0].Text = EdtCurrency.Text;
                LsvCurrencies.SelectedItems[0].SubItems[1].Text = m_tOptions.DoubleToString(m_tOptions.StringToDouble(EdtFactor.Text));
                m_bModified = true;
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (LsvCurrencies.SelectedItems.Count > 0)
            {
                // The edit boxes keep the deleted row's text, so Add can bring the row back.
                LsvCurrencies.Items.Remove(LsvCurrencies.SelectedItems[0]);
                m_bModified = true;
            }
        }

        #endregion
        #region Set external Language

        private void SetLanguage()
        {
            // Each key is the form name plus the control name.
            this.Text = m_tLanguage.EntryGetString("FrmCurrency.Caption", "Currency editor");
            LblFile.Text = m_tLanguage.EntryGetString("FrmCurrency.LblFile", "File");
            LblTitle.Text = m_tLanguage.EntryGetString("FrmCurrency.LblTitle", "Title");
            LblBaseCurrency.Text = m_tLanguage.EntryGetString("FrmCurrency.LblBaseCurrency", "Base currency");
            ColCurrency.Text = m_tLanguage.EntryGetString("FrmCurrency.ColCurrency", "Currency");
            ColFactor.Text = m_tLanguage.EntryGetString("FrmCurrency.ColFactor", "Factor");
            BtnAdd.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnAdd", "Add");
            BtnChange.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnChange", "Change");
            BtnDelete.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnDelete", "Delete");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnCancel", "Cancel");
        }
        #endregion
        #region Dispose of Form

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the controls themselves are disposed
            // by the base Form.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Designer-generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LblFile;
        private System.Windows.Forms.ComboBox CbbFile;
        private System.Windows.Forms.Label LblTitle;
        private System.Windows.Forms.TextBox EdtTitle;
        private System.Windows.Forms.Label LblBaseCurrency;
        private System.Windows.Forms.TextBox EdtBaseCurrency;
        private System.Windows.Forms.ListView LsvCurrencies;
        private System.Windows.Forms.ColumnHeader ColCurrency;
        private System.Windows.Forms.ColumnHeader ColFactor;
        private System.Windows.Forms.TextBox EdtCurrency;
        private System.Windows.Forms.TextBox EdtFactor;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnChange;
        private System.Windows.Forms.Button BtnDelete;
        /// <summary>
        /// OK and Cancel close the form through their DialogResult and have no click handler of
        /// their own.
        /// </summary>
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;

        /// <summary>
        /// File, title and base currency at the top, the rows below them, the row edit boxes with
        /// their buttons and OK and Cancel at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LblFile = new Label();
            this.CbbFile = new ComboBox();
            this.LblTitle = new Label();
            this.EdtTitle = new TextBox();
            this.LblBaseCurrency = new Label();
            this.EdtBaseCurrency = new TextBox();
            this.LsvCurrencies = new ListView();
            this.ColCurrency = new ColumnHeader();
            this.ColFactor = new ColumnHeader();
            this.EdtCurrency = new TextBox();
            this.EdtFactor = new TextBox();
            this.BtnAdd = new Button();
            this.BtnChange = new Button();
            this.BtnDelete = new Button();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();
            // 
            // LblFile
            // 
            this.LblFile.AutoSize = true;
            this.LblFile.Location = new Point(12, 15);
            this.LblFile.Name = "LblFile";
            this.LblFile.Text = "File";
            // 
            // CbbFile
            // 
            this.CbbFile.Location = new Point(140, 12);
            this.CbbFile.Name = "CbbFile";
            this.CbbFile.Size = new Size(250, 23);
            this.CbbFile.TabIndex = 0;
            this.CbbFile.TextChanged += new EventHandler(this.CbbFile_TextChanged);
            // 
            // LblTitle
            // 
            this.LblTitle.AutoSize = true;
            this.LblTitle.Location = new Point(12, 45);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Text = "Title";
            // 
            // EdtTitle
            // 
            this.EdtTitle.Location = new Point(140, 42);
            this.EdtTitle.Name = "EdtTitle";
            this.EdtTitle.Size = new Size(250, 21);
            this.EdtTitle.TabIndex = 1;
            this.EdtTitle.TextChanged += new EventHandler(this.EdtTitle_TextChanged);
            // 
            // LblBaseCurrency
            // 
            this.LblBaseCurrency.AutoSize = true;
            this.LblBaseCurrency.Location = new Point(12, 75);
            this.LblBaseCurrency.Name = "LblBaseCurrency";
            this.LblBaseCurrency.Text = "Base currency";
            // 
            // EdtBaseCurrency
            // 
            this.EdtBaseCurrency.Location = new Point(140, 72);
            this.EdtBaseCurrency.Name = "EdtBaseCurrency";
            this.EdtBaseCurrency.Size = new Size(100, 21);
            this.EdtBaseCurrency.TabIndex = 2;
            this.EdtBaseCurrency.TextChanged += new EventHandler(this.EdtTitle_TextChanged);
            // 
            // LsvCurrencies
            // 
            this.LsvCurrencies.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LsvCurrencies.Columns.AddRange(new ColumnHeader[] { this.ColCurrency, this.ColFactor });
            this.LsvCurrencies.FullRowSelect = true;
            this.LsvCurrencies.HideSelection = false;
            this.LsvCurrencies.Location = new Point(12, 104);
            this.LsvCurrencies.MultiSelect = false;
            this.LsvCurrencies.Name = "LsvCurrencies";
            this.LsvCurrencies.Size = new Size(476, 260);
            this.LsvCurrencies.TabIndex = 3;
            this.LsvCurrencies.View = View.Details;
            this.LsvCurrencies.ColumnClick += new ColumnClickEventHandler(this.LsvCurrencies_ColumnClick);
            this.LsvCurrencies.SelectedIndexChanged += new EventHandler(this.LsvCurrencies_SelectedIndexChanged);
            // 
            // ColCurrency
            // 
            this.ColCurrency.Text = "Currency";
            this.ColCurrency.Width = 200;
            // 
            // ColFactor
            // 
            this.ColFactor.Text = "Factor";
            this.ColFactor.Width = 200;
            // 
            // EdtCurrency
            // 
            this.EdtCurrency.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.EdtCurrency.Location = new Point(12, 374);
            this.EdtCurrency.Name = "EdtCurrency";
            this.EdtCurrency.Size = new Size(70, 21);
            this.EdtCurrency.TabIndex = 4;
            // 
            // EdtFactor
            // 
            this.EdtFactor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.EdtFactor.Location = new Point(88, 374);
            this.EdtFactor.Name = "EdtFactor";
            this.EdtFactor.Size = new Size(70, 21);
            this.EdtFactor.TabIndex = 5;
            // 
            // BtnAdd
            // 
            this.BtnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.BtnAdd.Location = new Point(164, 372);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(104, 26);
            this.BtnAdd.TabIndex = 6;
            this.BtnAdd.Text = "Add";
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // BtnChange
            // 
            this.BtnChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.BtnChange.Location = new Point(274, 372);
            this.BtnChange.Name = "BtnChange";
            this.BtnChange.Size = new Size(104, 26);
            this.BtnChange.TabIndex = 7;
            this.BtnChange.Text = "Change";
            this.BtnChange.Click += new EventHandler(this.BtnChange_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.BtnDelete.Location = new Point(384, 372);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new Size(104, 26);
            this.BtnDelete.TabIndex = 8;
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(135, 412);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 9;
            this.BtnOK.Text = "OK";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(255, 412);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(110, 26);
            this.BtnCancel.TabIndex = 10;
            this.BtnCancel.Text = "Cancel";
            // 
            // FrmCurrency
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(500, 450);
            this.Controls.Add(this.LblFile);
            this.Controls.Add(this.CbbFile);
            this.Controls.Add(this.LblTitle);
            this.Controls.Add(this.EdtTitle);
            this.Controls.Add(this.LblBaseCurrency);
            this.Controls.Add(this.EdtBaseCurrency);
            this.Controls.Add(this.LsvCurrencies);
            this.Controls.Add(this.EdtCurrency);
            this.Controls.Add(this.EdtFactor);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnChange);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.MinimizeBox = false;
            this.Name = "FrmCurrency";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Currency editor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
