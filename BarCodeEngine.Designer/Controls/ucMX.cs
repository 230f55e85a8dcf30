/*
 * Edits the mode of an MX barcode, chosen from a fixed list of modes 2 to 6, on a local copy of
 * the shared Globals.bcd data. LoadData must run first: it stores the barcode info, fills the mode
 * lookup and shows the stored mode. Changing the mode shows the Apply button. Apply, or Default
 * after it reloads the engine's default mode, commits through ApplyChanges and then raises
 * ApplyPressed.
 */
using System;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;
using System.Linq;
using System.Collections.Generic;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucMX : ucBase
    {
        BARCODEINFO bi;
        BARCODEDATA_MX lbcd;

        /// <summary>
        /// Display text maps to the mode number stored in m_nMode; only these five values can be
        /// picked.
        /// </summary>
        static Dictionary<string, int> modes = new Dictionary<string, int>
        {
            { "Mode 2: Structured Carrier Message - Numeric Postal Code", 2 },
            { "Mode 3: Structured Carrier Message - Alphanumeric Postal Code", 3 },
            { "Mode 4: Standard Symbol, SEC", 4 },
            { "Mode 5: Full EEC Symbol", 5 },
            { "Mode 6: Reader Program, SEC", 6 }
        };

        public event ApplyPressedEventHandler ApplyPressed;

        public ucMX()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;

            // For any other barcode type nothing is loaded and lbcd is left as it was.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_MX)
            {
                lbcd = Globals.bcd.m_mx;

                LoadMode();

                BindValuesToControls();
            }
        }

        void BindValuesToControls()
        {
            leMode.EditValue = lbcd.m_nMode;

            // Hides Apply again after setting EditValue fired leMode_EditValueChanged, so a fresh
            // load is not marked as edited.
            Globals.ShowApply(btnApply, false, this);
        }

        void LoadMode()
        {
            leMode.Properties.DataSource = modes.Select((x) => { return new KeyValue<string, int>(x.Key, x.Value); });
        }

        void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_mx.m_mbcp; // the shared settings as they are now, not as loaded
            // An empty selection (null) converts to 0, which is not one of the listed modes.
            lbcd.m_nMode = Convert.ToInt32(leMode.EditValue);

            Globals.bcd.m_mx = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Commits before the event fires, so ApplyPressed handlers see the new mode.
            ApplyChanges();
            Globals.ShowApply(btnApply, false, this);

            if (ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        void btnDefault_Click(object sender, EventArgs e)
        {
            BARCODEDATA bd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            // On failure the error is shown and the current mode is kept.
            if (!Globals.bce.GetDefaultParameters(ref bd, bi.m_nBarCodeID))
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorGettingBarCodeData, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            lbcd.m_nMode = bd.m_mx.m_nMode;

            BindValuesToControls();

            // The default mode is committed and ApplyPressed raised at once, without a separate
            // press of Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        private void leMode_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}
