/*
 * Edits the bar width, space width and height of a FIM bar code kept in the shared
 * Globals.bcd.m_fim record. LoadData must run first: it keeps the info and, only for the FIM type,
 * takes that record into lbcd, sets unit-labelled formats and a resolution-based floor and step on
 * the three spin editors, then fills them. Any edit marks Apply as pending, and Apply or Default
 * writes the values back through ApplyChanges and raises ApplyPressed.
 */
using System;
using DevExpress.XtraEditors;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;

namespace BarCodeEngine.Designer.Controls
{
    public partial class ucFIM : ucBase
    {
        public event ApplyPressedEventHandler ApplyPressed;
        /// <summary>
        /// Kept for its m_nBarCodeID, which the Default button uses to fetch default parameters.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Working record, set only when LoadData gets a FIM bar code.
        /// </summary>
        private BARCODEDATA_FIM lbcd;

        public ucFIM()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_FIM)
            {
                lbcd = Globals.bcd.m_fim;
                txtBar1.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtSpace1.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                txtBarCodeHeight.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(lbcd.m_mbcp.m_nMeasureType);
                // One value, from printer resolution and measure type, serves as both the minimum
                // and the spin step of all three editors.
                decimal minIncrement = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, lbcd.m_mbcp.m_nMeasureType);
                txtBar1.Properties.MinValue = minIncrement;
                txtBar1.Properties.Increment = minIncrement;
                txtSpace1.Properties.MinValue = minIncrement;
                txtSpace1.Properties.Increment = minIncrement;
                txtBarCodeHeight.Properties.MinValue = minIncrement;
                txtBarCodeHeight.Properties.Increment = minIncrement;

                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtBar1.Value = Convert.ToDecimal(lbcd.m_dBar1);
            txtSpace1.Value = Convert.ToDecimal(lbcd.m_dSpace1);
            txtBarCodeHeight.Value = Convert.ToDecimal(lbcd.m_dHeight);
            // Links the box to the loaded values: bar 0.5 and space 0.5 give checked, and
            // CheckedChanged then disables the space editor.
            chkSame1.Checked = (txtBar1.Value == txtSpace1.Value);
            // Setting the values above fires the EditValueChanged handlers, which mark Apply as
            // pending; this clears that so a fresh load shows no change.
            Globals.ShowApply(btnApply, false, this);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_fim.m_mbcp; // the shared settings as they are now, not as loaded
            lbcd.m_dBar1 = Convert.ToDouble(txtBar1.Value);
            lbcd.m_dSpace1 = Convert.ToDouble(txtSpace1.Value);
            lbcd.m_dHeight = Convert.ToDouble(txtBarCodeHeight.Value);

            // Stores the edited record as the shared FIM data.
            Globals.bcd.m_fim = lbcd;
        }

      

        /// <summary>
        /// Commits before notifying, so ApplyPressed listeners already see the updated Globals.bcd.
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
            BARCODEDATA bcd = new BARCODEDATA();
            // On failure the current values stay as they are and nothing is applied.
            if (!Globals.bce.GetDefaultParameters(ref bcd, bi.m_nBarCodeID))
            {
                System.Windows.Forms.MessageBox.Show(Resources.ErrorGettingBarCodeData,
                    "", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            lbcd.m_dBar1 = bcd.m_fim.m_dBar1;
            lbcd.m_dSpace1 = bcd.m_fim.m_dSpace1;
            lbcd.m_dHeight = bcd.m_fim.m_dHeight;

            BindValuesToControls();
            // Defaults are committed at once instead of being left pending.
            OnApplyPressed(EventArgs.Empty);
        }

        private void txtBar1_EditValueChanged(object sender, EventArgs e)
        {
            if (chkSame1.Checked)
            {
                // While linked, the space width follows the bar width.
                txtSpace1.Value = txtBar1.Value;
            }
            Globals.ShowApply(btnApply, true, this);
        }

        private void chkSame1_CheckedChanged(object sender, EventArgs e)
        {
            // The space editor is locked while linked so the two widths cannot diverge.
            txtSpace1.Enabled = !chkSame1.Checked;
            if (chkSame1.Checked)
            {
                txtSpace1.Value = txtBar1.Value;
            }
        }

       

        private void txtSpace1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

       

        private void chkSame1_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

      
        private void txtBarCodeHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}
