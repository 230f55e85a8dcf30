/*
 * Edits the four-state bar code settings for the current bar code in a designer panel. LoadData
 * stores the bar code info. For four-state codes only, it also fills the FCC and encoding lookups,
 * sets the spin ranges for the variant, and binds Globals.bcd.m_4s into lbcd and the controls. Any
 * edit turns the Apply button on. Apply and Default both run ApplyChanges, which reads the
 * controls back into lbcd and stores it in Globals.bcd.m_4s, and then raise ApplyPressed.
 * ApplyChanges works on whatever lbcd holds, so it assumes LoadData has bound it first.
 */
using BarCodeEngine.Designer.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using PResources = BarCodeEngine.Designer.Properties.Resources;

namespace BarCodeEngine.Designer.Controls
{
    public partial class uc4S : BarCodeEngine.Designer.Controls.ucBase
    {
        /// <summary>
        /// Maps the captions shown in the FCC lookup to the enum stored in lbcd; the lookup
        /// displays Key and stores Value.
        /// </summary>
        static Dictionary<string, eFCC> fcc = new Dictionary<string, eFCC>
        {
            { "FCC 11", eFCC.fcc_11 },
            { "FCC 45", eFCC.fcc_45 },
            { "FCC 59", eFCC.fcc_59 },
            { "FCC 62", eFCC.fcc_62 },
            { PResources.No, eFCC.fcc_No }
        };

        /// <summary>
        /// Encoding table captions for every variant except bid_4SAustralian, which uses
        /// encodingTableInv instead.
        /// </summary>
        static Dictionary<string, eEncodingTable> encodingTable = new Dictionary<string, eEncodingTable>
        {
            { "C (0)", eEncodingTable.ec_C },
            { "N (1)", eEncodingTable.ec_N },
            { PResources.No, eEncodingTable.ec_No }
        };

        /// <summary>
        /// Used only for bid_4SAustralian. Each caption pairs a letter with the other digit, but the
        /// stored value is still the enum, so switching between the two lists never changes lbcd.
        /// </summary>
        static Dictionary<string, eEncodingTable> encodingTableInv = new Dictionary<string, eEncodingTable>
        {
            { "C (1)", eEncodingTable.ec_N },
            { "N (0)", eEncodingTable.ec_C },
            { PResources.No, eEncodingTable.ec_No }
        };

        /// <summary>
        /// Info passed to LoadData; its m_nBarCodeID picks the spin ranges, the encoding list and
        /// which lookups are enabled.
        /// </summary>
        private BARCODEINFO bi;
        /// <summary>
        /// Working copy of the four-state settings, taken from Globals.bcd.m_4s on load and written
        /// back there by ApplyChanges.
        /// </summary>
        private BARCODEDATA_4S lbcd;

        public event ApplyPressedEventHandler ApplyPressed;

        public uc4S()
        {
            InitializeComponent();
        }

        public void LoadData(BARCODEINFO bi)
        {
            this.bi = bi;

            // For other bar code types, only bi is stored and the controls and lbcd stay unbound.
            if (bi.m_nBarCodeType == eBarCodeTypes.bct_4S)
            {
                // Data sources and ranges are set before values are bound, so the lookups can
                // resolve the assigned enum values and the spin editors already hold this
                // variant's limits.
                LoadFCC();
                SetSpinRanges();
                lbcd = Globals.bcd.m_4s;
                BindValuesToControls();
            }
        }

        private void BindValuesToControls()
        {
            txtBarWidth.Value = Convert.ToDecimal(lbcd.m_nBarWidth);
            txtBarPitch.Value = Convert.ToDecimal(lbcd.m_nBarPitch);
            txtAscDesc.Value = Convert.ToDecimal(lbcd.m_nAscenderHeight);
            txtTrackHeight.Value = Convert.ToDecimal(lbcd.m_nTrackHeight);
            leFCC.EditValue = lbcd.m_nFCC;

            // The encoding list is chosen before EditValue is set below so the value maps to the
            // right caption; for example, ec_N shows as "N (1)" normally and as "C (1)" for
            // bid_4SAustralian.
            if (bi.m_nBarCodeID != eBarCodeIDs.bid_4SAustralian)
            {
                LoadEncodingTable();
            }
            else
            {
                LoadEncodingTableInv();
            }

            leEncodingTable.EditValue = lbcd.m_nEncodingTable;

            EnableFCC_EC();
            DisableIfHPMode();

            // Assigning the values above fires the EditValueChanged handlers, which turn Apply on;
            // this resets it so a fresh bind shows no pending change.
            Globals.ShowApply(btnApply, false, this);
        }

