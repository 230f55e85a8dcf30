/*
 * Edits the bar pitch of the PN barcode settings held in Globals.bcd.m_pn. LoadData fills lbcd and
 * the spin edit, and any edit shows the apply button. OnApplyPressed writes lbcd back to the
 * shared settings and then raises ApplyPressed. The default button fetches the engine defaults for
 * the loaded barcode ID and applies them at once.
 */
using System;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;

namespace BarCodeEngine.Designer.Controls {
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ucPN : ucBase {
        BARCODEINFO bi;
        BARCODEDATA_PN lbcd;

        public event ApplyPressedEventHandler ApplyPressed = null;

        public ucPN() {
            InitializeComponent();
        }

        // PUBLIC METHODS //
        public void LoadData(BARCODEINFO bi) {
            this.bi = bi;
            // Binds only when the current type is PN; otherwise lbcd and the control keep whatever
            // they held before.
            if(Globals.bcd.CurrentBarcodeType == eBarCodeTypes.bct_PN) {
                lbcd = Globals.bcd.m_pn;
                BindValuesToControls();
            }
        }
        // End

        // PRIVATE METHODS //
        private void BindValuesToControls() {
            txtBarPitch.Value = Convert.ToDecimal(lbcd.m_nBarPitch);
            // This runs after the value is set because setting it fires EditValueChanged, which
            // would otherwise leave the apply button shown.
            Globals.ShowApply(btnApply, false, this);
        }
        // End

        #region Events
        private void btnApply_Click(object sender, EventArgs e) {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges() {
            lbcd.m_mbcp = Globals.bcd.m_pn.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_nBarPitch = Convert.ToInt32(txtBarPitch.Value);
            Globals.bcd.m_pn = lbcd;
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
            // m_dSpace1 has no control here, but it is carried in lbcd, so ApplyChanges writes it
            // back along with the pitch.
            lbcd.m_dSpace1 = bcd.m_pn.m_dSpace1;
            lbcd.m_nBarPitch = bcd.m_pn.m_nBarPitch;

            BindValuesToControls();
            OnApplyPressed(EventArgs.Empty);
        }

        private void txtBarPitch_EditValueChanged(object sender, EventArgs e) {
            Globals.ShowApply(btnApply, true, this);
        }
        #endregion
    }
}
