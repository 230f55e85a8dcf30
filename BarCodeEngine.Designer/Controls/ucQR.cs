/*
 * Edits the QR-specific part of the shared barcode data in Globals.bcd through lookup and spin
 * editors. LoadData takes Globals.bcd.m_qr into lbcd, fills the lookup sources, sets the
 * module-width limits, binds the values and then locks some editors by barcode ID. A change in any
 * editor shows the Apply button. Apply, or a successful Default, runs OnApplyPressed, which reads
 * the five editors back into lbcd, stores it as Globals.bcd.m_qr and then raises ApplyPressed. The
 * static tables map display text to engine values, and versions is rebuilt on each load because
 * instances share it.
 */
namespace BarCodeEngine.Designer.Controls
{
    using BarCodeEngine.Designer;
    using BarCodeEngine.Designer.Events;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Settings panel for the QR options of the current barcode. Edits are held in lbcd and reach
    /// Globals.bcd.m_qr only through ApplyChanges.
    /// </summary>
    public class ucQR : ucBase
    {
        /// <summary>
        /// Set by LoadData for every barcode type; btnDefault_Click passes its m_nBarCodeID to the
        /// engine when asking for defaults.
        /// </summary>
        private BarCodeEngine.Wrapper.BARCODEINFO bi;
        private IContainer components = null;
        private SimpleButton btnApply;
        private SimpleButton btnDefault;
        private LabelControl lblECL;
        private LabelControl lblModel;
        private LabelControl lblModuleWidth;
        private LabelControl lblMode;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LookUpEdit leECL;
        private LookUpEdit leMode;
        private LookUpEdit leModel;
        private LookUpEdit leVersion;
        private SpinEdit txtModuleWidth;
        /// <summary>
        /// Maps the letter shown in leECL to the engine error-correction level, which becomes the
        /// editor's EditValue.
        /// </summary>
        private static Dictionary<string, BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS> ecls = new Dictionary<string, BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS> { 
            { "H", BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS.ERR_H },
            { "L", BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS.ERR_L },
            { "M", BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS.ERR_M },
            { "Q", BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS.ERR_Q }
        };
        /// <summary>
        /// Working QR data that the editors bind from and write into; LoadData sets it from
        /// Globals.bcd.m_qr, and ApplyChanges assigns it back.
        /// </summary>
        private BarCodeEngine.Wrapper.BARCODEDATA_QR lbcd;
        private static Dictionary<string, BarCodeEngine.Wrapper.QR_MODES> modes = new Dictionary<string, BarCodeEngine.Wrapper.QR_MODES> { 
            { "Alphanumeric", BarCodeEngine.Wrapper.QR_MODES.MODE_ALPHANUMERIC },
            { "Byte", BarCodeEngine.Wrapper.QR_MODES.MODE_BYTE },
            { "ECI", BarCodeEngine.Wrapper.QR_MODES.MODE_ECI },
            { "Kanji", BarCodeEngine.Wrapper.QR_MODES.MODE_KANJI },
            { "Mixed", BarCodeEngine.Wrapper.QR_MODES.MODE_MIXED },
            { "Numeric", BarCodeEngine.Wrapper.QR_MODES.MODE_NUMERIC }
        };
        /// <summary>
        /// Model numbers are stored as int and read back through Convert.ToInt32.
        /// </summary>
        private static Dictionary<string, int> models = new Dictionary<string, int> { { "Model 1", 1 }, { "Model 2", 2 } };
        /// <summary>
        /// Empty until LoadVersion fills it with the Auto entry and the version numbers for the
        /// current barcode ID.
        /// </summary>
        private static Dictionary<string, int> versions = new Dictionary<string, int>();

        /// <summary>
        /// Raised by OnApplyPressed, only after ApplyChanges has updated Globals.bcd.m_qr.
        /// </summary>
        public event ApplyPressedEventHandler ApplyPressed;

        public ucQR()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Ends by hiding Apply, which clears the flag raised by the EditValueChanged events that
        /// these assignments fire.
        /// </summary>
        private void BindValuesToControls()
        {
            // The engine stores module size in printer pixels, so it is shown in millimetres at
            // the current printer resolution.
            this.txtModuleWidth.Value = Designer.Utils.AppUtils.Get_mm(this.lbcd.m_nModuleSize, this.lbcd.m_mbcp.m_nPrinterResolution);
            this.leECL.EditValue = this.lbcd.m_enErrCorrLevel;
            this.leMode.EditValue = this.lbcd.m_enMode;
            this.leModel.EditValue = this.lbcd.m_nModell;
            this.leVersion.EditValue = this.lbcd.m_nVersion;
            Globals.ShowApply(this.btnApply, false, this);
        }

