/*
 * Edits the four-state bar code parameters in Globals.bcd.m_4s, showing widths and heights as
 * fractions of the integer bar code size. LoadData keeps the info and, for bid_4SJapan only, loads
 * the global parameters into lbcd and fills the spin edits. Any edit shows the apply button. Apply
 * and Default both go through OnApplyPressed, which converts the edits back to integers in
 * ApplyChanges, writes lbcd to the global, hides the button and raises ApplyPressed.
 */
using BarCodeEngine.Designer.Events;
using BarCodeEngine.Wrapper;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BarCodeEngine.Designer.Controls
{
	public partial class ucJ4S : ucBase
	{
		private BARCODEINFO bi;

		private BARCODEDATA_4S lbcd;

		public event ApplyPressedEventHandler ApplyPressed;

		public ucJ4S()
		{
			this.InitializeComponent();
		}

		public void LoadData(BARCODEINFO bi)
		{
			this.bi = bi;
			// Only bid_4SJapan binds; for other IDs lbcd keeps its previous value.
			if (bi.m_nBarCodeID == eBarCodeIDs.bid_4SJapan)
			{
				this.lbcd = Globals.bcd.m_4s;
				this.BindValuesToControls();
			}
		}

		private void BindValuesToControls()
		{
            this.txtBarCodeSize.Value = this.lbcd.m_nBarCodeSize;
			// Each control shows a value divided by the size: for example, bar width 60 at size
			// 100 shows 0.6. A zero m_nBarCodeSize makes these decimal divisions throw
			// DivideByZeroException.
			this.txtBarWidth.Value = Convert.ToDecimal((decimal)this.lbcd.m_nBarWidth / ((decimal)this.lbcd.m_nBarCodeSize * 1.0m));
			this.txtSpaceWidth.Value = Convert.ToDecimal((decimal)this.lbcd.m_nSpaceWidth / ((decimal)this.lbcd.m_nBarCodeSize * 1.0m));
			this.txtTimingBarHeight.Value = Convert.ToDecimal((decimal)this.lbcd.m_nTrackHeight / ((decimal)this.lbcd.m_nBarCodeSize * 1.0m));
			// The long bar spans descender, ascender and timing track together.
			int longBarHeight = this.lbcd.m_nDescenderHeight + this.lbcd.m_nAscenderHeight + this.lbcd.m_nTrackHeight;
			this.txtLongBarHeight.Value = Convert.ToDecimal((decimal)longBarHeight / ((decimal)this.lbcd.m_nBarCodeSize * 1.0m));
			// Setting the values above raises EditValueChanged, which shows the apply button, so
			// it is hidden again last.
			Globals.ShowApply(this.btnApply, false, this);
		}

		private void btnDefault_Click(object sender, EventArgs e)
		{
            BARCODEDATA barCodeData = new BARCODEDATA(eBarCodeTypes.bct_Unknown);
			// If fetching the defaults fails, lbcd and the controls stay unchanged.
			if (!Globals.bce.GetDefaultParameters(ref barCodeData, this.bi.m_nBarCodeID))
			{
				MessageBox.Show(Properties.Resources.ErrorGettingBarCodeData, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				this.lbcd.m_nAscenderHeight = barCodeData.m_4s.m_nAscenderHeight;
				this.lbcd.m_nBarCodeSize = barCodeData.m_4s.m_nBarCodeSize;
				this.lbcd.m_nBarPitch = barCodeData.m_4s.m_nBarPitch;
				this.lbcd.m_nBarWidth = barCodeData.m_4s.m_nBarWidth;
				this.lbcd.m_nDescenderHeight = barCodeData.m_4s.m_nDescenderHeight;
				this.lbcd.m_nDisplayingStyle = barCodeData.m_4s.m_nDisplayingStyle;
				this.lbcd.m_nEncodingTable = barCodeData.m_4s.m_nEncodingTable;
				this.lbcd.m_nFCC = barCodeData.m_4s.m_nFCC;
				this.lbcd.m_nFontSize = barCodeData.m_4s.m_nFontSize;
				this.lbcd.m_nJustifyStyle = barCodeData.m_4s.m_nJustifyStyle;
				this.lbcd.m_nSpaceWidth = barCodeData.m_4s.m_nSpaceWidth;
				this.lbcd.m_nTrackHeight = barCodeData.m_4s.m_nTrackHeight;
				this.lbcd.m_szFontName = barCodeData.m_4s.m_szFontName;
				this.BindValuesToControls();
				// Defaults are applied at once, so ApplyChanges recomputes the size-based fields
				// from the controls just bound.
				this.OnApplyPressed(EventArgs.Empty);
			}
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			this.OnApplyPressed(EventArgs.Empty);
		}

		public override void ApplyChanges()
		{
			this.lbcd.m_mbcp = Globals.bcd.m_4s.m_mbcp; // the shared settings as they are now, not as loaded
			this.lbcd.m_nBarCodeSize = Convert.ToInt32(this.txtBarCodeSize.Value);
			// Inverse of the binding: 0.6 × 100 gives 60. Convert.ToInt32 rounds a midpoint to the
			// even integer.
			this.lbcd.m_nBarWidth = Convert.ToInt32(this.txtBarWidth.Value * this.txtBarCodeSize.Value);
			this.lbcd.m_nSpaceWidth = Convert.ToInt32(this.txtSpaceWidth.Value * this.txtBarCodeSize.Value);
			this.lbcd.m_nTrackHeight = Convert.ToInt32(this.txtTimingBarHeight.Value * this.txtBarCodeSize.Value);
			int longBarHeight = Convert.ToInt32(this.txtLongBarHeight.Value * this.txtBarCodeSize.Value);
			// The part of the long bar outside the track is split evenly above and below: long
			// 340, track 120 gives 110 each. Integer division drops an odd remainder.
			this.lbcd.m_nDescenderHeight = (longBarHeight - this.lbcd.m_nTrackHeight) / 2;
			this.lbcd.m_nAscenderHeight = this.lbcd.m_nDescenderHeight;
			Globals.bcd.m_4s = this.lbcd;
		}

		protected virtual void OnApplyPressed(EventArgs e)
		{
			this.ApplyChanges();
			Globals.ShowApply(this.btnApply, false, this);
			// ApplyChanges has already run, so listeners see the updated global data.
			if (this.ApplyPressed != null)
			{
				this.ApplyPressed(this, e);
			}
		}

		private void txtBarCodeSize_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}

		private void txtTimingBarHeight_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}

		private void txtLongBarHeight_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}

		private void txtBarWidth_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}

		private void txtSpaceWidth_EditValueChanged(object sender, EventArgs e)
		{
			Globals.ShowApply(this.btnApply, true, this);
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container before the base disposal.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
