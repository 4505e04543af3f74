namespace Calculator
{
  partial class FrmCalculator
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalculator));
      this.MenMain = new System.Windows.Forms.MenuStrip();
      this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
      this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
      this.MenView = new System.Windows.Forms.ToolStripMenuItem();
      this.MenShowBillSheet = new System.Windows.Forms.ToolStripMenuItem();
      this.MenShowCurrency = new System.Windows.Forms.ToolStripMenuItem();
      this.MenShowFactor = new System.Windows.Forms.ToolStripMenuItem();
      this.MenAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
      this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
      this.MenBillSheetEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.MenCurrencyEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.MenViewLine02 = new System.Windows.Forms.ToolStripSeparator();
      this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
      this.MenCurrency = new System.Windows.Forms.ToolStripMenuItem();
      this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
      this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
      this.MenReadMe = new System.Windows.Forms.ToolStripMenuItem();
      this.MenCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
      this.MenInfoLine01 = new System.Windows.Forms.ToolStripSeparator();
      this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.PnlTop = new System.Windows.Forms.Panel();
      this.RdbCUST = new System.Windows.Forms.RadioButton();
      this.RdbHEX = new System.Windows.Forms.RadioButton();
      this.RdbBIN = new System.Windows.Forms.RadioButton();
      this.RdbDEC = new System.Windows.Forms.RadioButton();
      this.PnlFactor = new System.Windows.Forms.Panel();
      this.LblFactor = new System.Windows.Forms.Label();
      this.LblFactorCaption = new System.Windows.Forms.Label();
      this.EdtBillSheet = new System.Windows.Forms.TextBox();
      this.PopBillsheet = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.PopCut = new System.Windows.Forms.ToolStripMenuItem();
      this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.PopPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.PopSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.PopDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
      this.PopPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.PopLine02 = new System.Windows.Forms.ToolStripSeparator();
      this.PopBillsheetEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.PnlMain = new System.Windows.Forms.Panel();
      this.PopTargetCurrency = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.PopBaseCurrency = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.BtnEquals = new System.Windows.Forms.Button();
      this.BtnNegative = new System.Windows.Forms.Button();
      this.BtnPercent = new System.Windows.Forms.Button();
      this.BtnComma = new System.Windows.Forms.Button();
      this.BtnZero = new System.Windows.Forms.Button();
      this.BtnMPlus = new System.Windows.Forms.Button();
      this.BtnMinus = new System.Windows.Forms.Button();
      this.BtnPlus = new System.Windows.Forms.Button();
      this.BtnThree = new System.Windows.Forms.Button();
      this.BtnTwo = new System.Windows.Forms.Button();
      this.BtnOne = new System.Windows.Forms.Button();
      this.BtnMS = new System.Windows.Forms.Button();
      this.BtnDivide = new System.Windows.Forms.Button();
      this.BtnMultiply = new System.Windows.Forms.Button();
      this.BtnSix = new System.Windows.Forms.Button();
      this.BtnFive = new System.Windows.Forms.Button();
      this.BtnFour = new System.Windows.Forms.Button();
      this.BtnMR = new System.Windows.Forms.Button();
      this.BtnAC = new System.Windows.Forms.Button();
      this.BtnSquare = new System.Windows.Forms.Button();
      this.BtnXY = new System.Windows.Forms.Button();
      this.BtnCE = new System.Windows.Forms.Button();
      this.BtnNine = new System.Windows.Forms.Button();
      this.BtnEight = new System.Windows.Forms.Button();
      this.BtnSeven = new System.Windows.Forms.Button();
      this.BtnMC = new System.Windows.Forms.Button();
      this.BtnXSquare = new System.Windows.Forms.Button();
      this.BtnTan = new System.Windows.Forms.Button();
      this.BtnCos = new System.Windows.Forms.Button();
      this.BtnSin = new System.Windows.Forms.Button();
      this.BtnEX = new System.Windows.Forms.Button();
      this.BtnPi = new System.Windows.Forms.Button();
      this.BtnOneDX = new System.Windows.Forms.Button();
      this.BtnLn = new System.Windows.Forms.Button();
      this.BtnLog = new System.Windows.Forms.Button();
      this.BtnFak = new System.Windows.Forms.Button();
      this.MdtInput = new System.Windows.Forms.TextBox();
      this.PopInput = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.PopInputCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.PopInputPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.SptMain = new System.Windows.Forms.Splitter();
      this.TolTip = new System.Windows.Forms.ToolTip(this.components);
      this.BtnTargetCurrency = new SplitButton();
      this.BtnBaseCurrency = new SplitButton();
      this.MenMain.SuspendLayout();
      this.PnlTop.SuspendLayout();
      this.PnlFactor.SuspendLayout();
      this.PopBillsheet.SuspendLayout();
      this.PnlMain.SuspendLayout();
      this.PopInput.SuspendLayout();
      this.SuspendLayout();
      // 
      // MenMain
      // 
      this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenView,
            this.MenCurrency,
            this.MenHelp});
      this.MenMain.Location = new System.Drawing.Point(0, 0);
      this.MenMain.Name = "MenMain";
      this.MenMain.Size = new System.Drawing.Size(422, 24);
      this.MenMain.TabIndex = 0;
      this.MenMain.Text = "menuStrip1";
      // 
      // MenFile
      // 
      this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenExit});
      this.MenFile.Name = "MenFile";
      this.MenFile.Size = new System.Drawing.Size(37, 20);
      this.MenFile.Text = "File";
      // 
      // MenExit
      // 
      this.MenExit.Name = "MenExit";
      this.MenExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
      this.MenExit.Size = new System.Drawing.Size(138, 22);
      this.MenExit.Text = "Exit";
      this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
      // 
      // MenView
      // 
      this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenShowBillSheet,
            this.MenShowCurrency,
            this.MenShowFactor,
            this.MenAlwaysOnTop,
            this.MenViewLine01,
            this.MenBillSheetEditor,
            this.MenCurrencyEditor,
            this.MenViewLine02,
            this.MenOptions,
            this.MenLanguage});
      this.MenView.Name = "MenView";
      this.MenView.Size = new System.Drawing.Size(44, 20);
      this.MenView.Text = "View";
      // 
      // MenShowBillSheet
      // 
      this.MenShowBillSheet.Name = "MenShowBillSheet";
      this.MenShowBillSheet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
      this.MenShowBillSheet.Size = new System.Drawing.Size(180, 22);
      this.MenShowBillSheet.Text = "Bill sheet";
      this.MenShowBillSheet.Click += new System.EventHandler(this.MenShowBillSheet_Click);
      // 
      // MenShowCurrency
      // 
      this.MenShowCurrency.Name = "MenShowCurrency";
      this.MenShowCurrency.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
      this.MenShowCurrency.Size = new System.Drawing.Size(180, 22);
      this.MenShowCurrency.Text = "Currency";
      this.MenShowCurrency.Click += new System.EventHandler(this.MenShowCurrency_Click);
      // 
      // MenShowFactor
      // 
      this.MenShowFactor.Name = "MenShowFactor";
      this.MenShowFactor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.MenShowFactor.Size = new System.Drawing.Size(180, 22);
      this.MenShowFactor.Text = "Factor";
      this.MenShowFactor.Click += new System.EventHandler(this.MenShowFactor_Click);
      // 
      // MenAlwaysOnTop
      // 
      this.MenAlwaysOnTop.Name = "MenAlwaysOnTop";
      this.MenAlwaysOnTop.Size = new System.Drawing.Size(180, 22);
      this.MenAlwaysOnTop.Text = "Always on top";
      this.MenAlwaysOnTop.Click += new System.EventHandler(this.MenAlwaysOnTop_Click);
      // 
      // MenViewLine01
      // 
      this.MenViewLine01.Name = "MenViewLine01";
      this.MenViewLine01.Size = new System.Drawing.Size(177, 6);
      // 
      // MenBillSheetEditor
      // 
      this.MenBillSheetEditor.Name = "MenBillSheetEditor";
      this.MenBillSheetEditor.ShortcutKeys = System.Windows.Forms.Keys.F2;
      this.MenBillSheetEditor.Size = new System.Drawing.Size(180, 22);
      this.MenBillSheetEditor.Text = "Bill sheet editor";
      this.MenBillSheetEditor.Click += new System.EventHandler(this.MenBillSheetEditor_Click);
      // 
      // MenCurrencyEditor
      // 
      this.MenCurrencyEditor.Name = "MenCurrencyEditor";
      this.MenCurrencyEditor.ShortcutKeys = System.Windows.Forms.Keys.F3;
      this.MenCurrencyEditor.Size = new System.Drawing.Size(180, 22);
      this.MenCurrencyEditor.Text = "Currency editor";
      this.MenCurrencyEditor.Click += new System.EventHandler(this.MenCurrencyEditor_Click);
      // 
      // MenViewLine02
      // 
      this.MenViewLine02.Name = "MenViewLine02";
      this.MenViewLine02.Size = new System.Drawing.Size(177, 6);
      // 
      // MenOptions
      // 
      this.MenOptions.Name = "MenOptions";
      this.MenOptions.Size = new System.Drawing.Size(180, 22);
      this.MenOptions.Text = "Options";
      this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
      // 
      // MenLanguage
      // 
      this.MenLanguage.Name = "MenLanguage";
      this.MenLanguage.Size = new System.Drawing.Size(180, 22);
      this.MenLanguage.Text = "Language";
      this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
      // 
      // MenCurrency
      // 
      this.MenCurrency.Name = "MenCurrency";
      this.MenCurrency.Size = new System.Drawing.Size(67, 20);
      this.MenCurrency.Text = "Currency";
      this.MenCurrency.Visible = false;
      // 
      // MenHelp
      // 
      this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenLicense,
            this.MenReadMe,
            this.MenCheckUpdate,
            this.MenInfoLine01,
            this.MenInfo});
      this.MenHelp.Name = "MenHelp";
      this.MenHelp.Size = new System.Drawing.Size(24, 20);
      this.MenHelp.Text = "?";
      // 
      // MenUsage
      // 
      this.MenUsage.Name = "MenUsage";
      this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.MenUsage.Size = new System.Drawing.Size(165, 22);
      this.MenUsage.Text = "Help";
      this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
      // 
      // MenLicense
      // 
      this.MenLicense.Name = "MenLicense";
      this.MenLicense.Size = new System.Drawing.Size(165, 22);
      this.MenLicense.Text = "License";
      this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
      // 
      // MenReadMe
      // 
      this.MenReadMe.Name = "MenReadMe";
      this.MenReadMe.Size = new System.Drawing.Size(165, 22);
      this.MenReadMe.Text = "Changes";
      this.MenReadMe.Click += new System.EventHandler(this.MenReadMe_Click);
      // 
      // MenCheckUpdate
      // 
      this.MenCheckUpdate.Name = "MenCheckUpdate";
      this.MenCheckUpdate.Size = new System.Drawing.Size(165, 22);
      this.MenCheckUpdate.Text = "Check for update";
      this.MenCheckUpdate.Click += new System.EventHandler(this.MenCheckUpdate_Click);
      // 
      // MenInfoLine01
      // 
      this.MenInfoLine01.Name = "MenInfoLine01";
      this.MenInfoLine01.Size = new System.Drawing.Size(162, 6);
      // 
      // MenInfo
      // 
      this.MenInfo.Name = "MenInfo";
      this.MenInfo.Size = new System.Drawing.Size(165, 22);
      this.MenInfo.Text = "Info";
      this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
      // 
      // PnlTop
      // 
      this.PnlTop.Controls.Add(this.RdbCUST);
      this.PnlTop.Controls.Add(this.RdbHEX);
      this.PnlTop.Controls.Add(this.RdbBIN);
      this.PnlTop.Controls.Add(this.RdbDEC);
      this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.PnlTop.Location = new System.Drawing.Point(0, 24);
      this.PnlTop.Name = "PnlTop";
      this.PnlTop.Size = new System.Drawing.Size(422, 31);
      this.PnlTop.TabIndex = 1;
      // 
      // RdbCUST
      // 
      this.RdbCUST.AutoSize = true;
      this.RdbCUST.Location = new System.Drawing.Point(203, 6);
      this.RdbCUST.Name = "RdbCUST";
      this.RdbCUST.Size = new System.Drawing.Size(57, 19);
      this.RdbCUST.TabIndex = 3;
      this.RdbCUST.Text = "CUST";
      this.RdbCUST.UseVisualStyleBackColor = true;
      this.RdbCUST.CheckedChanged += new System.EventHandler(this.RdbCUST_CheckedChanged);
      // 
      // RdbHEX
      // 
      this.RdbHEX.AutoSize = true;
      this.RdbHEX.Location = new System.Drawing.Point(134, 6);
      this.RdbHEX.Name = "RdbHEX";
      this.RdbHEX.Size = new System.Drawing.Size(50, 19);
      this.RdbHEX.TabIndex = 2;
      this.RdbHEX.Text = "HEX";
      this.RdbHEX.UseVisualStyleBackColor = true;
      this.RdbHEX.CheckedChanged += new System.EventHandler(this.RdbHEX_CheckedChanged);
      // 
      // RdbBIN
      // 
      this.RdbBIN.AutoSize = true;
      this.RdbBIN.Location = new System.Drawing.Point(70, 6);
      this.RdbBIN.Name = "RdbBIN";
      this.RdbBIN.Size = new System.Drawing.Size(45, 19);
      this.RdbBIN.TabIndex = 1;
      this.RdbBIN.Text = "BIN";
      this.RdbBIN.UseVisualStyleBackColor = true;
      this.RdbBIN.CheckedChanged += new System.EventHandler(this.RdbBIN_CheckedChanged);
      // 
      // RdbDEC
      // 
      this.RdbDEC.AutoSize = true;
      this.RdbDEC.Checked = true;
      this.RdbDEC.Location = new System.Drawing.Point(3, 6);
      this.RdbDEC.Name = "RdbDEC";
      this.RdbDEC.Size = new System.Drawing.Size(50, 19);
      this.RdbDEC.TabIndex = 0;
      this.RdbDEC.TabStop = true;
      this.RdbDEC.Text = "DEC";
      this.RdbDEC.UseVisualStyleBackColor = true;
      this.RdbDEC.CheckedChanged += new System.EventHandler(this.RdbDEC_CheckedChanged);
      // 
      // PnlFactor
      // 
      this.PnlFactor.Controls.Add(this.LblFactor);
      this.PnlFactor.Controls.Add(this.LblFactorCaption);
      this.PnlFactor.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PnlFactor.Location = new System.Drawing.Point(0, 382);
      this.PnlFactor.Name = "PnlFactor";
      this.PnlFactor.Size = new System.Drawing.Size(422, 29);
      this.PnlFactor.TabIndex = 2;
      this.PnlFactor.Visible = false;
      // 
      // LblFactor
      // 
      this.LblFactor.AutoSize = true;
      this.LblFactor.Location = new System.Drawing.Point(113, 5);
      this.LblFactor.Name = "LblFactor";
      this.LblFactor.Size = new System.Drawing.Size(24, 15);
      this.LblFactor.TabIndex = 1;
      this.LblFactor.Text = "0,0";
      // 
      // LblFactorCaption
      // 
      this.LblFactorCaption.AutoSize = true;
      this.LblFactorCaption.Location = new System.Drawing.Point(3, 5);
      this.LblFactorCaption.Name = "LblFactorCaption";
      this.LblFactorCaption.Size = new System.Drawing.Size(41, 15);
      this.LblFactorCaption.TabIndex = 0;
      this.LblFactorCaption.Text = "Factor";
      // 
      // EdtBillSheet
      // 
      this.EdtBillSheet.BackColor = System.Drawing.Color.White;
      this.EdtBillSheet.ContextMenuStrip = this.PopBillsheet;
      this.EdtBillSheet.Dock = System.Windows.Forms.DockStyle.Top;
      this.EdtBillSheet.Location = new System.Drawing.Point(0, 55);
      this.EdtBillSheet.MaxLength = 2097152;
      this.EdtBillSheet.Multiline = true;
      this.EdtBillSheet.Name = "EdtBillSheet";
      this.EdtBillSheet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.EdtBillSheet.Size = new System.Drawing.Size(422, 77);
      this.EdtBillSheet.TabIndex = 3;
      this.EdtBillSheet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.EdtBillSheet.Visible = false;
      // 
      // PopBillsheet
      // 
      this.PopBillsheet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopCut,
            this.PopCopy,
            this.PopPaste,
            this.PopSelectAll,
            this.PopDelete,
            this.PopLine01,
            this.PopPrint,
            this.PopLine02,
            this.PopBillsheetEditor});
      this.PopBillsheet.Name = "PopBillsheet";
      this.PopBillsheet.Size = new System.Drawing.Size(153, 170);
      // 
      // PopCut
      // 
      this.PopCut.Name = "PopCut";
      this.PopCut.Size = new System.Drawing.Size(152, 22);
      this.PopCut.Text = "Cut";
      this.PopCut.Click += new System.EventHandler(this.PopCut_Click);
      // 
      // PopCopy
      // 
      this.PopCopy.Name = "PopCopy";
      this.PopCopy.Size = new System.Drawing.Size(152, 22);
      this.PopCopy.Text = "Copy";
      this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
      // 
      // PopPaste
      // 
      this.PopPaste.Name = "PopPaste";
      this.PopPaste.Size = new System.Drawing.Size(152, 22);
      this.PopPaste.Text = "Paste";
      this.PopPaste.Click += new System.EventHandler(this.PopPaste_Click);
      // 
      // PopSelectAll
      // 
      this.PopSelectAll.Name = "PopSelectAll";
      this.PopSelectAll.Size = new System.Drawing.Size(152, 22);
      this.PopSelectAll.Text = "Select all";
      this.PopSelectAll.Click += new System.EventHandler(this.PopSelectAll_Click);
      // 
      // PopDelete
      // 
      this.PopDelete.Name = "PopDelete";
      this.PopDelete.Size = new System.Drawing.Size(152, 22);
      this.PopDelete.Text = "Delete";
      this.PopDelete.Click += new System.EventHandler(this.PopDelete_Click);
      // 
      // PopLine01
      // 
      this.PopLine01.Name = "PopLine01";
      this.PopLine01.Size = new System.Drawing.Size(149, 6);
      // 
      // PopPrint
      // 
      this.PopPrint.Name = "PopPrint";
      this.PopPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
      this.PopPrint.Size = new System.Drawing.Size(152, 22);
      this.PopPrint.Text = "Print";
      this.PopPrint.Click += new System.EventHandler(this.PopPrint_Click);
      // 
      // PopLine02
      // 
      this.PopLine02.Name = "PopLine02";
      this.PopLine02.Size = new System.Drawing.Size(149, 6);
      // 
      // PopBillsheetEditor
      // 
      this.PopBillsheetEditor.Name = "PopBillsheetEditor";
      this.PopBillsheetEditor.Size = new System.Drawing.Size(152, 22);
      this.PopBillsheetEditor.Text = "Billsheet editor";
      this.PopBillsheetEditor.Click += new System.EventHandler(this.MenBillSheetEditor_Click);
      // 
      // PnlMain
      // 
      this.PnlMain.BackColor = System.Drawing.Color.LightSteelBlue;
      this.PnlMain.Controls.Add(this.BtnTargetCurrency);
      this.PnlMain.Controls.Add(this.BtnBaseCurrency);
      this.PnlMain.Controls.Add(this.BtnEquals);
      this.PnlMain.Controls.Add(this.BtnNegative);
      this.PnlMain.Controls.Add(this.BtnPercent);
      this.PnlMain.Controls.Add(this.BtnComma);
      this.PnlMain.Controls.Add(this.BtnZero);
      this.PnlMain.Controls.Add(this.BtnMPlus);
      this.PnlMain.Controls.Add(this.BtnMinus);
      this.PnlMain.Controls.Add(this.BtnPlus);
      this.PnlMain.Controls.Add(this.BtnThree);
      this.PnlMain.Controls.Add(this.BtnTwo);
      this.PnlMain.Controls.Add(this.BtnOne);
      this.PnlMain.Controls.Add(this.BtnMS);
      this.PnlMain.Controls.Add(this.BtnDivide);
      this.PnlMain.Controls.Add(this.BtnMultiply);
      this.PnlMain.Controls.Add(this.BtnSix);
      this.PnlMain.Controls.Add(this.BtnFive);
      this.PnlMain.Controls.Add(this.BtnFour);
      this.PnlMain.Controls.Add(this.BtnMR);
      this.PnlMain.Controls.Add(this.BtnAC);
      this.PnlMain.Controls.Add(this.BtnSquare);
      this.PnlMain.Controls.Add(this.BtnXY);
      this.PnlMain.Controls.Add(this.BtnCE);
      this.PnlMain.Controls.Add(this.BtnNine);
      this.PnlMain.Controls.Add(this.BtnEight);
      this.PnlMain.Controls.Add(this.BtnSeven);
      this.PnlMain.Controls.Add(this.BtnMC);
      this.PnlMain.Controls.Add(this.BtnXSquare);
      this.PnlMain.Controls.Add(this.BtnTan);
      this.PnlMain.Controls.Add(this.BtnCos);
      this.PnlMain.Controls.Add(this.BtnSin);
      this.PnlMain.Controls.Add(this.BtnEX);
      this.PnlMain.Controls.Add(this.BtnPi);
      this.PnlMain.Controls.Add(this.BtnOneDX);
      this.PnlMain.Controls.Add(this.BtnLn);
      this.PnlMain.Controls.Add(this.BtnLog);
      this.PnlMain.Controls.Add(this.BtnFak);
      this.PnlMain.Controls.Add(this.MdtInput);
      this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PnlMain.Location = new System.Drawing.Point(0, 132);
      this.PnlMain.Name = "PnlMain";
      this.PnlMain.Size = new System.Drawing.Size(422, 250);
      this.PnlMain.TabIndex = 4;
      // 
      // PopTargetCurrency
      // 
      this.PopTargetCurrency.Name = "PopCurrency";
      this.PopTargetCurrency.Size = new System.Drawing.Size(61, 4);
      // 
      // PopBaseCurrency
      // 
      this.PopBaseCurrency.Name = "PopBaseCurrency";
      this.PopBaseCurrency.Size = new System.Drawing.Size(61, 4);
      // 
      // BtnEquals
      // 
      this.BtnEquals.BackColor = System.Drawing.Color.Lavender;
      this.BtnEquals.Location = new System.Drawing.Point(354, 185);
      this.BtnEquals.Name = "BtnEquals";
      this.BtnEquals.Size = new System.Drawing.Size(65, 25);
      this.BtnEquals.TabIndex = 36;
      this.BtnEquals.Tag = "0";
      this.BtnEquals.Text = "=";
      this.BtnEquals.UseVisualStyleBackColor = false;
      this.BtnEquals.Click += new System.EventHandler(this.BtnEquals_Click);
      // 
      // BtnNegative
      // 
      this.BtnNegative.BackColor = System.Drawing.Color.Lavender;
      this.BtnNegative.Location = new System.Drawing.Point(284, 185);
      this.BtnNegative.Name = "BtnNegative";
      this.BtnNegative.Size = new System.Drawing.Size(65, 25);
      this.BtnNegative.TabIndex = 35;
      this.BtnNegative.Tag = "0";
      this.BtnNegative.Text = "(-)";
      this.BtnNegative.UseVisualStyleBackColor = false;
      this.BtnNegative.Click += new System.EventHandler(this.BtnNegative_Click);
      // 
      // BtnPercent
      // 
      this.BtnPercent.BackColor = System.Drawing.Color.Lavender;
      this.BtnPercent.Location = new System.Drawing.Point(213, 185);
      this.BtnPercent.Name = "BtnPercent";
      this.BtnPercent.Size = new System.Drawing.Size(65, 25);
      this.BtnPercent.TabIndex = 34;
      this.BtnPercent.Tag = "0";
      this.BtnPercent.Text = "%";
      this.BtnPercent.UseVisualStyleBackColor = false;
      this.BtnPercent.Click += new System.EventHandler(this.BtnPercent_Click);
      // 
      // BtnComma
      // 
      this.BtnComma.BackColor = System.Drawing.Color.Lavender;
      this.BtnComma.Location = new System.Drawing.Point(142, 185);
      this.BtnComma.Name = "BtnComma";
      this.BtnComma.Size = new System.Drawing.Size(65, 25);
      this.BtnComma.TabIndex = 33;
      this.BtnComma.Tag = "0";
      this.BtnComma.Text = ",";
      this.BtnComma.UseVisualStyleBackColor = false;
      this.BtnComma.Click += new System.EventHandler(this.BtnComma_Click);
      // 
      // BtnZero
      // 
      this.BtnZero.BackColor = System.Drawing.Color.Lavender;
      this.BtnZero.Location = new System.Drawing.Point(71, 185);
      this.BtnZero.Name = "BtnZero";
      this.BtnZero.Size = new System.Drawing.Size(65, 25);
      this.BtnZero.TabIndex = 32;
      this.BtnZero.Tag = "0";
      this.BtnZero.Text = "0";
      this.BtnZero.UseVisualStyleBackColor = false;
      this.BtnZero.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnMPlus
      // 
      this.BtnMPlus.BackColor = System.Drawing.Color.Lavender;
      this.BtnMPlus.Location = new System.Drawing.Point(0, 185);
      this.BtnMPlus.Name = "BtnMPlus";
      this.BtnMPlus.Size = new System.Drawing.Size(65, 25);
      this.BtnMPlus.TabIndex = 31;
      this.BtnMPlus.Tag = "0";
      this.BtnMPlus.Text = "M+";
      this.BtnMPlus.UseVisualStyleBackColor = false;
      this.BtnMPlus.Click += new System.EventHandler(this.BtnMPlus_Click);
      // 
      // BtnMinus
      // 
      this.BtnMinus.BackColor = System.Drawing.Color.SkyBlue;
      this.BtnMinus.Location = new System.Drawing.Point(354, 154);
      this.BtnMinus.Name = "BtnMinus";
      this.BtnMinus.Size = new System.Drawing.Size(65, 25);
      this.BtnMinus.TabIndex = 30;
      this.BtnMinus.Tag = "2";
      this.BtnMinus.Text = "-";
      this.BtnMinus.UseVisualStyleBackColor = false;
      this.BtnMinus.Click += new System.EventHandler(this.BtnMultiply_Click);
      // 
      // BtnPlus
      // 
      this.BtnPlus.BackColor = System.Drawing.Color.SkyBlue;
      this.BtnPlus.Location = new System.Drawing.Point(284, 154);
      this.BtnPlus.Name = "BtnPlus";
      this.BtnPlus.Size = new System.Drawing.Size(65, 25);
      this.BtnPlus.TabIndex = 29;
      this.BtnPlus.Tag = "2";
      this.BtnPlus.Text = "+";
      this.BtnPlus.UseVisualStyleBackColor = false;
      this.BtnPlus.Click += new System.EventHandler(this.BtnMultiply_Click);
      // 
      // BtnThree
      // 
      this.BtnThree.BackColor = System.Drawing.Color.Lavender;
      this.BtnThree.Location = new System.Drawing.Point(213, 154);
      this.BtnThree.Name = "BtnThree";
      this.BtnThree.Size = new System.Drawing.Size(65, 25);
      this.BtnThree.TabIndex = 28;
      this.BtnThree.Tag = "0";
      this.BtnThree.Text = "3";
      this.BtnThree.UseVisualStyleBackColor = false;
      this.BtnThree.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnTwo
      // 
      this.BtnTwo.BackColor = System.Drawing.Color.Lavender;
      this.BtnTwo.Location = new System.Drawing.Point(142, 154);
      this.BtnTwo.Name = "BtnTwo";
      this.BtnTwo.Size = new System.Drawing.Size(65, 25);
      this.BtnTwo.TabIndex = 27;
      this.BtnTwo.Tag = "0";
      this.BtnTwo.Text = "2";
      this.BtnTwo.UseVisualStyleBackColor = false;
      this.BtnTwo.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnOne
      // 
      this.BtnOne.BackColor = System.Drawing.Color.Lavender;
      this.BtnOne.Location = new System.Drawing.Point(71, 154);
      this.BtnOne.Name = "BtnOne";
      this.BtnOne.Size = new System.Drawing.Size(65, 25);
      this.BtnOne.TabIndex = 26;
      this.BtnOne.Tag = "0";
      this.BtnOne.Text = "1";
      this.BtnOne.UseVisualStyleBackColor = false;
      this.BtnOne.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnMS
      // 
      this.BtnMS.BackColor = System.Drawing.Color.Lavender;
      this.BtnMS.Location = new System.Drawing.Point(0, 154);
      this.BtnMS.Name = "BtnMS";
      this.BtnMS.Size = new System.Drawing.Size(65, 25);
      this.BtnMS.TabIndex = 25;
      this.BtnMS.Tag = "0";
      this.BtnMS.Text = "MS";
      this.BtnMS.UseVisualStyleBackColor = false;
      this.BtnMS.Click += new System.EventHandler(this.BtnMS_Click);
      // 
      // BtnDivide
      // 
      this.BtnDivide.BackColor = System.Drawing.Color.SkyBlue;
      this.BtnDivide.Location = new System.Drawing.Point(354, 123);
      this.BtnDivide.Name = "BtnDivide";
      this.BtnDivide.Size = new System.Drawing.Size(65, 25);
      this.BtnDivide.TabIndex = 24;
      this.BtnDivide.Tag = "2";
      this.BtnDivide.Text = "/";
      this.BtnDivide.UseVisualStyleBackColor = false;
      this.BtnDivide.Click += new System.EventHandler(this.BtnMultiply_Click);
      // 
      // BtnMultiply
      // 
      this.BtnMultiply.BackColor = System.Drawing.Color.SkyBlue;
      this.BtnMultiply.Location = new System.Drawing.Point(284, 123);
      this.BtnMultiply.Name = "BtnMultiply";
      this.BtnMultiply.Size = new System.Drawing.Size(65, 25);
      this.BtnMultiply.TabIndex = 23;
      this.BtnMultiply.Tag = "2";
      this.BtnMultiply.Text = "*";
      this.BtnMultiply.UseVisualStyleBackColor = false;
      this.BtnMultiply.Click += new System.EventHandler(this.BtnMultiply_Click);
      // 
      // BtnSix
      // 
      this.BtnSix.BackColor = System.Drawing.Color.Lavender;
      this.BtnSix.Location = new System.Drawing.Point(213, 123);
      this.BtnSix.Name = "BtnSix";
      this.BtnSix.Size = new System.Drawing.Size(65, 25);
      this.BtnSix.TabIndex = 22;
      this.BtnSix.Tag = "0";
      this.BtnSix.Text = "6";
      this.BtnSix.UseVisualStyleBackColor = false;
      this.BtnSix.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnFive
      // 
      this.BtnFive.BackColor = System.Drawing.Color.Lavender;
      this.BtnFive.Location = new System.Drawing.Point(142, 123);
      this.BtnFive.Name = "BtnFive";
      this.BtnFive.Size = new System.Drawing.Size(65, 25);
      this.BtnFive.TabIndex = 21;
      this.BtnFive.Tag = "0";
      this.BtnFive.Text = "5";
      this.BtnFive.UseVisualStyleBackColor = false;
      this.BtnFive.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnFour
      // 
      this.BtnFour.BackColor = System.Drawing.Color.Lavender;
      this.BtnFour.Location = new System.Drawing.Point(71, 123);
      this.BtnFour.Name = "BtnFour";
      this.BtnFour.Size = new System.Drawing.Size(65, 25);
      this.BtnFour.TabIndex = 20;
      this.BtnFour.Tag = "0";
      this.BtnFour.Text = "4";
      this.BtnFour.UseVisualStyleBackColor = false;
      this.BtnFour.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnMR
      // 
      this.BtnMR.BackColor = System.Drawing.Color.Lavender;
      this.BtnMR.Location = new System.Drawing.Point(0, 123);
      this.BtnMR.Name = "BtnMR";
      this.BtnMR.Size = new System.Drawing.Size(65, 25);
      this.BtnMR.TabIndex = 19;
      this.BtnMR.Tag = "0";
      this.BtnMR.Text = "MR";
      this.BtnMR.UseVisualStyleBackColor = false;
      this.BtnMR.Click += new System.EventHandler(this.BtnMR_Click);
      // 
      // BtnAC
      // 
      this.BtnAC.BackColor = System.Drawing.Color.Tomato;
      this.BtnAC.Location = new System.Drawing.Point(354, 92);
      this.BtnAC.Name = "BtnAC";
      this.BtnAC.Size = new System.Drawing.Size(65, 25);
      this.BtnAC.TabIndex = 18;
      this.BtnAC.Tag = "1";
      this.BtnAC.Text = "AC";
      this.BtnAC.UseVisualStyleBackColor = false;
      this.BtnAC.Click += new System.EventHandler(this.BtnAC_Click);
      // 
      // BtnSquare
      // 
      this.BtnSquare.BackColor = System.Drawing.Color.Lavender;
      this.BtnSquare.Location = new System.Drawing.Point(354, 61);
      this.BtnSquare.Name = "BtnSquare";
      this.BtnSquare.Size = new System.Drawing.Size(65, 25);
      this.BtnSquare.TabIndex = 17;
      this.BtnSquare.Tag = "0";
      this.BtnSquare.Text = "x^1/2";
      this.BtnSquare.UseVisualStyleBackColor = false;
      this.BtnSquare.Click += new System.EventHandler(this.BtnSquare_Click);
      // 
      // BtnXY
      // 
      this.BtnXY.BackColor = System.Drawing.Color.SkyBlue;
      this.BtnXY.Location = new System.Drawing.Point(354, 30);
      this.BtnXY.Name = "BtnXY";
      this.BtnXY.Size = new System.Drawing.Size(65, 25);
      this.BtnXY.TabIndex = 16;
      this.BtnXY.Tag = "2";
      this.BtnXY.Text = "x^y";
      this.BtnXY.UseVisualStyleBackColor = false;
      this.BtnXY.Click += new System.EventHandler(this.BtnMultiply_Click);
      // 
      // BtnCE
      // 
      this.BtnCE.BackColor = System.Drawing.Color.Tomato;
      this.BtnCE.Location = new System.Drawing.Point(284, 92);
      this.BtnCE.Name = "BtnCE";
      this.BtnCE.Size = new System.Drawing.Size(65, 25);
      this.BtnCE.TabIndex = 15;
      this.BtnCE.Tag = "1";
      this.BtnCE.Text = "CE";
      this.BtnCE.UseVisualStyleBackColor = false;
      this.BtnCE.Click += new System.EventHandler(this.BtnCE_Click);
      // 
      // BtnNine
      // 
      this.BtnNine.BackColor = System.Drawing.Color.Lavender;
      this.BtnNine.Location = new System.Drawing.Point(213, 92);
      this.BtnNine.Name = "BtnNine";
      this.BtnNine.Size = new System.Drawing.Size(65, 25);
      this.BtnNine.TabIndex = 14;
      this.BtnNine.Tag = "0";
      this.BtnNine.Text = "9";
      this.BtnNine.UseVisualStyleBackColor = false;
      this.BtnNine.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnEight
      // 
      this.BtnEight.BackColor = System.Drawing.Color.Lavender;
      this.BtnEight.Location = new System.Drawing.Point(142, 92);
      this.BtnEight.Name = "BtnEight";
      this.BtnEight.Size = new System.Drawing.Size(65, 25);
      this.BtnEight.TabIndex = 13;
      this.BtnEight.Tag = "0";
      this.BtnEight.Text = "8";
      this.BtnEight.UseVisualStyleBackColor = false;
      this.BtnEight.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnSeven
      // 
      this.BtnSeven.BackColor = System.Drawing.Color.Lavender;
      this.BtnSeven.Location = new System.Drawing.Point(71, 92);
      this.BtnSeven.Name = "BtnSeven";
      this.BtnSeven.Size = new System.Drawing.Size(65, 25);
      this.BtnSeven.TabIndex = 12;
      this.BtnSeven.Tag = "0";
      this.BtnSeven.Text = "7";
      this.BtnSeven.UseVisualStyleBackColor = false;
      this.BtnSeven.Click += new System.EventHandler(this.BtnZero_Click);
      // 
      // BtnMC
      // 
      this.BtnMC.BackColor = System.Drawing.Color.Lavender;
      this.BtnMC.Location = new System.Drawing.Point(0, 92);
      this.BtnMC.Name = "BtnMC";
      this.BtnMC.Size = new System.Drawing.Size(65, 25);
      this.BtnMC.TabIndex = 11;
      this.BtnMC.Tag = "0";
      this.BtnMC.Text = "MC";
      this.BtnMC.UseVisualStyleBackColor = false;
      this.BtnMC.Click += new System.EventHandler(this.BtnMC_Click);
      // 
      // BtnXSquare
      // 
      this.BtnXSquare.BackColor = System.Drawing.Color.Lavender;
      this.BtnXSquare.Location = new System.Drawing.Point(285, 61);
      this.BtnXSquare.Name = "BtnXSquare";
      this.BtnXSquare.Size = new System.Drawing.Size(65, 25);
      this.BtnXSquare.TabIndex = 10;
      this.BtnXSquare.Tag = "0";
      this.BtnXSquare.Text = "x^2";
      this.BtnXSquare.UseVisualStyleBackColor = false;
      this.BtnXSquare.Click += new System.EventHandler(this.BtnXSquare_Click);
      // 
      // BtnTan
      // 
      this.BtnTan.BackColor = System.Drawing.Color.Lavender;
      this.BtnTan.Location = new System.Drawing.Point(214, 61);
      this.BtnTan.Name = "BtnTan";
      this.BtnTan.Size = new System.Drawing.Size(65, 25);
      this.BtnTan.TabIndex = 9;
      this.BtnTan.Tag = "0";
      this.BtnTan.Text = "tan";
      this.BtnTan.UseVisualStyleBackColor = false;
      this.BtnTan.Click += new System.EventHandler(this.BtnTan_Click);
      // 
      // BtnCos
      // 
      this.BtnCos.BackColor = System.Drawing.Color.Lavender;
      this.BtnCos.Location = new System.Drawing.Point(143, 61);
      this.BtnCos.Name = "BtnCos";
      this.BtnCos.Size = new System.Drawing.Size(65, 25);
      this.BtnCos.TabIndex = 8;
      this.BtnCos.Tag = "0";
      this.BtnCos.Text = "cos";
      this.BtnCos.UseVisualStyleBackColor = false;
      this.BtnCos.Click += new System.EventHandler(this.BtnCos_Click);
      // 
      // BtnSin
      // 
      this.BtnSin.BackColor = System.Drawing.Color.Lavender;
      this.BtnSin.Location = new System.Drawing.Point(72, 61);
      this.BtnSin.Name = "BtnSin";
      this.BtnSin.Size = new System.Drawing.Size(65, 25);
      this.BtnSin.TabIndex = 7;
      this.BtnSin.Tag = "0";
      this.BtnSin.Text = "sin";
      this.BtnSin.UseVisualStyleBackColor = false;
      this.BtnSin.Click += new System.EventHandler(this.BtnSin_Click);
      // 
      // BtnEX
      // 
      this.BtnEX.BackColor = System.Drawing.Color.Lavender;
      this.BtnEX.Location = new System.Drawing.Point(1, 61);
      this.BtnEX.Name = "BtnEX";
      this.BtnEX.Size = new System.Drawing.Size(65, 25);
      this.BtnEX.TabIndex = 6;
      this.BtnEX.Tag = "0";
      this.BtnEX.Text = "e^x";
      this.BtnEX.UseVisualStyleBackColor = false;
      this.BtnEX.Click += new System.EventHandler(this.BtnEX_Click);
      // 
      // BtnPi
      // 
      this.BtnPi.BackColor = System.Drawing.Color.Lavender;
      this.BtnPi.Location = new System.Drawing.Point(285, 30);
      this.BtnPi.Name = "BtnPi";
      this.BtnPi.Size = new System.Drawing.Size(65, 25);
      this.BtnPi.TabIndex = 5;
      this.BtnPi.Tag = "0";
      this.BtnPi.Text = "pi";
      this.BtnPi.UseVisualStyleBackColor = false;
      this.BtnPi.Click += new System.EventHandler(this.BtnPi_Click);
      // 
      // BtnOneDX
      // 
      this.BtnOneDX.BackColor = System.Drawing.Color.Lavender;
      this.BtnOneDX.Location = new System.Drawing.Point(214, 30);
      this.BtnOneDX.Name = "BtnOneDX";
      this.BtnOneDX.Size = new System.Drawing.Size(65, 25);
      this.BtnOneDX.TabIndex = 4;
      this.BtnOneDX.Tag = "0";
      this.BtnOneDX.Text = "1 / x";
      this.BtnOneDX.UseVisualStyleBackColor = false;
      this.BtnOneDX.Click += new System.EventHandler(this.BtnOneDX_Click);
      // 
      // BtnLn
      // 
      this.BtnLn.BackColor = System.Drawing.Color.Lavender;
      this.BtnLn.Location = new System.Drawing.Point(143, 30);
      this.BtnLn.Name = "BtnLn";
      this.BtnLn.Size = new System.Drawing.Size(65, 25);
      this.BtnLn.TabIndex = 3;
      this.BtnLn.Tag = "0";
      this.BtnLn.Text = "ln";
      this.BtnLn.UseVisualStyleBackColor = false;
      this.BtnLn.Click += new System.EventHandler(this.BtnLn_Click);
      // 
      // BtnLog
      // 
      this.BtnLog.BackColor = System.Drawing.Color.Lavender;
      this.BtnLog.Location = new System.Drawing.Point(72, 30);
      this.BtnLog.Name = "BtnLog";
      this.BtnLog.Size = new System.Drawing.Size(65, 25);
      this.BtnLog.TabIndex = 2;
      this.BtnLog.Tag = "0";
      this.BtnLog.Text = "log";
      this.BtnLog.UseVisualStyleBackColor = false;
      this.BtnLog.Click += new System.EventHandler(this.BtnLog_Click);
      // 
      // BtnFak
      // 
      this.BtnFak.BackColor = System.Drawing.Color.Lavender;
      this.BtnFak.Location = new System.Drawing.Point(1, 30);
      this.BtnFak.Name = "BtnFak";
      this.BtnFak.Size = new System.Drawing.Size(65, 25);
      this.BtnFak.TabIndex = 1;
      this.BtnFak.Tag = "0";
      this.BtnFak.Text = "n!";
      this.BtnFak.UseVisualStyleBackColor = false;
      this.BtnFak.Click += new System.EventHandler(this.BtnFak_Click);
      // 
      // MdtInput
      // 
      this.MdtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.MdtInput.BackColor = System.Drawing.Color.White;
      this.MdtInput.ContextMenuStrip = this.PopInput;
      this.MdtInput.Location = new System.Drawing.Point(0, 4);
      this.MdtInput.Name = "MdtInput";
      this.MdtInput.ReadOnly = true;
      this.MdtInput.Size = new System.Drawing.Size(422, 21);
      this.MdtInput.TabIndex = 0;
      this.MdtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MdtInput_KeyPress);
      this.MdtInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MdtInput_KeyUp);
      // 
      // PopInput
      // 
      this.PopInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopInputCopy,
            this.PopInputPaste});
      this.PopInput.Name = "PopInput";
      this.PopInput.Size = new System.Drawing.Size(181, 70);
      // 
      // PopInputCopy
      // 
      this.PopInputCopy.Name = "PopInputCopy";
      this.PopInputCopy.Size = new System.Drawing.Size(180, 22);
      this.PopInputCopy.Text = "Copy";
      this.PopInputCopy.Click += new System.EventHandler(this.PopInputCopy_Click);
      // 
      // PopInputPaste
      // 
      this.PopInputPaste.Name = "PopInputPaste";
      this.PopInputPaste.Size = new System.Drawing.Size(180, 22);
      this.PopInputPaste.Text = "Paste";
      this.PopInputPaste.Click += new System.EventHandler(this.PopInputPaste_Click);
      // 
      // SptMain
      // 
      this.SptMain.Dock = System.Windows.Forms.DockStyle.Top;
      this.SptMain.Location = new System.Drawing.Point(0, 132);
      this.SptMain.Name = "SptMain";
      this.SptMain.Size = new System.Drawing.Size(422, 3);
      this.SptMain.TabIndex = 5;
      this.SptMain.TabStop = false;
      this.SptMain.Move += new System.EventHandler(this.FrmCalculator_ResizeEnd);
      // 
      // BtnTargetCurrency
      // 
      this.BtnTargetCurrency.BackColor = System.Drawing.Color.Gold;
      this.BtnTargetCurrency.Location = new System.Drawing.Point(214, 216);
      this.BtnTargetCurrency.Menu = this.PopTargetCurrency;
      this.BtnTargetCurrency.MenuArrowSize = 20;
      this.BtnTargetCurrency.MenuButtonWidth = 20;
      this.BtnTargetCurrency.Name = "BtnTargetCurrency";
      this.BtnTargetCurrency.Size = new System.Drawing.Size(205, 25);
      this.BtnTargetCurrency.TabIndex = 38;
      this.BtnTargetCurrency.Tag = "3";
      this.BtnTargetCurrency.Text = "N/A";
      this.BtnTargetCurrency.UseVisualStyleBackColor = false;
      this.BtnTargetCurrency.Visible = false;
      this.BtnTargetCurrency.Click += new System.EventHandler(this.BtnTargetCurrency_Click);
      // 
      // BtnBaseCurrency
      // 
      this.BtnBaseCurrency.BackColor = System.Drawing.Color.Gold;
      this.BtnBaseCurrency.Location = new System.Drawing.Point(0, 216);
      this.BtnBaseCurrency.Menu = this.PopBaseCurrency;
      this.BtnBaseCurrency.MenuArrowSize = 20;
      this.BtnBaseCurrency.MenuButtonWidth = 20;
      this.BtnBaseCurrency.Name = "BtnBaseCurrency";
      this.BtnBaseCurrency.Size = new System.Drawing.Size(207, 25);
      this.BtnBaseCurrency.TabIndex = 37;
      this.BtnBaseCurrency.Tag = "3";
      this.BtnBaseCurrency.Text = "N/A";
      this.BtnBaseCurrency.UseVisualStyleBackColor = false;
      this.BtnBaseCurrency.Visible = false;
      this.BtnBaseCurrency.Click += new System.EventHandler(this.BtnBaseCurrency_Click);
      // 
      // FrmCalculator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(422, 411);
      this.Controls.Add(this.SptMain);
      this.Controls.Add(this.PnlMain);
      this.Controls.Add(this.EdtBillSheet);
      this.Controls.Add(this.PnlFactor);
      this.Controls.Add(this.PnlTop);
      this.Controls.Add(this.MenMain);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.MenMain;
      this.Name = "FrmCalculator";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Calculator";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCalculator_FormClosing);
      this.Shown += new System.EventHandler(this.FrmCalculator_Shown);
      this.ResizeEnd += new System.EventHandler(this.FrmCalculator_ResizeEnd);
      this.Resize += new System.EventHandler(this.FrmCalculator_Resize);
      this.MenMain.ResumeLayout(false);
      this.MenMain.PerformLayout();
      this.PnlTop.ResumeLayout(false);
      this.PnlTop.PerformLayout();
      this.PnlFactor.ResumeLayout(false);
      this.PnlFactor.PerformLayout();
      this.PopBillsheet.ResumeLayout(false);
      this.PnlMain.ResumeLayout(false);
      this.PnlMain.PerformLayout();
      this.PopInput.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.MenuStrip MenMain;
    private System.Windows.Forms.ToolStripMenuItem MenFile;
    private System.Windows.Forms.ToolStripMenuItem MenExit;
    private System.Windows.Forms.ToolStripMenuItem MenView;
    private System.Windows.Forms.ToolStripMenuItem MenShowBillSheet;
    private System.Windows.Forms.ToolStripMenuItem MenShowFactor;
    private System.Windows.Forms.ToolStripMenuItem MenAlwaysOnTop;
    private System.Windows.Forms.ToolStripSeparator MenViewLine01;
    private System.Windows.Forms.ToolStripMenuItem MenBillSheetEditor;
    private System.Windows.Forms.ToolStripMenuItem MenCurrencyEditor;
    private System.Windows.Forms.ToolStripSeparator MenViewLine02;
    private System.Windows.Forms.ToolStripMenuItem MenOptions;
    private System.Windows.Forms.ToolStripMenuItem MenLanguage;
    private System.Windows.Forms.ToolStripMenuItem MenCurrency;
    private System.Windows.Forms.ToolStripMenuItem MenHelp;
    private System.Windows.Forms.ToolStripMenuItem MenUsage;
    private System.Windows.Forms.ToolStripMenuItem MenLicense;
    private System.Windows.Forms.ToolStripMenuItem MenReadMe;
    private System.Windows.Forms.ToolStripMenuItem MenCheckUpdate;
    private System.Windows.Forms.ToolStripSeparator MenInfoLine01;
    private System.Windows.Forms.ToolStripMenuItem MenInfo;
    private System.Windows.Forms.Panel PnlTop;
    private System.Windows.Forms.RadioButton RdbCUST;
    private System.Windows.Forms.RadioButton RdbHEX;
    private System.Windows.Forms.RadioButton RdbBIN;
    private System.Windows.Forms.RadioButton RdbDEC;
    private System.Windows.Forms.Panel PnlFactor;
    private System.Windows.Forms.Label LblFactor;
    private System.Windows.Forms.Label LblFactorCaption;
    private System.Windows.Forms.TextBox EdtBillSheet;
    private System.Windows.Forms.Panel PnlMain;
    private System.Windows.Forms.TextBox MdtInput;
    private System.Windows.Forms.Splitter SptMain;
    private System.Windows.Forms.Button BtnFak;
    private System.Windows.Forms.Button BtnLog;
    private System.Windows.Forms.Button BtnPi;
    private System.Windows.Forms.Button BtnOneDX;
    private System.Windows.Forms.Button BtnLn;
    private System.Windows.Forms.Button BtnXY;
    private System.Windows.Forms.Button BtnCE;
    private System.Windows.Forms.Button BtnNine;
    private System.Windows.Forms.Button BtnEight;
    private System.Windows.Forms.Button BtnSeven;
    private System.Windows.Forms.Button BtnMC;
    private System.Windows.Forms.Button BtnXSquare;
    private System.Windows.Forms.Button BtnTan;
    private System.Windows.Forms.Button BtnCos;
    private System.Windows.Forms.Button BtnSin;
    private System.Windows.Forms.Button BtnEX;
    private System.Windows.Forms.Button BtnSquare;
    private System.Windows.Forms.Button BtnAC;
    private System.Windows.Forms.Button BtnDivide;
    private System.Windows.Forms.Button BtnMultiply;
    private System.Windows.Forms.Button BtnSix;
    private System.Windows.Forms.Button BtnFive;
    private System.Windows.Forms.Button BtnFour;
    private System.Windows.Forms.Button BtnMR;
    private System.Windows.Forms.Button BtnEquals;
    private System.Windows.Forms.Button BtnNegative;
    private System.Windows.Forms.Button BtnPercent;
    private System.Windows.Forms.Button BtnComma;
    private System.Windows.Forms.Button BtnZero;
    private System.Windows.Forms.Button BtnMPlus;
    private System.Windows.Forms.Button BtnMinus;
    private System.Windows.Forms.Button BtnPlus;
    private System.Windows.Forms.Button BtnThree;
    private System.Windows.Forms.Button BtnTwo;
    private System.Windows.Forms.Button BtnOne;
    private System.Windows.Forms.Button BtnMS;
    private System.Windows.Forms.ContextMenuStrip PopInput;
    private System.Windows.Forms.ToolStripMenuItem PopInputCopy;
    private System.Windows.Forms.ToolStripMenuItem PopInputPaste;
    private System.Windows.Forms.ContextMenuStrip PopBillsheet;
    private System.Windows.Forms.ToolStripMenuItem PopCut;
    private System.Windows.Forms.ToolStripMenuItem PopCopy;
    private System.Windows.Forms.ToolStripMenuItem PopPaste;
    private System.Windows.Forms.ToolStripMenuItem PopSelectAll;
    private System.Windows.Forms.ToolStripMenuItem PopDelete;
    private System.Windows.Forms.ToolStripSeparator PopLine01;
    private System.Windows.Forms.ToolStripMenuItem PopPrint;
    private System.Windows.Forms.ToolStripSeparator PopLine02;
    private System.Windows.Forms.ToolStripMenuItem PopBillsheetEditor;
    private System.Windows.Forms.ToolTip TolTip;
    private System.Windows.Forms.ToolStripMenuItem MenShowCurrency;
    private SplitButton BtnBaseCurrency;
    private System.Windows.Forms.ContextMenuStrip PopBaseCurrency;
    private System.Windows.Forms.ContextMenuStrip PopTargetCurrency;
    private SplitButton BtnTargetCurrency;
  }
}