        private void DisableIfHPMode()
        {
            bool enable = true;
            // Reads the variant from Globals.bcd.mbcp, not from bi. The range test relies on the
            // enum order from bid_4S_18M to bid_4S_19S.
            eBarCodeIDs id = Globals.bcd.mbcp.m_nBarCodeID;

            if ((id >= eBarCodeIDs.bid_4S_18M && id <= eBarCodeIDs.bid_4S_19S) || id == eBarCodeIDs.bid_4S_22T)
            {
                enable = false;
            }

            // The four size spins are switched on or off together; the lookups are handled
            // separately by EnableFCC_EC.
            txtAscDesc.Enabled = enable;
            txtBarPitch.Enabled = enable;
            txtBarWidth.Enabled = enable;
            txtTrackHeight.Enabled = enable;
        }

        private void SetSpinRanges()
        {
            switch(bi.m_nBarCodeID)
            {
                // Limits are in spin units and depend on the variant; for example, bid_4S_30
                // allows a bar pitch of 20 to 24, while this group allows 22 to 25. Variants not
                // listed fall to the default case.
                case eBarCodeIDs.bid_4SAustralian:
                case eBarCodeIDs.bid_4S_15M:
                case eBarCodeIDs.bid_4S_18M:
                case eBarCodeIDs.bid_4S_18S:
                case eBarCodeIDs.bid_4S_19M:
                case eBarCodeIDs.bid_4S_19S:
                case eBarCodeIDs.bid_4S_22T:
                    txtAscDesc.Properties.MinValue = 160;
                    txtAscDesc.Properties.MaxValue = 210;
                    txtBarPitch.Properties.MinValue = 22;
                    txtBarPitch.Properties.MaxValue = 25;
                    txtTrackHeight.Properties.MinValue = 100;
                    txtTrackHeight.Properties.MaxValue = 160;
                    txtBarWidth.Properties.MinValue = 40;
                    txtBarWidth.Properties.MaxValue = 60;
                    break;
                case eBarCodeIDs.bid_4S_30:
                    txtAscDesc.Properties.MinValue = 100;
                    txtAscDesc.Properties.MaxValue = 216;
                    txtBarPitch.Properties.MinValue = 20;
                    txtBarPitch.Properties.MaxValue = 24;
                    txtTrackHeight.Properties.MinValue = 100;
                    txtTrackHeight.Properties.MaxValue = 152;
                    txtBarWidth.Properties.MinValue = 38;
                    txtBarWidth.Properties.MaxValue = 63;
                    break;
                default:
                    txtAscDesc.Properties.MinValue = 160;
                    txtAscDesc.Properties.MaxValue = 216;
                    txtBarPitch.Properties.MinValue = 20;
                    txtBarPitch.Properties.MaxValue = 24;
                    txtTrackHeight.Properties.MinValue = 102;
                    txtTrackHeight.Properties.MaxValue = 152;
                    txtBarWidth.Properties.MinValue = 38;
                    txtBarWidth.Properties.MaxValue = 63;
                    break;
            }
        }

        private void EnableFCC_EC()
        {
            // The FCC lookup is enabled only for bid_4SAustralian; the encoding lookup is enabled
            // for that variant or when the loaded table is not ec_No.
            bool enable = bi.m_nBarCodeID == eBarCodeIDs.bid_4SAustralian;

            leFCC.Enabled = enable;

            // Uses the loaded table, not the current selection. Picking ec_No disables the lookup
            // only after the next bind.
            enable |= (lbcd.m_nEncodingTable != eEncodingTable.ec_No);

            leEncodingTable.Enabled = enable;
        }

        private void LoadFCC()
        {
            // Projects the map into KeyValuePair items whose Key and Value properties match the
            // lookup's display and value members.
            leFCC.Properties.DataSource = fcc.Select(x => new KeyValuePair<string, eFCC>(x.Key, x.Value));
        }