        /// <summary>
        /// Reads all five editors into lbcd, converting module width from millimetres to printer
        /// pixels, then stores lbcd as Globals.bcd.m_qr; OnApplyPressed calls it first.
        /// </summary>
        public override void ApplyChanges()
        {
            this.lbcd.m_mbcp = Globals.bcd.m_qr.m_mbcp; // the shared settings as they are now, not as loaded
            // Converts millimetres back to pixels at the current resolution.
            this.lbcd.m_nModuleSize = Designer.Utils.AppUtils.Get_pix_from_mm(this.txtModuleWidth.Value, this.lbcd.m_mbcp.m_nPrinterResolution);
            // EditValue is the ValueMember of the chosen row, which here is the enum itself, so a
            // direct cast is used; model and version rows hold ints instead.
            this.lbcd.m_enErrCorrLevel = (BarCodeEngine.Wrapper.QR_ERR_CORR_LEVELS) this.leECL.EditValue;
            this.lbcd.m_enMode = (BarCodeEngine.Wrapper.QR_MODES) this.leMode.EditValue;
            this.lbcd.m_nModell = Convert.ToInt32(this.leModel.EditValue);
            // The Auto row stores -1, so choosing Auto saves -1 as the version.
            this.lbcd.m_nVersion = Convert.ToInt32(this.leVersion.EditValue);
            // The edited values reach the shared barcode data only at this point.
            Globals.bcd.m_qr = this.lbcd;
        }

        /// <summary>
        /// Goes through OnApplyPressed, which writes the values, hides Apply and raises the event.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Resets the five QR fields to the engine's defaults for the barcode ID stored in bi.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The bct_Unknown type is only a starting value; GetDefaultParameters fills this
            // through ref.
            BarCodeEngine.Wrapper.BARCODEDATA bcd = new BarCodeEngine.Wrapper.BARCODEDATA(BarCodeEngine.Wrapper.eBarCodeTypes.bct_Unknown);
            // On failure an error is shown and neither the fields nor the controls change.
            if (!Globals.bce.GetDefaultParameters(ref bcd, this.bi.m_nBarCodeID))
            {
                MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Only the five edited fields are copied; lbcd.m_mbcp is left as is, and
                // ApplyChanges replaces it with the current shared settings anyway.
                this.lbcd.m_nModuleSize = bcd.m_qr.m_nModuleSize;
                this.lbcd.m_enErrCorrLevel = bcd.m_qr.m_enErrCorrLevel;
                this.lbcd.m_enMode = bcd.m_qr.m_enMode;
                this.lbcd.m_nModell = bcd.m_qr.m_nModell;
                this.lbcd.m_nVersion = bcd.m_qr.m_nVersion;
                this.BindValuesToControls();
                // Defaults take effect at once: they are written back and ApplyPressed is raised
                // without a second click.
                this.OnApplyPressed(EventArgs.Empty);
            }
        }

        private void EnableControls()
        {
            // For this barcode ID, module width, ECL and model are locked, and for the others
            // editable again; mode and version stay editable.
            bool locked = Globals.bcd.mbcp.m_nBarCodeID == BarCodeEngine.Wrapper.eBarCodeIDs.bid_SwissQRCode;
            this.txtModuleWidth.Enabled = !locked;
            this.leECL.Enabled = !locked;
            this.leModel.Enabled = !locked;
        }

