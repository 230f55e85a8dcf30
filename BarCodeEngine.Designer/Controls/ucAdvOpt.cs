/*
 * Edits the general barcode parameters in Globals.bcd.mbcp: the halfdotting flag and the bit flags
 * of m_nOptions, with one list item per flag. On Load the list is filled from advOptions, and an
 * item is checked when its bit is set. UpdateOptions runs from both LoadData and Load, so the
 * check marks are set once the list exists. Checking an item or toggling halfdotting shows Apply.
 * Apply or Default runs ApplyChanges, which sets or clears each listed bit in the shared
 * parameters, and then ApplyPressed is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using DevExpress.LookAndFeel;

namespace BarCodeEngine.Designer.Controls {
  public partial class ucAdvOpt : ucBase {
    #region Private members
    BC_PARAMETERS lbcd;
    BARCODEINFO bi;

    public event BarCodeEngine.Designer.Events.ApplyPressedEventHandler ApplyPressed;

    /// <summary>
    /// Maps each display name to its flag mask; the mask is tested against m_nOptions and written
    /// into it.
    /// </summary>
    static Dictionary<string, int> advOptions = new Dictionary<string, int> {
      {"BC_FixedHeight", BarCodeEngineWrapper.BC_FixedHeight},
      {"BC_FixedBarsSpaces", BarCodeEngineWrapper.BC_FixedBarsSpaces},
      {"BC_SpecialOptionIsDefault", BarCodeEngineWrapper.BC_SpecialOptionIsDefault},
      {"BC_UseOnlyDefaults", BarCodeEngineWrapper.BC_UseOnlyDefaults},
      {"BC_FixedHRTMask", BarCodeEngineWrapper.BC_FixedHRTMask},
      {"BC_FixedHRTPosition", BarCodeEngineWrapper.BC_FixedHRTPosition},
      {"BC_IgnoreAddCheckSum", BarCodeEngineWrapper.BC_IgnoreAddCheckSum},
      {"BC_IgnoreStartStopCodabar", BarCodeEngineWrapper.BC_IgnoreStartStopCodabar},
      {"BC_SpecialBuild", 0x80000},

      {"BCO_AddStartAndStopToHRT", BarCodeEngineWrapper.BCO_AddStartAndStopToHRT},
      {"BCO_FormatHRT", BarCodeEngineWrapper.BCO_FormatHRT},
      {"BCO_UPCACHKInTheMiddle", BarCodeEngineWrapper.BCO_UPCACHKInTheMiddle},
      {"BCO_UPCEHRTUseHalfFont", BarCodeEngineWrapper.BCO_UPCEHRTUseHalfFont},
      {"BCO_ScanPlesseyFromLeftToRight", BarCodeEngineWrapper.BCO_ScanPlesseyFromLeftToRight},
      {"BCO_ITF14PrintOpenRectangle", BarCodeEngineWrapper.BCO_ITF14PrintOpenRectangle},
      {"BCO_DoNotUseFreeType", BarCodeEngineWrapper.BCO_DoNotUseFreeType},
      {"BCO_CheckSumInText", BarCodeEngineWrapper.BCO_CheckSumInText},
      {"BCO_UCC128Add2Checksum", BarCodeEngineWrapper.BCO_UCC128Add2Checksum},
      {"BCO_DM_SET_FNC1", BarCodeEngineWrapper.BCO_DM_SET_FNC1 },
      { "BCO_GET_BARS_SPACES_SCHEME", BarCodeEngineWrapper.BCO_GET_BARS_SPACES_SCHEME }
    };
    #endregion

    public ucAdvOpt() {
      InitializeComponent();
    }

    #region User control specific events

    void ucAdvOpt_Load(object sender, EventArgs e) {
      LoadAdvancedOptions();
      UpdateOptions();
    }

    #endregion

    #region Public functions
    public void LoadData(BARCODEINFO bi) {
      this.bi = bi;
      lbcd = Globals.bcd.mbcp;
      BindValuesToControls();
    }


    void BindValuesToControls() {
      // Any non-zero stored value counts as on.
      chkHalfdotting.Checked = lbcd.m_bHalfdotting > 0;

      UpdateOptions();

      Globals.ShowApply(btnApply, false, this);
    }


    public void UpdateOptions() {
      foreach (object o in chlOptions.Items) {
        var item = o as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
        // An item is checked when its mask shares any set bit with the options. With m_nOptions
        // 0x80005, the 0x80000 item is checked because the AND gives 0x80000.
        CheckState state = ((lbcd.m_nOptions & Convert.ToInt32(item.Value)) > 0) ?
                            CheckState.Checked : CheckState.Unchecked;
        item.CheckState = state;
      }
      // Hidden after the loop, because setting CheckState can raise ItemCheck, which shows Apply.
      Globals.ShowApply(btnApply, false, this);
    }


    /// <summary>
    /// Runs on Load, so the list is empty until then; Load checks the items afterwards.
    /// </summary>
    void LoadAdvancedOptions() {
      foreach(var option in advOptions) {
        // Each item carries the flag mask as its value and the dictionary key as its text, and
        // starts unchecked.
        var item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(option.Value, option.Key, CheckState.Unchecked);
        chlOptions.Items.Add(item);
      }     
    }
    #endregion

    #region User Control Events
    void btnApply_Click(object sender, EventArgs e) {
      OnApplyPressed(EventArgs.Empty);
    }
    #endregion


    #region Public overrides
    public override void ApplyChanges() {
      // Starts from the current shared parameters rather than lbcd, so fields this control does
      // not edit keep their present values.
      BC_PARAMETERS bcp = Globals.bcd.mbcp;
      bcp.m_bHalfdotting = chkHalfdotting.Checked ? 1 : 0;

      // Each listed mask is set or cleared, and bits no item covers are left alone. With options
      // 1010b, an unchecked 0010b item and a checked 0001b item give 1001b. Before Load fills the
      // list, only halfdotting is written.
      foreach (object o in chlOptions.Items) {
        var item = o as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
        if (item.CheckState == CheckState.Checked) {
          bcp.m_nOptions |= Convert.ToInt32(item.Value);
        } else {
          bcp.m_nOptions &= ~Convert.ToInt32(item.Value);
        }
      }
      Globals.bcd.mbcp = bcp;
    }
    #endregion

    #region Protected overloads

    /// <summary>
    /// Commits first, so ApplyPressed handlers read the updated Globals.bcd.mbcp.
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
      // Fetches the defaults for this barcode's ID; on failure an error is shown and nothing
      // changes.
      bool ok = Globals.bce.GetDefaultParameters(ref defData, bi.m_nBarCodeID);
      if (!ok) {
        MessageBox.Show(BarCodeEngine.Designer.Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Only halfdotting and options are reset; rebinding shows them, and applying commits them at
      // once.
      lbcd.m_bHalfdotting = defData.mbcp.m_bHalfdotting;
      lbcd.m_nOptions = defData.mbcp.m_nOptions;

      BindValuesToControls();
      OnApplyPressed(EventArgs.Empty);
    }

    /// <summary>
    /// Selection changes do not mark pending edits; only check changes and the halfdotting box do.
    /// </summary>
    private void chlOptions_SelectedIndexChanged(object sender, EventArgs e) {
    }

    private void chkHalfdotting_EditValueChanged(object sender, EventArgs e) {
      Globals.ShowApply(btnApply, true, this);
    }

    private void chlOptions_SelectedValueChanged(object sender, EventArgs e) {
    }

    private void chlOptions_VisibleChanged(object sender, EventArgs e) {
    }

    private void chlOptions_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) {
      Globals.ShowApply(btnApply, true, this);
    }

  }

}