        private void LoadEncodingTable()
        {
            leEncodingTable.Properties.DataSource = encodingTable.Select(x => new KeyValuePair<string, eEncodingTable>(x.Key, x.Value));
        }

        private void LoadEncodingTableInv()
        {
            leEncodingTable.Properties.DataSource = encodingTableInv.Select(x => new KeyValuePair<string, eEncodingTable>(x.Key, x.Value));
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            OnApplyPressed(EventArgs.Empty);
        }

        public override void ApplyChanges()
        {
            lbcd.m_mbcp = Globals.bcd.m_4s.m_mbcp; // the shared settings as they are now, not as loaded
            // The unboxing casts need each lookup to hold a value of its enum; a null EditValue
            // throws here.
            lbcd.m_nFCC = (eFCC)leFCC.EditValue;
            lbcd.m_nEncodingTable = (eEncodingTable)leEncodingTable.EditValue;
            // Convert.ToInt32 rounds a decimal to the nearest integer, with ties to even.
            lbcd.m_nBarWidth = Convert.ToInt32(txtBarWidth.Value);
            lbcd.m_nBarPitch = Convert.ToInt32(txtBarPitch.Value);
            lbcd.m_nTrackHeight = Convert.ToInt32(txtTrackHeight.Value);
            lbcd.m_nAscenderHeight = Convert.ToInt32(txtAscDesc.Value);
            // Ascender and descender share one control, so both get the same value; for example,
            // 180 sets each to 180.
            lbcd.m_nDescenderHeight = Convert.ToInt32(txtAscDesc.Value);
            Globals.bcd.m_4s = lbcd;
        }

        protected virtual void OnApplyPressed(EventArgs e)
        {
            // Order matters here: settings are stored first and Apply is turned off next, so
            // ApplyPressed subscribers already see the updated Globals.bcd.m_4s.
            ApplyChanges();

            Globals.ShowApply(btnApply, false, this);

            if(ApplyPressed != null)
            {
                ApplyPressed(this, e);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Receives defaults for this variant from the engine; if the call fails, an error is
            // shown and lbcd and the controls stay as they were.
            BARCODEDATA barCodeData = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
            if (!Globals.bce.GetDefaultParameters(ref barCodeData, bi.m_nBarCodeID))
            {
                MessageBox.Show(PResources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // More fields are copied than the controls show, so the font, spacing, size and style
            // defaults reach Globals.bcd only through this path.
            lbcd.m_nAscenderHeight  = barCodeData.m_4s.m_nAscenderHeight;
            lbcd.m_nBarCodeSize     = barCodeData.m_4s.m_nBarCodeSize;
            lbcd.m_nBarPitch        = barCodeData.m_4s.m_nBarPitch;
            lbcd.m_nBarWidth        = barCodeData.m_4s.m_nBarWidth;
            lbcd.m_nDescenderHeight = barCodeData.m_4s.m_nDescenderHeight;
            lbcd.m_nDisplayingStyle = barCodeData.m_4s.m_nDisplayingStyle;
            lbcd.m_nEncodingTable   = barCodeData.m_4s.m_nEncodingTable;
            lbcd.m_nFCC             = barCodeData.m_4s.m_nFCC;
            lbcd.m_nFontSize        = barCodeData.m_4s.m_nFontSize;
            lbcd.m_nJustifyStyle    = barCodeData.m_4s.m_nJustifyStyle;
            lbcd.m_nSpaceWidth      = barCodeData.m_4s.m_nSpaceWidth;
            lbcd.m_nTrackHeight     = barCodeData.m_4s.m_nTrackHeight;
            lbcd.m_szFontName       = barCodeData.m_4s.m_szFontName;

            // Rebinding turns Apply off, and OnApplyPressed then stores the defaults at once.
            // ApplyChanges writes the descender from the ascender control, so a default descender
            // that differs from the ascender is replaced.
            BindValuesToControls();

            OnApplyPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Each of these handlers marks the panel as having unapplied changes by turning Apply on.
        /// </summary>
        private void txtBarWidth_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtBarPitch_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtAscDesc_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void txtTrackHeight_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leFCC_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }

        private void leEncodingTable_EditValueChanged(object sender, EventArgs e)
        {
            Globals.ShowApply(btnApply, true, this);
        }
    }
}
