/*
 * Modal dialog that runs one FTPWorker transfer on a BackgroundWorker and shows its progress. The
 * constructor picks a percentage bar or, when SIZE was skipped, a marquee. Load wires the worker
 * events and starts it. DoWork stores the FTPResult, completion closes the dialog, and the caller
 * then reads TransResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EVROVIO
{
	internal class frmFtpProgress : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblOperation;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.BackgroundWorker ftpWorker;
		private FTP.FTP_Info ftpInfo;
		FTPWorker ftp;

		/// <summary>
		/// Holds Error until DoWork assigns the worker's result.
		/// </summary>
		FTP.FTPResult result = FTP.FTPResult.Error;


		public frmFtpProgress(FTP.FTP_Info info)
		{
			InitializeComponent();
			
			if (info.UseCmdSIZE)
			{
				progressBar.Minimum = 0;
				progressBar.Maximum = 100;
				progressBar.Value = 0;
				lblProgress.Text = "0%";
			}
			else
			{
				lblProgress.Visible = false;
				progressBar.Style = ProgressBarStyle.Marquee;
			}

			ftpInfo = info;
			// Instance methods of this worker use these credentials and show error windows.
			ftp = new FTPWorker(ftpInfo.User, ftpInfo.Password, ftpInfo.objLog);
			
			if(ftpInfo.bDownload) 
			{
				this.Text = "Pobieranie pliku...";
				lblOperation.Text = "Pobieranie pliku: " + info.displayName;
			}
			else 
			{
				this.Text = "Wysyłanie pliku...";
				lblOperation.Text = "Wysyłanie pliku: " + info.displayName;
			}
		}

		private void frmFtpProgress_Load(object sender, System.EventArgs e)
		{
			ftpWorker.DoWork += new DoWorkEventHandler(ftpWorker_DoWork);
			ftpWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ftpWorker_RunWorkerCompleted);
			// Progress events are wired only when percentages exist; the marquee needs none.
			if(ftpInfo.UseCmdSIZE) 
			{
				ftpWorker.ProgressChanged += new ProgressChangedEventHandler(ftpWorker_ProgressChanged);
				ftpWorker.WorkerReportsProgress = true;
			}
			ftpWorker.WorkerSupportsCancellation = true;
			ftpWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Closes with OK regardless of outcome, so callers must read TransResult, not
		/// DialogResult.
		/// </summary>
		private void ftpWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Runs on the UI thread; Update repaints the bar and label at once.
		/// </summary>
		private void ftpWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBar.Value = e.ProgressPercentage;
			lblProgress.Text = progressBar.Value.ToString() + "%";
			progressBar.Update();
			lblProgress.Update();
		}
		
		/// <summary>
		/// Runs on a pool thread after a 500 ms pause. For downloads, the worker writes the saved
		/// path into the shared ftpInfo.filePath.
		/// </summary>
		private void ftpWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Threading.Thread.Sleep(500);
			if(ftpInfo.bDownload) result = ftp.DownloadFile(ftpInfo.fileUrl, ftpInfo.tmpDir, ftpInfo.fileSize, out ftpInfo.filePath, ftpInfo.UseCmdSIZE, ftpWorker, e);
			else result = ftp.UploadFile(ftpInfo.fileUrl, ftpInfo.filePath, ftpInfo.fileSize, ftpWorker, e);
		}


		/// <summary>
		/// Only requests cancellation. The dialog stays open until the transfer loop returns Cancel
		/// and RunWorkerCompleted fires.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ftpWorker.CancelAsync();
		}

		public FTP.FTPResult TransResult
		{
			get{return result;}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblOperation = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ftpWorker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// lblOperation
			this.lblOperation.AutoSize = true;
			this.lblOperation.Location = new System.Drawing.Point(23, 16);
			this.lblOperation.Name = "lblOperation";
			this.lblOperation.Size = new System.Drawing.Size(85, 13);
			this.lblOperation.TabIndex = 0;
			this.lblOperation.Text = "Przygotowanie...";
			// progressBar
			this.progressBar.Location = new System.Drawing.Point(26, 34);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(380, 23);
			this.progressBar.TabIndex = 2;
			// lblProgress
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(412, 39);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(33, 13);
			this.lblProgress.TabIndex = 3;
			this.lblProgress.Text = "100%";
			// btnCancel
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(197, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Anuluj";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// frmFtpProgress
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(469, 102);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblOperation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFtpProgress";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmFtpProgress";
			this.Load += new System.EventHandler(this.frmFtpProgress_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}	
}
