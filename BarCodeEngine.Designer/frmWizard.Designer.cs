namespace BarCodeEngine.Designer
{
    partial class frmWizard
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCodeEngine.Designer.frmWizard));
            this.tabBarCodeDesigner = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabBCList = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.chkAddCheckSum = new DevExpress.XtraEditors.CheckEdit();
            this.lstBarCodeList = new DevExpress.XtraEditors.ListBoxControl();
            this.leUnits = new DevExpress.XtraEditors.LookUpEdit();
            this.cboRotation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboResolution = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tab2W = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.uc2W1 = new BarCodeEngine.Designer.Controls.uc2W();
            this.tab4W = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.uc4W1 = new BarCodeEngine.Designer.Controls.uc4W();
            this.tabHRT = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucHRT1 = new BarCodeEngine.Designer.Controls.ucHRT();
            this.tabPDF417 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucPDF4171 = new BarCodeEngine.Designer.Controls.ucPDF417();
            this.tabAZ = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucAZ1 = new BarCodeEngine.Designer.Controls.ucAZ();
            this.tabAZM = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucAZM1 = new BarCodeEngine.Designer.Controls.ucAZM();
            this.tabCode49 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.uc491 = new BarCodeEngine.Designer.Controls.uc49();
            this.tabC1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucC11 = new BarCodeEngine.Designer.Controls.ucC1();
            this.tabSC = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucSC1 = new BarCodeEngine.Designer.Controls.ucSC();
            this.tabRSS = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucRSS1 = new BarCodeEngine.Designer.Controls.ucRSS();
            this.tab16K = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.uc16K1 = new BarCodeEngine.Designer.Controls.uc16K();
            this.tabCBF = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucCBF1 = new BarCodeEngine.Designer.Controls.ucCBF();
            this.tabDA = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucDA1 = new BarCodeEngine.Designer.Controls.ucDA();
            this.tabMPDF = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucMPDF1 = new BarCodeEngine.Designer.Controls.ucMPDF();
            this.tabEANUCC = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucEANUCC1 = new BarCodeEngine.Designer.Controls.ucEANUCC();
            this.tabGM = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucGM1 = new BarCodeEngine.Designer.Controls.ucGM();
            this.tabPN = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.usPN1 = new BarCodeEngine.Designer.Controls.ucPN();
            this.tabDataMatrix = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucDM1 = new BarCodeEngine.Designer.Controls.ucDM();
            this.tabQRCode = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucQR1 = new BarCodeEngine.Designer.Controls.ucQR();
            this.tabMaxiCode = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucMX1 = new BarCodeEngine.Designer.Controls.ucMX();
            this.tabCC = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucCC1 = new BarCodeEngine.Designer.Controls.ucCC();
            this.tab4S = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.uc4S1 = new BarCodeEngine.Designer.Controls.uc4S();
            this.tabFIM = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucFIM1 = new BarCodeEngine.Designer.Controls.ucFIM();
            this.tabAdvancedOptions = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucAdvOpt1 = new BarCodeEngine.Designer.Controls.ucAdvOpt();
            this.tabJ4S = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.ucJ4S1 = new BarCodeEngine.Designer.Controls.ucJ4S();
            this.chkGetDefaultText = new DevExpress.XtraEditors.CheckEdit();
            this.txtTextHybrid = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tabTexts = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabText = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.fctb = new FastColoredTextBoxNS.FastColoredTextBox();
            this.leFuncChars = new DevExpress.XtraEditors.LookUpEdit();
            this.leControlChars = new DevExpress.XtraEditors.LookUpEdit();
            this.btnAddFuncChar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCtrlChar = new DevExpress.XtraEditors.SimpleButton();
            this.tabTextHybrid = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.picBarCode = new DevExpress.XtraEditors.PictureEdit();
            this.lblSize = new DevExpress.XtraEditors.LabelControl();
            this.lblError = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabBarCodeDesigner)).BeginInit();
            this.tabBarCodeDesigner.SuspendLayout();
            this.tabBCList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddCheckSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBarCodeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboResolution.Properties)).BeginInit();
            this.tab2W.SuspendLayout();
            this.tab4W.SuspendLayout();
            this.tabHRT.SuspendLayout();
            this.tabPDF417.SuspendLayout();
            this.tabAZ.SuspendLayout();
            this.tabAZM.SuspendLayout();
            this.tabCode49.SuspendLayout();
            this.tabC1.SuspendLayout();
            this.tabSC.SuspendLayout();
            this.tabRSS.SuspendLayout();
            this.tab16K.SuspendLayout();
            this.tabCBF.SuspendLayout();
            this.tabDA.SuspendLayout();
            this.tabMPDF.SuspendLayout();
            this.tabEANUCC.SuspendLayout();
            this.tabGM.SuspendLayout();
            this.tabPN.SuspendLayout();
            this.tabDataMatrix.SuspendLayout();
            this.tabQRCode.SuspendLayout();
            this.tabMaxiCode.SuspendLayout();
            this.tabCC.SuspendLayout();
            this.tab4S.SuspendLayout();
            this.tabFIM.SuspendLayout();
            this.tabAdvancedOptions.SuspendLayout();
            this.tabJ4S.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGetDefaultText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextHybrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTexts)).BeginInit();
            this.tabTexts.SuspendLayout();
            this.tabText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fctb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leFuncChars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leControlChars.Properties)).BeginInit();
            this.tabTextHybrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabBarCodeDesigner
            // 
            this.tabBarCodeDesigner.Controls.Add(this.tabBCList);
            this.tabBarCodeDesigner.Controls.Add(this.tab2W);
            this.tabBarCodeDesigner.Controls.Add(this.tab4W);
            this.tabBarCodeDesigner.Controls.Add(this.tabHRT);
            this.tabBarCodeDesigner.Controls.Add(this.tabPDF417);
            this.tabBarCodeDesigner.Controls.Add(this.tabAZ);
            this.tabBarCodeDesigner.Controls.Add(this.tabAZM);
            this.tabBarCodeDesigner.Controls.Add(this.tabCode49);
            this.tabBarCodeDesigner.Controls.Add(this.tabC1);
            this.tabBarCodeDesigner.Controls.Add(this.tabSC);
            this.tabBarCodeDesigner.Controls.Add(this.tabRSS);
            this.tabBarCodeDesigner.Controls.Add(this.tab16K);
            this.tabBarCodeDesigner.Controls.Add(this.tabCBF);
            this.tabBarCodeDesigner.Controls.Add(this.tabDA);
            this.tabBarCodeDesigner.Controls.Add(this.tabMPDF);
            this.tabBarCodeDesigner.Controls.Add(this.tabEANUCC);
            this.tabBarCodeDesigner.Controls.Add(this.tabGM);
            this.tabBarCodeDesigner.Controls.Add(this.tabPN);
            this.tabBarCodeDesigner.Controls.Add(this.tabDataMatrix);
            this.tabBarCodeDesigner.Controls.Add(this.tabQRCode);
            this.tabBarCodeDesigner.Controls.Add(this.tabMaxiCode);
            this.tabBarCodeDesigner.Controls.Add(this.tabCC);
            this.tabBarCodeDesigner.Controls.Add(this.tab4S);
            this.tabBarCodeDesigner.Controls.Add(this.tabFIM);
            this.tabBarCodeDesigner.Controls.Add(this.tabAdvancedOptions);
            this.tabBarCodeDesigner.Controls.Add(this.tabJ4S);
            resources.ApplyResources(this.tabBarCodeDesigner, "tabBarCodeDesigner");
            this.tabBarCodeDesigner.Name = "tabBarCodeDesigner";
            this.tabBarCodeDesigner.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabBCList,
            this.tab2W,
            this.tab4W,
            this.tabPDF417,
            this.tabDataMatrix,
            this.tabQRCode,
            this.tabMaxiCode,
            this.tab4S,
            this.tabFIM,
            this.tabAZ,
            this.tabAZM,
            this.tabCode49,
            this.tabC1,
            this.tabSC,
            this.tabRSS,
            this.tab16K,
            this.tabCBF,
            this.tabDA,
            this.tabMPDF,
            this.tabEANUCC,
            this.tabGM,
            this.tabPN,
            this.tabCC,
            this.tabHRT,
            this.tabJ4S,
            this.tabAdvancedOptions});
            this.tabBarCodeDesigner.RegularSize = new System.Drawing.Size(598, 261);
            this.tabBarCodeDesigner.SelectedPage = this.tabBCList;
            // 
            // tabBCList
            // 
            resources.ApplyResources(this.tabBCList, "tabBCList");
            this.tabBCList.Controls.Add(this.chkAddCheckSum);
            this.tabBCList.Controls.Add(this.lstBarCodeList);
            this.tabBCList.Controls.Add(this.leUnits);
            this.tabBCList.Controls.Add(this.cboRotation);
            this.tabBCList.Controls.Add(this.labelControl4);
            this.tabBCList.Controls.Add(this.cboResolution);
            this.tabBCList.Controls.Add(this.labelControl3);
            this.tabBCList.Controls.Add(this.labelControl1);
            this.tabBCList.Name = "tabBCList";
            // 
            // chkAddCheckSum
            // 
            resources.ApplyResources(this.chkAddCheckSum, "chkAddCheckSum");
            this.chkAddCheckSum.Name = "chkAddCheckSum";
            this.chkAddCheckSum.Properties.Caption = resources.GetString("chkAddCheckSum.Properties.Caption");
            this.chkAddCheckSum.EditValueChanged += new System.EventHandler(this.chkAddCheckSum_EditValueChanged);
            // 
            // lstBarCodeList
            // 
            this.lstBarCodeList.DisplayMember = "BarCodeName";
            this.lstBarCodeList.IncrementalSearch = true;
            resources.ApplyResources(this.lstBarCodeList, "lstBarCodeList");
            this.lstBarCodeList.Name = "lstBarCodeList";
            this.lstBarCodeList.ValueMember = "BarCodeInfo";
            this.lstBarCodeList.SelectedIndexChanged += new System.EventHandler(this.lstBarCodeList_SelectedIndexChanged);
            // 
            // leUnits
            // 
            resources.ApplyResources(this.leUnits, "leUnits");
            this.leUnits.Name = "leUnits";
            this.leUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leUnits.Properties.Buttons"))))});
            this.leUnits.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leUnits.Properties.Columns"), resources.GetString("leUnits.Properties.Columns1"))});
            this.leUnits.Properties.DisplayMember = "UnitName";
            this.leUnits.Properties.NullText = resources.GetString("leUnits.Properties.NullText");
            this.leUnits.Properties.ValueMember = "UnitIndex";
            this.leUnits.EditValueChanged += new System.EventHandler(this.leUnits_EditValueChanged);
            // 
            // cboRotation
            // 
            resources.ApplyResources(this.cboRotation, "cboRotation");
            this.cboRotation.Name = "cboRotation";
            this.cboRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboRotation.Properties.Buttons"))))});
            this.cboRotation.Properties.Items.AddRange(new object[] {
            resources.GetString("cboRotation.Properties.Items"),
            resources.GetString("cboRotation.Properties.Items1"),
            resources.GetString("cboRotation.Properties.Items2"),
            resources.GetString("cboRotation.Properties.Items3")});
            this.cboRotation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboRotation.SelectedIndexChanged += new System.EventHandler(this.cboRotation_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cboResolution
            // 
            resources.ApplyResources(this.cboResolution, "cboResolution");
            this.cboResolution.Name = "cboResolution";
            this.cboResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboResolution.Properties.Buttons"))))});
            this.cboResolution.Properties.Items.AddRange(new object[] {
            resources.GetString("cboResolution.Properties.Items"),
            resources.GetString("cboResolution.Properties.Items1"),
            resources.GetString("cboResolution.Properties.Items2"),
            resources.GetString("cboResolution.Properties.Items3"),
            resources.GetString("cboResolution.Properties.Items4"),
            resources.GetString("cboResolution.Properties.Items5")});
            this.cboResolution.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboResolution.SelectedIndexChanged += new System.EventHandler(this.cboResolution_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tab2W
            // 
            resources.ApplyResources(this.tab2W, "tab2W");
            this.tab2W.Controls.Add(this.uc2W1);
            this.tab2W.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tab2W.Name = "tab2W";
            this.tab2W.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // uc2W1
            // 
            resources.ApplyResources(this.uc2W1, "uc2W1");
            this.uc2W1.Name = "uc2W1";
            this.uc2W1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tab4W
            // 
            resources.ApplyResources(this.tab4W, "tab4W");
            this.tab4W.Controls.Add(this.uc4W1);
            this.tab4W.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tab4W.Name = "tab4W";
            this.tab4W.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // uc4W1
            // 
            resources.ApplyResources(this.uc4W1, "uc4W1");
            this.uc4W1.Name = "uc4W1";
            this.uc4W1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabHRT
            // 
            resources.ApplyResources(this.tabHRT, "tabHRT");
            this.tabHRT.Controls.Add(this.ucHRT1);
            this.tabHRT.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabHRT.Name = "tabHRT";
            this.tabHRT.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucHRT1
            // 
            resources.ApplyResources(this.ucHRT1, "ucHRT1");
            this.ucHRT1.Name = "ucHRT1";
            this.ucHRT1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabPDF417
            // 
            resources.ApplyResources(this.tabPDF417, "tabPDF417");
            this.tabPDF417.Controls.Add(this.ucPDF4171);
            this.tabPDF417.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabPDF417.Name = "tabPDF417";
            this.tabPDF417.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucPDF4171
            // 
            resources.ApplyResources(this.ucPDF4171, "ucPDF4171");
            this.ucPDF4171.Name = "ucPDF4171";
            this.ucPDF4171.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabAZ
            // 
            resources.ApplyResources(this.tabAZ, "tabAZ");
            this.tabAZ.Controls.Add(this.ucAZ1);
            this.tabAZ.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabAZ.Name = "tabAZ";
            this.tabAZ.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucAZ1
            // 
            resources.ApplyResources(this.ucAZ1, "ucAZ1");
            this.ucAZ1.Name = "ucAZ1";
            this.ucAZ1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabAZM
            // 
            resources.ApplyResources(this.tabAZM, "tabAZM");
            this.tabAZM.Controls.Add(this.ucAZM1);
            this.tabAZM.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabAZM.Name = "tabAZM";
            this.tabAZM.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucAZM1
            // 
            resources.ApplyResources(this.ucAZM1, "ucAZM1");
            this.ucAZM1.Name = "ucAZM1";
            this.ucAZM1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabCode49
            // 
            resources.ApplyResources(this.tabCode49, "tabCode49");
            this.tabCode49.Controls.Add(this.uc491);
            this.tabCode49.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabCode49.Name = "tabCode49";
            this.tabCode49.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // uc491
            // 
            resources.ApplyResources(this.uc491, "uc491");
            this.uc491.Name = "uc491";
            this.uc491.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabC1
            // 
            resources.ApplyResources(this.tabC1, "tabC1");
            this.tabC1.Controls.Add(this.ucC11);
            this.tabC1.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabC1.Name = "tabC1";
            this.tabC1.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucC11
            // 
            resources.ApplyResources(this.ucC11, "ucC11");
            this.ucC11.Name = "ucC11";
            this.ucC11.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabSC
            // 
            resources.ApplyResources(this.tabSC, "tabSC");
            this.tabSC.Controls.Add(this.ucSC1);
            this.tabSC.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabSC.Name = "tabSC";
            this.tabSC.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucSC1
            // 
            resources.ApplyResources(this.ucSC1, "ucSC1");
            this.ucSC1.Name = "ucSC1";
            this.ucSC1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabRSS
            // 
            resources.ApplyResources(this.tabRSS, "tabRSS");
            this.tabRSS.Controls.Add(this.ucRSS1);
            this.tabRSS.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabRSS.Name = "tabRSS";
            this.tabRSS.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucRSS1
            // 
            resources.ApplyResources(this.ucRSS1, "ucRSS1");
            this.ucRSS1.Name = "ucRSS1";
            this.ucRSS1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tab16K
            // 
            resources.ApplyResources(this.tab16K, "tab16K");
            this.tab16K.Controls.Add(this.uc16K1);
            this.tab16K.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tab16K.Name = "tab16K";
            this.tab16K.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // uc16K1
            // 
            resources.ApplyResources(this.uc16K1, "uc16K1");
            this.uc16K1.Name = "uc16K1";
            this.uc16K1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabCBF
            // 
            resources.ApplyResources(this.tabCBF, "tabCBF");
            this.tabCBF.Controls.Add(this.ucCBF1);
            this.tabCBF.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabCBF.Name = "tabCBF";
            this.tabCBF.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucCBF1
            // 
            resources.ApplyResources(this.ucCBF1, "ucCBF1");
            this.ucCBF1.Name = "ucCBF1";
            this.ucCBF1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabDA
            // 
            resources.ApplyResources(this.tabDA, "tabDA");
            this.tabDA.Controls.Add(this.ucDA1);
            this.tabDA.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabDA.Name = "tabDA";
            this.tabDA.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucDA1
            // 
            resources.ApplyResources(this.ucDA1, "ucDA1");
            this.ucDA1.Name = "ucDA1";
            this.ucDA1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabMPDF
            // 
            resources.ApplyResources(this.tabMPDF, "tabMPDF");
            this.tabMPDF.Controls.Add(this.ucMPDF1);
            this.tabMPDF.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabMPDF.Name = "tabMPDF";
            this.tabMPDF.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucMPDF1
            // 
            resources.ApplyResources(this.ucMPDF1, "ucMPDF1");
            this.ucMPDF1.Name = "ucMPDF1";
            this.ucMPDF1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabEANUCC
            // 
            resources.ApplyResources(this.tabEANUCC, "tabEANUCC");
            this.tabEANUCC.Controls.Add(this.ucEANUCC1);
            this.tabEANUCC.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabEANUCC.Name = "tabEANUCC";
            this.tabEANUCC.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucEANUCC1
            // 
            resources.ApplyResources(this.ucEANUCC1, "ucEANUCC1");
            this.ucEANUCC1.Name = "ucEANUCC1";
            this.ucEANUCC1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabGM
            // 
            resources.ApplyResources(this.tabGM, "tabGM");
            this.tabGM.Controls.Add(this.ucGM1);
            this.tabGM.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabGM.Name = "tabGM";
            this.tabGM.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucGM1
            // 
            resources.ApplyResources(this.ucGM1, "ucGM1");
            this.ucGM1.Name = "ucGM1";
            this.ucGM1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabPN
            // 
            resources.ApplyResources(this.tabPN, "tabPN");
            this.tabPN.Controls.Add(this.usPN1);
            this.tabPN.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabPN.Name = "tabPN";
            this.tabPN.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // usPN1
            // 
            resources.ApplyResources(this.usPN1, "usPN1");
            this.usPN1.Name = "usPN1";
            this.usPN1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabDataMatrix
            // 
            resources.ApplyResources(this.tabDataMatrix, "tabDataMatrix");
            this.tabDataMatrix.Controls.Add(this.ucDM1);
            this.tabDataMatrix.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabDataMatrix.Name = "tabDataMatrix";
            this.tabDataMatrix.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucDM1
            // 
            resources.ApplyResources(this.ucDM1, "ucDM1");
            this.ucDM1.Name = "ucDM1";
            this.ucDM1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabQRCode
            // 
            resources.ApplyResources(this.tabQRCode, "tabQRCode");
            this.tabQRCode.Controls.Add(this.ucQR1);
            this.tabQRCode.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabQRCode.Name = "tabQRCode";
            this.tabQRCode.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucQR1
            // 
            resources.ApplyResources(this.ucQR1, "ucQR1");
            this.ucQR1.Name = "ucQR1";
            this.ucQR1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabMaxiCode
            // 
            resources.ApplyResources(this.tabMaxiCode, "tabMaxiCode");
            this.tabMaxiCode.Controls.Add(this.ucMX1);
            this.tabMaxiCode.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabMaxiCode.Name = "tabMaxiCode";
            this.tabMaxiCode.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucMX1
            // 
            resources.ApplyResources(this.ucMX1, "ucMX1");
            this.ucMX1.Name = "ucMX1";
            this.ucMX1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabCC
            // 
            resources.ApplyResources(this.tabCC, "tabCC");
            this.tabCC.Controls.Add(this.ucCC1);
            this.tabCC.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabCC.Name = "tabCC";
            this.tabCC.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucCC1
            // 
            resources.ApplyResources(this.ucCC1, "ucCC1");
            this.ucCC1.Name = "ucCC1";
            this.ucCC1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tab4S
            // 
            resources.ApplyResources(this.tab4S, "tab4S");
            this.tab4S.Controls.Add(this.uc4S1);
            this.tab4S.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tab4S.Name = "tab4S";
            this.tab4S.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // uc4S1
            // 
            resources.ApplyResources(this.uc4S1, "uc4S1");
            this.uc4S1.Name = "uc4S1";
            this.uc4S1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabFIM
            // 
            resources.ApplyResources(this.tabFIM, "tabFIM");
            this.tabFIM.Controls.Add(this.ucFIM1);
            this.tabFIM.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabFIM.Name = "tabFIM";
            this.tabFIM.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucFIM1
            // 
            resources.ApplyResources(this.ucFIM1, "ucFIM1");
            this.ucFIM1.Name = "ucFIM1";
            this.ucFIM1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabAdvancedOptions
            // 
            resources.ApplyResources(this.tabAdvancedOptions, "tabAdvancedOptions");
            this.tabAdvancedOptions.Controls.Add(this.ucAdvOpt1);
            this.tabAdvancedOptions.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabAdvancedOptions.Name = "tabAdvancedOptions";
            this.tabAdvancedOptions.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucAdvOpt1
            // 
            resources.ApplyResources(this.ucAdvOpt1, "ucAdvOpt1");
            this.ucAdvOpt1.Name = "ucAdvOpt1";
            this.ucAdvOpt1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // tabJ4S
            // 
            resources.ApplyResources(this.tabJ4S, "tabJ4S");
            this.tabJ4S.Controls.Add(this.ucJ4S1);
            this.tabJ4S.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabJ4S.Name = "tabJ4S";
            this.tabJ4S.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            // 
            // ucJ4S1
            // 
            resources.ApplyResources(this.ucJ4S1, "ucJ4S1");
            this.ucJ4S1.Name = "ucJ4S1";
            this.ucJ4S1.ApplyPressed += new BarCodeEngine.Designer.Events.ApplyPressedEventHandler(this.uc_ApplyPressed);
            // 
            // chkGetDefaultText
            // 
            resources.ApplyResources(this.chkGetDefaultText, "chkGetDefaultText");
            this.chkGetDefaultText.Name = "chkGetDefaultText";
            this.chkGetDefaultText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkGetDefaultText.Properties.Appearance.Font")));
            this.chkGetDefaultText.Properties.Appearance.Options.UseFont = true;
            this.chkGetDefaultText.Properties.Caption = resources.GetString("chkGetDefaultText.Properties.Caption");
            this.chkGetDefaultText.CheckedChanged += new System.EventHandler(this.chkGetDefaultText_CheckedChanged);
            // 
            // txtTextHybrid
            // 
            resources.ApplyResources(this.txtTextHybrid, "txtTextHybrid");
            this.txtTextHybrid.Name = "txtTextHybrid";
            this.txtTextHybrid.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtTextHybrid.Properties.Appearance.Font")));
            this.txtTextHybrid.Properties.Appearance.Options.UseFont = true;
            this.txtTextHybrid.EditValueChanged += new System.EventHandler(this.txtTextHybrid_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // tabTexts
            // 
            this.tabTexts.Controls.Add(this.tabText);
            this.tabTexts.Controls.Add(this.tabTextHybrid);
            resources.ApplyResources(this.tabTexts, "tabTexts");
            this.tabTexts.Name = "tabTexts";
            this.tabTexts.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabText,
            this.tabTextHybrid});
            this.tabTexts.RegularSize = new System.Drawing.Size(598, 119);
            this.tabTexts.SelectedPage = this.tabText;
            // 
            // tabText
            // 
            resources.ApplyResources(this.tabText, "tabText");
            this.tabText.Controls.Add(this.fctb);
            this.tabText.Controls.Add(this.leFuncChars);
            this.tabText.Controls.Add(this.leControlChars);
            this.tabText.Controls.Add(this.btnAddFuncChar);
            this.tabText.Controls.Add(this.chkGetDefaultText);
            this.tabText.Controls.Add(this.btnAddCtrlChar);
            this.tabText.Name = "tabText";
            // 
            // fctb
            // 
            this.fctb.AcceptsTab = false;
            this.fctb.AllowDrop = false;
            this.fctb.AllowMacroRecording = false;
            this.fctb.AutoCompleteBracketsList = new char[] {
        '<',
        '>'};
            resources.ApplyResources(this.fctb, "fctb");
            this.fctb.BackBrush = null;
            this.fctb.CharHeight = 14;
            this.fctb.CharWidth = 8;
            this.fctb.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.fctb.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fctb.ForeColor = System.Drawing.Color.Black;
            this.fctb.IsReplaceMode = false;
            this.fctb.Name = "fctb";
            this.fctb.Paddings = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.fctb.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.fctb.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("fctb.ServiceColors")));
            this.fctb.ShowLineNumbers = false;
            this.fctb.TextAreaBorder = FastColoredTextBoxNS.TextAreaBorderType.Single;
            this.fctb.WordWrap = true;
            this.fctb.Zoom = 100;
            this.fctb.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.fctb_TextChanged);
            // 
            // leFuncChars
            // 
            resources.ApplyResources(this.leFuncChars, "leFuncChars");
            this.leFuncChars.Name = "leFuncChars";
            this.leFuncChars.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leFuncChars.Properties.Buttons"))))});
            this.leFuncChars.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leFuncChars.Properties.Columns"), resources.GetString("leFuncChars.Properties.Columns1"))});
            this.leFuncChars.Properties.DisplayMember = "CharName";
            this.leFuncChars.Properties.NullText = resources.GetString("leFuncChars.Properties.NullText");
            this.leFuncChars.Properties.ValueMember = "CharIndex";
            // 
            // leControlChars
            // 
            resources.ApplyResources(this.leControlChars, "leControlChars");
            this.leControlChars.Name = "leControlChars";
            this.leControlChars.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leControlChars.Properties.Buttons"))))});
            this.leControlChars.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leControlChars.Properties.Columns"), resources.GetString("leControlChars.Properties.Columns1"), ((int)(resources.GetObject("leControlChars.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leControlChars.Properties.Columns3"))), resources.GetString("leControlChars.Properties.Columns4"), ((bool)(resources.GetObject("leControlChars.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leControlChars.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leControlChars.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leControlChars.Properties.Columns8"))))});
            this.leControlChars.Properties.DisplayMember = "CharName";
            this.leControlChars.Properties.NullText = resources.GetString("leControlChars.Properties.NullText");
            this.leControlChars.Properties.ValueMember = "CharIndex";
            // 
            // btnAddFuncChar
            // 
            this.btnAddFuncChar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFuncChar.ImageOptions.Image")));
            resources.ApplyResources(this.btnAddFuncChar, "btnAddFuncChar");
            this.btnAddFuncChar.Name = "btnAddFuncChar";
            this.btnAddFuncChar.Click += new System.EventHandler(this.btnAddFuncChar_Click);
            // 
            // btnAddCtrlChar
            // 
            this.btnAddCtrlChar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCtrlChar.ImageOptions.Image")));
            resources.ApplyResources(this.btnAddCtrlChar, "btnAddCtrlChar");
            this.btnAddCtrlChar.Name = "btnAddCtrlChar";
            this.btnAddCtrlChar.Click += new System.EventHandler(this.btnAddCtrlChar_Click);
            // 
            // tabTextHybrid
            // 
            resources.ApplyResources(this.tabTextHybrid, "tabTextHybrid");
            this.tabTextHybrid.Controls.Add(this.txtTextHybrid);
            this.tabTextHybrid.Name = "tabTextHybrid";
            // 
            // picBarCode
            // 
            resources.ApplyResources(this.picBarCode, "picBarCode");
            this.picBarCode.Name = "picBarCode";
            this.picBarCode.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.picBarCode.Properties.Appearance.Options.UseBackColor = true;
            this.picBarCode.Properties.NullText = resources.GetString("picBarCode.Properties.NullText");
            this.picBarCode.Properties.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.picBarCode.Properties.ReadOnly = true;
            this.picBarCode.Properties.ShowMenu = false;
            this.picBarCode.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            this.picBarCode.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picBarCode.Properties.ZoomingOperationMode = DevExpress.XtraEditors.Repository.ZoomingOperationMode.ControlMouseWheel;
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // lblError
            // 
            this.lblError.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblError.Appearance.Font")));
            this.lblError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblError.Appearance.Options.UseFont = true;
            this.lblError.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // frmWizard
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.picBarCode);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.tabTexts);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tabBarCodeDesigner);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmWizard.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "frmWizard";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWizard_FormClosed);
            this.Load += new System.EventHandler(this.frmWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabBarCodeDesigner)).EndInit();
            this.tabBarCodeDesigner.ResumeLayout(false);
            this.tabBCList.ResumeLayout(false);
            this.tabBCList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddCheckSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBarCodeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboResolution.Properties)).EndInit();
            this.tab2W.ResumeLayout(false);
            this.tab4W.ResumeLayout(false);
            this.tabHRT.ResumeLayout(false);
            this.tabPDF417.ResumeLayout(false);
            this.tabAZ.ResumeLayout(false);
            this.tabAZM.ResumeLayout(false);
            this.tabCode49.ResumeLayout(false);
            this.tabC1.ResumeLayout(false);
            this.tabSC.ResumeLayout(false);
            this.tabRSS.ResumeLayout(false);
            this.tab16K.ResumeLayout(false);
            this.tabCBF.ResumeLayout(false);
            this.tabDA.ResumeLayout(false);
            this.tabMPDF.ResumeLayout(false);
            this.tabEANUCC.ResumeLayout(false);
            this.tabGM.ResumeLayout(false);
            this.tabPN.ResumeLayout(false);
            this.tabDataMatrix.ResumeLayout(false);
            this.tabQRCode.ResumeLayout(false);
            this.tabMaxiCode.ResumeLayout(false);
            this.tabCC.ResumeLayout(false);
            this.tab4S.ResumeLayout(false);
            this.tabFIM.ResumeLayout(false);
            this.tabAdvancedOptions.ResumeLayout(false);
            this.tabJ4S.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkGetDefaultText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextHybrid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTexts)).EndInit();
            this.tabTexts.ResumeLayout(false);
            this.tabText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fctb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leFuncChars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leControlChars.Properties)).EndInit();
            this.tabTextHybrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBarCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Private variables

        private DevExpress.XtraBars.Navigation.TabPane tabBarCodeDesigner;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabBCList;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tab2W;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tab4W;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPDF417;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabDataMatrix;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabQRCode;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabMaxiCode;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tab4S;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabFIM;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAZ;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAZM;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabCode49;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabC1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabSC;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabRSS;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tab16K;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabCBF;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabDA;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabMPDF;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabEANUCC;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabGM;

        private DevExpress.XtraEditors.ListBoxControl lstBarCodeList;
        private DevExpress.XtraEditors.MemoEdit txtTextHybrid;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        private DevExpress.XtraBars.Navigation.TabPane tabTexts;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabText;
        private DevExpress.XtraEditors.CheckEdit chkGetDefaultText;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabTextHybrid;
        private DevExpress.XtraEditors.CheckEdit chkAddCheckSum;
        private DevExpress.XtraEditors.ComboBoxEdit cboRotation;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cboResolution;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit picBarCode;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabHRT;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPN;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabCC;
        private DevExpress.XtraEditors.SimpleButton btnAddFuncChar;
        private DevExpress.XtraEditors.SimpleButton btnAddCtrlChar;
        private DevExpress.XtraEditors.LookUpEdit leControlChars;
        private DevExpress.XtraEditors.LookUpEdit leFuncChars;
        private DevExpress.XtraEditors.LabelControl lblSize;
        private DevExpress.XtraEditors.LabelControl lblError;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAdvancedOptions;
        private DevExpress.XtraEditors.LookUpEdit leUnits;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Controls.uc2W uc2W1;
        private Controls.ucAdvOpt ucAdvOpt1;
        private Controls.uc4W uc4W1;
        private Controls.ucHRT ucHRT1;
        private Controls.uc4S uc4S1;
        private Controls.ucPN usPN1;
        private Controls.ucPDF417 ucPDF4171;
        private Controls.ucAZ ucAZ1;
        private Controls.ucAZM ucAZM1;
        private Controls.uc49 uc491;
        private Controls.ucC1 ucC11;
        private Controls.ucSC ucSC1;
        private Controls.uc16K uc16K1;
        private Controls.ucCBF ucCBF1;
        private Controls.ucDA ucDA1;
        private Controls.ucMPDF ucMPDF1;
        private Controls.ucGM ucGM1;
        private Controls.ucDM ucDM1;
        private Controls.ucQR ucQR1;
        private Controls.ucMX ucMX1;
        private Controls.ucRSS ucRSS1;
        private Controls.ucEANUCC ucEANUCC1;
        private Controls.ucCC ucCC1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabJ4S;
        private Controls.ucJ4S ucJ4S1;
        private Controls.ucFIM ucFIM1;
        FastColoredTextBoxNS.FastColoredTextBox fctb;

        #endregion
    }
}
