/*
 * Edits the module width and height of a DA barcode and writes them back to the shared
 * Globals.bcd.m_da. LoadData must run first: it keeps the barcode info, takes the shared DA data
 * into lbcd, sets the unit format and minimum step, then binds the values. Edits show the Apply
 * button. Apply or Default calls ApplyChanges, hides the button and raises ApplyPressed.
 */
using System;
using System.Windows.Forms;
using BarCodeEngine.Wrapper;
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Designer.Properties;

namespace BarCodeEngine.Designer.Controls
{
	/// <summary>
	/// Summary description for ucDA.
	/// </summary>
	public partial class ucDA : BarCodeEngine.Designer.Controls.ucBase
	{
		private BARCODEINFO bi;

		private BARCODEDATA_DA lbcd;

		public event ApplyPressedEventHandler ApplyPressed;

		public ucDA()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void LoadData(BarCodeEngine.Wrapper.BARCODEINFO bi)
		{
			this.bi			= bi;

			// For any other type lbcd stays unset, so ApplyChanges and the handlers that read lbcd
			// need a DA load first.
			if(bi.m_nBarCodeType == eBarCodeTypes.bct_DA)
			{
				this.lbcd = Globals.bcd.m_da;

				// Format string
				this.txtModuleWidth.Properties.DisplayFormat.FormatString   = "{0:0.000} " + GlobalConsts.GetUnit(this.lbcd.m_mbcp.m_nMeasureType);
				this.txtModuleHeight.Properties.DisplayFormat.FormatString   = "{0:0.000} " + GlobalConsts.GetUnit(this.lbcd.m_mbcp.m_nMeasureType);

				// Min increment
				decimal decMinVal       = GlobalConsts.GetMinIncrement(this.lbcd.m_mbcp.m_nPrinterResolution, this.lbcd.m_mbcp.m_nMeasureType);
				this.txtModuleWidth.Properties.MinValue     = decMinVal;
				this.txtModuleWidth.Properties.Increment    = decMinVal;
				this.txtModuleHeight.Properties.MinValue    = decMinVal;
				this.txtModuleHeight.Properties.Increment   = decMinVal;

				this.BindValuesToControls();
			}
		}

		private void BindValuesToControls()
		{
			this.txtModuleWidth.Value		= Convert.ToDecimal(lbcd.m_dModuleSizeX);
			this.txtModuleHeight.Value		= Convert.ToDecimal(lbcd.m_dModuleSizeY);
			// Setting Checked fires chkSame1_CheckedChanged, which locks the height when the
			// loaded sizes match.
			this.chkSame1.Checked			= (this.txtModuleWidth.Value == this.txtModuleHeight.Value);

			// This must come last, because assigning the spinner values fires their
			// EditValueChanged handlers, which show Apply again.
			Globals.ShowApply(this.btnApply, false, this);
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// Proccess Event
			this.OnApplyPressed(System.EventArgs.Empty);
		}

		public override void ApplyChanges()
		{
			lbcd.m_mbcp = Globals.bcd.m_da.m_mbcp; // the shared settings as they are now, not as loaded
			lbcd.m_dModuleSizeX		= Convert.ToDouble(this.txtModuleWidth.Value);
			lbcd.m_dModuleSizeY		= Convert.ToDouble(this.txtModuleHeight.Value);

			Globals.bcd.m_da = lbcd;
		}

		//The ApplyPressed event is raised
		protected virtual void OnApplyPressed(EventArgs e)
		{
			this.ApplyChanges();
			Globals.ShowApply(this.btnApply, false, this);

			// If there is an event, raise it
			if (ApplyPressed != null)
				ApplyPressed(this, e);
		}

		private void btnDefault_Click(object sender, EventArgs e)
		{
			BARCODEDATA bcd = new BARCODEDATA(eBarCodeTypes.bct_Unknown);

			// On failure the current sizes stay as they are and nothing is applied.
			if(!Globals.bce.GetDefaultParameters(ref bcd, this.bi.m_nBarCodeID))
			{
				MessageBox.Show(BarCodeEngine.Designer.Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Only the two module sizes are taken from the defaults, and the measurement settings
			// are kept.
			this.lbcd.m_dModuleSizeX = bcd.m_da.m_dModuleSizeX;
			this.lbcd.m_dModuleSizeY = bcd.m_da.m_dModuleSizeY;

			this.BindValuesToControls();

			// Process Event
			this.OnApplyPressed(System.EventArgs.Empty);
		}

		private void chkSame1_CheckedChanged(object sender, EventArgs e)
		{
			// Enable/disable edit
			this.txtModuleHeight.Enabled = !this.chkSame1.Checked;

			// While this is checked, the height follows the width both here and in
			// txtModuleWidth_EditValueChanged.
			if(this.chkSame1.Checked)
				this.txtModuleHeight.Value = this.txtModuleWidth.Value;
		}

		private void txtModuleWidth_EditValueChanged(object sender, EventArgs e)
		{
			// If same
			if(this.chkSame1.Checked)
				this.txtModuleHeight.Value = this.txtModuleWidth.Value;

			Globals.ShowApply(this.btnApply, true, this);
		}

		private void txtModuleHeight_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}

		private void chkSame1_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}
	}
}
