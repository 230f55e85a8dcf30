/*
 * Edits the EAN/UCC settings of the shared barcode data in Globals.bcd. LoadData fills the
 * controls from that data, and any edit shows the Apply button. Apply writes the control values
 * back to Globals.bcd and raises ApplyPressed. Default fetches the engine's default parameters,
 * shows them and applies them at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Properties;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucEANUCC : ucBase
    {
        /// <summary>
        /// Maps each display name to its symbology; the lookup shows the key and stores the enum
        /// value as its EditValue.
        /// </summary>
        private static Dictionary<string, eEAN_UCCType> symbologies = new Dictionary<string, eEAN_UCCType>()
            {	
                {"EAN 13",eEAN_UCCType.eEU_EAN13 },
                {"EAN 13 + 2",eEAN_UCCType.eEU_EAN13_2 },
                {"EAN 13 + 5",eEAN_UCCType.eEU_EAN13_5 },
                {"EAN 8",eEAN_UCCType.eEU_EAN8},
                {"EAN 8 + 2",eEAN_UCCType.eEU_EAN8_2 },
                {"EAN 8 + 5",eEAN_UCCType.eEU_EAN8_5 },
                {"UCC/EAN-128 with CC-A or CC-B",eEAN_UCCType.eEU_UCC128_CCA},
                {"UCC/EAN-128 with CC-C",eEAN_UCCType.eEU_UCC128_CCC },
                {"UPC A",eEAN_UCCType.eEU_UPCA },
                {"UPC A + 2",eEAN_UCCType.eEU_UPCA_2},
                {"UPC A + 5",eEAN_UCCType.eEU_UPCA_5 },
                {"UPC E",eEAN_UCCType.eEU_UPCE },
                {"UPC E + 2",eEAN_UCCType.eEU_UPCE_2 },
                {"UPC E + 5",eEAN_UCCType.eEU_UPCE_5 }
            };
        private BARCODEINFO bi;
        /// <summary>
        /// Working copy of Globals.bcd.m_ean_ucc, filled by LoadData and overwritten by defaults
        /// before rebinding.
        /// </summary>
        private BARCODEDATA_EAN_UCC lbcd;

        public event ApplyPressedEventHandler ApplyPressed;

        public ucEANUCC()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            // For other barcode types only bi is stored and the controls are left as they are.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_EAN_UCC)
            {
                lbcd = Globals.bcd.m_ean_ucc;

                LoadSymbology();

                // Shows three decimals followed by the unit of the data's measure type.
                txtModuleWidth.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtModuleHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);

                // The smallest step for the printer resolution and measure type is both the
                // minimum and the spin increment, so values can never fall below one step.
                decimal min = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtModuleWidth.Properties.MinValue = min;
                txtModuleWidth.Properties.Increment = min;
                txtModuleHeight.Properties.MinValue = min;
                txtModuleHeight.Properties.Increment = min;

                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtModuleWidth.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dBar1);
            txtModuleHeight.Value = Convert.ToDecimal(lbcd.m_2W4W.m_dHeight);

            leSymbology.EditValue = lbcd.m_eEAN_UCCType;

            // Setting the values above fires the EditValueChanged handlers, which show Apply;
            // hiding it last marks freshly loaded data as unchanged.
            Globals.ShowApply(btnApply, false, this);
        }

        private void LoadSymbology()
        {         
            // Projects to objects with Key and Value properties to match the lookup's
            // DisplayMember and ValueMember.
            leSymbology.Properties.DataSource = symbologies.Select(x => new { x.Key, x.Value }).ToList();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            BARCODEDATA_EAN_UCC eanUcc = Globals.bcd.m_ean_ucc;

            eanUcc.m_2W4W.m_dBar1 = Convert.ToDouble(txtModuleWidth.Value);
            eanUcc.m_2W4W.m_dHeight = Convert.ToDouble(txtModuleHeight.Value);

            eanUcc.m_eEAN_UCCType = (eEAN_UCCType)leSymbology.EditValue;

            // Assigns the edited record back so Globals.bcd holds the new values.
            Globals.bcd.m_ean_ucc = eanUcc;
        }

        /// <summary>
        /// Changes are saved and Apply is hidden before subscribers are notified, so handlers see
        /// the updated Globals.bcd.
        /// </summary>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            ApplyChanges();

            Globals.ShowApply(btnApply, false, this);

            if (ApplyPressed != null)
                ApplyPressed(this, e);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);

            // On failure an error is shown and the current settings stay untouched.
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                MessageBox.Show(Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            lbcd.m_2W4W.m_dBar1 = bcd.m_ean_ucc.m_2W4W.m_dBar1;
            lbcd.m_2W4W.m_dHeight = bcd.m_ean_ucc.m_2W4W.m_dHeight;
            lbcd.m_eEAN_UCCType = bcd.m_ean_ucc.m_eEAN_UCCType;

            BindValuesToControls();

            // Defaults take effect at once instead of waiting for Apply.
            OnApplyPressed(EventArgs.Empty);
        }

        private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leSymbology_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}
