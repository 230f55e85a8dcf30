/*
 * Edits the RSS barcode settings in Globals.bcd.m_rss: module width, bar height, segment size and
 * symbology. LoadData sets up the units, the limits and the symbology list from the shared measure
 * settings, then binds the values, and any edit shows the apply button. OnApplyPressed copies the
 * control values into Globals.bcd.m_rss and raises ApplyPressed. The default button loads the
 * engine defaults for the barcode ID into lbcd, rebinds the controls and applies them, so the
 * defaults reach the shared settings through the controls.
 */
using System;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;
using System.Collections.Generic;
using System.Linq;

namespace BarCodeEngine.Designer.Controls {
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ucRSS : ucBase {
        private class LookupItem<TKey, TValue> {
            public LookupItem(TKey key, TValue value) {
                Key = key;
                Value = value;
            }

            public TKey Key { get; set; }

            public TValue Value { get; set; }
        }

        BARCODEINFO bi;
        BARCODEDATA_RSS lbcd;

        public event ApplyPressedEventHandler ApplyPressed = null;

        public ucRSS() {
            InitializeComponent();
        }

        // PUBLIC METHODS //
        public void LoadData(BARCODEINFO bi) {
            this.bi = bi;
            // Unlike ucPN, this checks the type on the passed-in info, not
            // Globals.bcd.CurrentBarcodeType.
            if(bi.m_nBarCodeType == eBarCodeTypes.bct_RSS) {
                lbcd = Globals.bcd.m_rss;
                // The list is filled before binding so that the symbology EditValue set in
                // BindValuesToControls matches an item.
                LoadSymbology();
                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBarCodeHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);

                // The smallest step the printer resolution allows in the current unit becomes both
                // the minimum and the spin step for width and height, replacing the designer's
                // fixed limits.
                decimal min = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = min;
                txtModuleWidth.Properties.Increment = min;
                txtBarCodeHeight.Properties.MinValue = min;
                txtBarCodeHeight.Properties.Increment = min;
                BindValuesToControls();
            }
        }
        // End

        // PRIVATE METHODS //
        private static Dictionary<string, eRSSType> symbologies =
            new Dictionary<string, eRSSType> {
                {Resources.No, eRSSType.eRSS_NONE},
                { "DataBar-14", eRSSType.eRSS_RSS14 },
                { "DataBar-14 Stacked", eRSSType.eRSS_RSS14S },
                { "DataBar-14 Stacked Omni-directional", eRSSType.eRSS_RSS14SO },
                { "DataBar-14 Truncated", eRSSType.eRSS_RSS14T },
                { "DataBar Expanded", eRSSType.eRSS_RSSEXP },
                { "DataBar Limited", eRSSType.eRSS_RSSLIM },
            };

        private void BindValuesToControls() {
            txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dBar1);
            txtSegmentSize.Value = lbcd.m_nSegWidth;
            leSymbology.EditValue = lbcd.m_eSymbolType;
            txtBarCodeHeight.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dHeight);

            EnableControls();
            Globals.ShowApply(btnApply, false, this);
        }

        private void LoadSymbology() {
            // Projects each entry to a KeyValue. The designer binds DisplayMember to Key and
            // ValueMember to Value, so the text is shown and EditValue is the eRSSType.
            leSymbology.Properties.DataSource = 
                symbologies.Select(x => new KeyValue<string, eRSSType>(x.Key, x.Value));
        }

        private void EnableControls() {
            // Segment size is editable only for DataBar Expanded. The cast needs EditValue to hold
            // an eRSSType, so this must run after a value is bound.
            txtSegmentSize.Enabled = (eRSSType)leSymbology.EditValue == eRSSType.eRSS_RSSEXP;
        }
        // End

        #region Events
        private void btnApply_Click(object sender, EventArgs e) {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges() {
            // Starts from the current shared settings and overwrites only the four edited fields,
            // reading every value from the controls rather than from lbcd. The segment size is
            // written even when its control is disabled.
            BARCODEDATA_RSS rss = Globals.bcd.m_rss;
            rss.m_2W4W.m_dBar1 = Convert.ToDouble(txtModuleWidth.Value);
            rss.m_nSegWidth = Convert.ToInt32(txtSegmentSize.Value);
            rss.m_eSymbolType = (eRSSType)leSymbology.EditValue;
            rss.m_2W4W.m_dHeight = Convert.ToDouble(txtBarCodeHeight.Value);
            Globals.bcd.m_rss = rss;
        }

        protected virtual void OnApplyPressed(EventArgs e) {
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);
            if(ApplyPressed != null)
                ApplyPressed(this, e);
        }

        private void btnDefault_Click(object sender, EventArgs e) {
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            if(!Globals.bce.GetDefaultParameters(ref bcd, this.bi.m_nBarCodeID)) {
                MessageBox.Show(Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only these four fields are taken from the defaults; the rest of lbcd is kept.
            lbcd.m_2W4W.m_dBar1 = bcd.m_rss.m_2W4W.m_dBar1;
            lbcd.m_nSegWidth = bcd.m_rss.m_nSegWidth;
            lbcd.m_eSymbolType = bcd.m_rss.m_eSymbolType;
            lbcd.m_2W4W.m_dHeight = bcd.m_rss.m_2W4W.m_dHeight;

            BindValuesToControls();
            OnApplyPressed(EventArgs.Empty);
        }

        private void leSymbology_EditValueChanged(object sender, EventArgs e) {
            EnableControls();
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e) {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtSegmentSize_EditValueChanged(object sender, EventArgs e) {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtBarCodeHeight_EditValueChanged(object sender, EventArgs e) {
            Globals.ShowApply(btnApply, true, this);
        }
        #endregion
    }
}