        /// <summary>
        /// Each of the five editors shows Apply on change, so the user can see that there are
        /// unapplied edits.
        /// </summary>
        private void leECL_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        private void leMode_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        private void leModel_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        private void leVersion_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }

        public void LoadData(BarCodeEngine.Wrapper.BARCODEINFO bi)
        {
            // bi is stored before the type check, so a later Default click uses this barcode ID
            // even when the panel was not filled.
            this.bi = bi;
            // Only QR barcodes fill the panel; for other types the controls are left as they are.
            if (bi.m_nBarCodeType == BarCodeEngine.Wrapper.eBarCodeTypes.bct_QR)
            {
                this.lbcd = Globals.bcd.m_qr;
                // Lookup sources must be set before binding so each EditValue matches a row.
                this.LoadMode();
                this.LoadECL();
                this.LoadModel();
                this.LoadVersion();
                // Replaces the four-decimal designer format with three decimals plus the
                // millimetre unit.
                this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(BarCodeEngine.Wrapper.eMeasureTypes.mt_MM);
                // Minimum and step both equal the smallest millimetre increment at this printer
                // resolution.
                decimal minIncrement = GlobalConsts.GetMinIncrement(this.lbcd.m_mbcp.m_nPrinterResolution, BarCodeEngine.Wrapper.eMeasureTypes.mt_MM);
                this.txtModuleWidth.Properties.MinValue = minIncrement;
                this.txtModuleWidth.Properties.Increment = minIncrement;
                // Binding happens after the limits are set, so the converted module width is
                // compared against the new minimum and step.
                this.BindValuesToControls();
                // Runs after binding, so locked editors still show the loaded values.
                this.EnableControls();
            }
        }

        private void LoadECL()
        {
            // Rows expose Key as display text and Value as the stored enum, matching DisplayMember
            // and ValueMember.
            this.leECL.Properties.DataSource = from x in ecls select new { Key = x.Key, Value = x.Value };
        }

        private void LoadMode()
        {
            this.leMode.Properties.DataSource = from x in modes select new { Key = x.Key, Value = x.Value };
        }

        /// <summary>
        /// Offers two rows whose values are 1 and 2.
        /// </summary>
        private void LoadModel()
        {
            this.leModel.Properties.DataSource = from x in models select new { Key = x.Key, Value = x.Value };
        }

        private void LoadVersion()
        {
            // versions is static and shared by all instances, so it is rebuilt on each load.
            versions.Clear();
            // The Auto entry stores -1 as the version value.
            versions.Add(Designer.Properties.Resources.Auto, -1);
            // This barcode ID gets versions 1 to 25; all others get 1 to 40.
            if (Globals.bcd.mbcp.m_nBarCodeID == BarCodeEngine.Wrapper.eBarCodeIDs.bid_SwissQRCode)
            {
                // The bound i < 26 gives versions 1 to 25.
                for (int i = 1; i < 26; i++)
                {
                    // Dictionary.Add throws on a duplicate key, so this skips any number whose
                    // text equals the Auto entry's key.
                    if (!versions.ContainsKey(i.ToString()))
                    {
                        versions.Add(i.ToString(), i);
                    }
                }
            }
            else
            {
                // The bound j < 41 gives versions 1 to 40.
                for (int j = 1; j < 41; j++)
                {
                    if (!versions.ContainsKey(j.ToString()))
                    {
                        versions.Add(j.ToString(), j);
                    }
                }
            }
            // The list holds the Auto row plus 25 or 40 numbered rows, 26 or 41 in all.
            this.leVersion.Properties.DataSource = from x in versions select new { Key = x.Key, Value = x.Value };
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Changes are written before the event is raised, so handlers read the updated
            // Globals.bcd.m_qr.
            this.ApplyChanges();
            // Hiding Apply after writing means the next edit shows it again.
            Globals.ShowApply(this.btnApply, false, this);
            // With no subscribers the event is skipped, and the changes written above still stand.
            if (this.ApplyPressed != null)
            {
                this.ApplyPressed(this, e);
            }
        }

        /// <summary>
        /// Disposes the designer container when managed disposal is requested, then lets the base
        /// class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the editors with text and layout from the resource manager; each lookup uses Key
        /// as DisplayMember and Value as ValueMember, matching the anonymous rows from the Load
        /// methods, and the module-width format and limits set here are replaced by LoadData for QR
        /// barcodes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ucQR));
            this.btnDefault = new SimpleButton();
            this.btnApply = new SimpleButton();
            this.leMode = new LookUpEdit();
            this.lblMode = new LabelControl();
            this.leECL = new LookUpEdit();
            this.lblECL = new LabelControl();
            this.txtModuleWidth = new SpinEdit();
            this.lblModuleWidth = new LabelControl();
            this.lblModel = new LabelControl();
            this.leModel = new LookUpEdit();
            this.labelControl4 = new LabelControl();
            this.leVersion = new LookUpEdit();
            this.labelControl2 = new LabelControl();
            ((ISupportInitialize) this.leMode.Properties).BeginInit();
            ((ISupportInitialize) this.leECL.Properties).BeginInit();
            ((ISupportInitialize) this.txtModuleWidth.Properties).BeginInit();
            ((ISupportInitialize) this.leModel.Properties).BeginInit();
            ((ISupportInitialize) this.leVersion.Properties).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            manager.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            manager.ApplyResources(this.leMode, "leMode");
            this.leMode.Name = "leMode";
            this.leMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("leMode.Properties.Buttons")) });
            this.leMode.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(manager.GetString("leMode.Properties.Columns"), manager.GetString("leMode.Properties.Columns1")) });
            this.leMode.Properties.DisplayMember = "Key";
            this.leMode.Properties.NullText = manager.GetString("leMode.Properties.NullText");
            this.leMode.Properties.ValueMember = "Value";
            this.leMode.EditValueChanged += new EventHandler(this.leMode_EditValueChanged);
            manager.ApplyResources(this.lblMode, "lblMode");
            this.lblMode.Name = "lblMode";
            manager.ApplyResources(this.leECL, "leECL");
            this.leECL.Name = "leECL";
            this.leECL.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("leECL.Properties.Buttons")) });
            this.leECL.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(manager.GetString("leECL.Properties.Columns"), manager.GetString("leECL.Properties.Columns1")) });
            this.leECL.Properties.DisplayMember = "Key";
            this.leECL.Properties.NullText = manager.GetString("leECL.Properties.NullText");
            this.leECL.Properties.ValueMember = "Value";
            this.leECL.EditValueChanged += new EventHandler(this.leECL_EditValueChanged);
            manager.ApplyResources(this.lblECL, "lblECL");
            this.lblECL.Name = "lblECL";
            manager.ApplyResources(this.txtModuleWidth, "txtModuleWidth");
            this.txtModuleWidth.Name = "txtModuleWidth";
            this.txtModuleWidth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("txtModuleWidth.Properties.Buttons")) });
            this.txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.0000}";
            this.txtModuleWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtModuleWidth.Properties.Increment = new decimal(new int[] { 1, 0, 0, 0x20000 });
            this.txtModuleWidth.Properties.MaxValue = new decimal(new int[] { 0xf4240, 0, 0, 0x20000 });
            this.txtModuleWidth.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0x40000 });
            this.txtModuleWidth.EditValueChanged += new EventHandler(this.txtModuleWidth_EditValueChanged);
            manager.ApplyResources(this.lblModuleWidth, "lblModuleWidth");
            this.lblModuleWidth.Name = "lblModuleWidth";
            manager.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            manager.ApplyResources(this.leModel, "leModel");
            this.leModel.Name = "leModel";
            this.leModel.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("leModel.Properties.Buttons")) });
            this.leModel.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(manager.GetString("leModel.Properties.Columns"), manager.GetString("leModel.Properties.Columns1")) });
            this.leModel.Properties.DisplayMember = "Key";
            this.leModel.Properties.NullText = manager.GetString("leModel.Properties.NullText");
            this.leModel.Properties.ValueMember = "Value";
            this.leModel.EditValueChanged += new EventHandler(this.leModel_EditValueChanged);
            manager.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineLocation = LineLocation.Top;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            manager.ApplyResources(this.leVersion, "leVersion");
            this.leVersion.Name = "leVersion";
            this.leVersion.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) manager.GetObject("leVersion.Properties.Buttons")) });
            this.leVersion.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(manager.GetString("leVersion.Properties.Columns"), manager.GetString("leVersion.Properties.Columns1")) });
            this.leVersion.Properties.DisplayMember = "Key";
            this.leVersion.Properties.NullText = manager.GetString("leVersion.Properties.NullText");
            this.leVersion.Properties.ValueMember = "Value";
            this.leVersion.EditValueChanged += new EventHandler(this.leVersion_EditValueChanged);
            manager.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.leVersion);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl4);
            base.Controls.Add(this.leModel);
            base.Controls.Add(this.lblModel);
            base.Controls.Add(this.leMode);
            base.Controls.Add(this.lblMode);
            base.Controls.Add(this.leECL);
            base.Controls.Add(this.lblECL);
            base.Controls.Add(this.txtModuleWidth);
            base.Controls.Add(this.lblModuleWidth);
            base.Controls.Add(this.btnDefault);
            base.Controls.Add(this.btnApply);
            base.Name = "ucQR";
            ((ISupportInitialize) this.leMode.Properties).EndInit();
            ((ISupportInitialize) this.leECL.Properties).EndInit();
            ((ISupportInitialize) this.txtModuleWidth.Properties).EndInit();
            ((ISupportInitialize) this.leModel.Properties).EndInit();
            ((ISupportInitialize) this.leVersion.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The module-width spin edit also shows Apply, like the lookup editors.
        /// </summary>
        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(this.btnApply, true, this);
        }
    }
}
