/*
 * Edits the Aztec part of the shared barcode data in Globals.bcd: module size, the
 * m_nECPlusCharacters count and the error-correction value. LoadData copies the Aztec record into
 * lbcd and fills the spin editors. Any edit shows the Apply button again. Apply or Default runs
 * ApplyChanges, which writes the editors back into Globals.bcd.m_az, and then ApplyPressed is
 * raised. Module size is shown in millimetres but stored in pixels, converted both ways with the
 * printer resolution.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BarCodeEngine.Designer.Utils;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

namespace BarCodeEngine.Designer.Controls {
  public partial class ucAZ : ucBase {
    #region Private members
    BARCODEINFO bi;
    /// <summary>
    /// Working copy of the Aztec record, assigned only when LoadData sees an Aztec barcode.
    /// </summary>
    BARCODEDATA_AZ lbcd;

    public event BarCodeEngine.Designer.Events.ApplyPressedEventHandler ApplyPressed;
    #endregion

    public ucAZ() {
      InitializeComponent();
    }

    #region Public functions
    public void LoadData(BARCODEINFO bi) {
      this.bi = bi;
      // For any other barcode type, lbcd and the editors are left as they were.
      if(bi.m_nBarCodeType == BarCodeEngine.Wrapper.eBarCodeTypes.bct_Aztec) {
        lbcd = Globals.bcd.m_az;

        //manage module size textbox according to FPR and precision
        txtModuleSize.Properties.DisplayFormat.FormatString = "{0:0.000} " + GlobalConsts.GetUnit(eMeasureTypes.mt_MM);
        // The minimum and the step both follow the printer resolution, replacing the fixed values
        // set in InitializeComponent.
        var minIncre = GlobalConsts.GetMinIncrement(lbcd.m_mbcp.m_nPrinterResolution, eMeasureTypes.mt_MM);
        txtModuleSize.Properties.MinValue = minIncre;
        txtModuleSize.Properties.Increment = minIncre;

        BindValuesToControls();
      }

    }

    void BindValuesToControls() {
      // The stored size is in pixels; Get_mm converts it with the same resolution used for the
      // editor's limits.
      txtModuleSize.Value = AppUtils.Get_mm(lbcd.m_nModuleSize, lbcd.m_mbcp.m_nPrinterResolution);
      txtCheckCodewords.Value = lbcd.m_nECPlusCharacters;
      txtECC.Value = lbcd.m_nErrorCorrection;
     
      // Hidden last, because the value assignments above can raise the change handlers that show
      // Apply.
      Globals.ShowApply(btnApply, false, this);
    }
    #endregion

    #region User Control Events
    void btnApply_Click(object sender, EventArgs e) {
      OnApplyPressed(EventArgs.Empty);
    }
    #endregion

    #region Public overrides

    public override void ApplyChanges() {
      lbcd.m_mbcp = Globals.bcd.m_az.m_mbcp; // the shared settings as they are now, not as loaded
      // Pixels are computed with the current shared resolution, so the same millimetres can give a
      // different pixel count if the resolution changed after loading.
      lbcd.m_nModuleSize = AppUtils.Get_pix_from_mm(txtModuleSize.Value, lbcd.m_mbcp.m_nPrinterResolution);
      lbcd.m_nECPlusCharacters = Convert.ToInt32(txtCheckCodewords.Value);
      lbcd.m_nErrorCorrection = Convert.ToInt32(txtECC.Value);

      Globals.bcd.m_az = lbcd;
    }

    #endregion

    #region Protected overloads

    /// <summary>
    /// Commits the editors before notifying, so ApplyPressed handlers see the updated
    /// Globals.bcd.m_az.
    /// </summary>
    protected virtual void OnApplyPressed(EventArgs e) {
      // Call to EditorLogic
      this.ApplyChanges();

      Globals.ShowApply(btnApply, false, this);
      // Event notofication
      if (ApplyPressed != null) {
        ApplyPressed(this, e);
      }
    }

    #endregion

    private void btnDefault_Click(object sender, EventArgs e) {
      BARCODEDATA defData = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
      bool ok = Globals.bce.GetDefaultParameters(ref defData, bi.m_nBarCodeID);
      if (!ok) {
        MessageBox.Show(BarCodeEngine.Designer.Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Only the three Aztec fields are reset; the printer settings in m_mbcp are taken from
      // Globals when the changes are applied.
      lbcd.m_nModuleSize = defData.m_az.m_nModuleSize;
      lbcd.m_nECPlusCharacters = defData.m_az.m_nECPlusCharacters;
      lbcd.m_nErrorCorrection = defData.m_az.m_nErrorCorrection;

      BindValuesToControls();
      // Defaults are committed at once, without waiting for the Apply button.
      OnApplyPressed(EventArgs.Empty);
    }

    private void txtModuleSize_EditValueChanged(object sender, EventArgs e) {
      Globals.ShowApply(btnApply, true, this);
    }

    private void txtECC_EditValueChanged(object sender, EventArgs e) {
      Globals.ShowApply(btnApply, true, this);
    }

    private void txtCheckCodewords_EditValueChanged(object sender, EventArgs e) {
      Globals.ShowApply(btnApply, true, this);
    }

  }
}
