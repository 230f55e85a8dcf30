/*
 * Copies bytes between an FTP data stream and a local file in 4096-byte chunks. The static silent
 * methods take credentials and the log from an FTP_Info and never show an error window. The
 * instance methods use the constructor's credentials and show the error window. They also poll a
 * BackgroundWorker for cancellation and report whole-number percentages through it. Every method
 * closes the response, file stream and FTP stream in finally, each inside its own try, so one
 * failing Close does not skip the others.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.IO;

namespace EVROVIO
{
	internal class FTPWorker
	{
		CyveNex.Log objLog;

		const int BufferLength = 4096;
		private string User = "";
		private string Password = "";

		public FTPWorker(string user, string password, CyveNex.Log log)
		{
			if(log == null)
				throw new Exception("EVROVIO.FTPWorker: log object is null");

			objLog = log;
			User = user;
			Password = password;
		}



		/// <summary>
		/// Saves RETR data to tmpDir plus the last URL path segment, overwriting any file with that
		/// name, and returns the path through filePath (empty on failure). A URL path ending in a
		/// slash gives an empty name and returns Error before any file is created.
		/// </summary>
		public static FTP.FTPResult DownloadFile_Silent(FTP.FTP_Info ftpInfo, out string filePath)
		{
			Stream ftpStream = null;
			FileStream fileStream = null;
			FtpWebResponse response = null;
			FtpWebRequest request = null;

			try
			{
				//create a WebRequest
				request = (FtpWebRequest)WebRequest.Create(ftpInfo.fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//set authentification (username and password)
				request.Credentials = new NetworkCredential(ftpInfo.User, ftpInfo.Password);

				//method of WebRequest object
				request.Method = WebRequestMethods.Ftp.DownloadFile;

				//get server response
				response = (FtpWebResponse)request.GetResponse();

				//get data stream
				ftpStream = response.GetResponseStream();

				//get output file path
				string fileName = Path.GetFileName(request.RequestUri.AbsolutePath);
				if(fileName.Length == 0)
				{
					ftpInfo.objLog.ExceptionLog("FTP", @"FTPWorker.cs", "DownloadFile_Silent", "URL error: " + ftpInfo.fileUrl, false);
					filePath = "";
					return FTP.FTPResult.Error;
				}
				filePath = ftpInfo.tmpDir + "\\" + fileName;
				
				fileStream = File.Create(filePath);

				//move bytes from NetworkStream to FileStream
				byte[] buffer = new byte[BufferLength];
				while(true)
				{
					// Zero marks the end of data. Partial reads are written with their actual
					// length.
					int read = ftpStream.Read(buffer, 0, buffer.Length);
					if(read == 0) break;
					fileStream.Write(buffer, 0, read);
				}

				ftpStream.Close();

				return FTP.FTPResult.Success;
			}
			catch(Exception ex)
			{
				try
				{
					// Second GetResponse only to fetch the server's status text for the log; its
					// own exception is ignored.
					if(request != null) response = (FtpWebResponse)request.GetResponse();
				}
				catch {}
			
				if(response != null) ftpInfo.objLog.ExceptionLog("FTP", @"FTPWorker.cs", "DownloadFile_Silent", ex.Message + Environment.NewLine + "Server: " + response.StatusDescription, false);
				else ftpInfo.objLog.ExceptionLog("FTP", @"FTPWorker.cs", "DownloadFile_Silent", ex.Message, false);


				filePath = "";
				return FTP.FTPResult.Error;
			}
			finally
			{
				//close stuff
				try
				{
					if(response != null) {response.Close(); response = null;}
				}
				catch {}


				try
				{
					// Each Close has its own try so a failure here cannot skip closing the FTP
					// stream.
					if(fileStream != null) {fileStream.Close(); fileStream = null;}
				}
				catch {}


				try
				{
					if(ftpStream != null) {ftpStream.Close(); ftpStream = null;}
				}
				catch {}
			}
		}

		/// <summary>
		/// The dialog passes UseCmdSIZE as bReportProgress, so a fileSize of -1 is never divided
		/// by. The parameter e is not used.
		/// </summary>
		public FTP.FTPResult DownloadFile(string fileUrl, string tmpDir, long fileSize, out string filePath, bool bReportProgress, BackgroundWorker bWorker, DoWorkEventArgs e)
		{
			Stream ftpStream = null;
			FileStream fileStream = null;
			FtpWebResponse response = null;
			FtpWebRequest request = null;

			try
			{
				//create a WebRequest
				request = (FtpWebRequest)WebRequest.Create(fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//set authentification (username and password)
				request.Credentials = new NetworkCredential(User, Password);

				//method of WebRequest object
				request.Method = WebRequestMethods.Ftp.DownloadFile; //RETR

				//get server response
				response = (FtpWebResponse)request.GetResponse();

				//get data stream
				ftpStream = response.GetResponseStream();

				//get output file path
				string fileName = Path.GetFileName(request.RequestUri.AbsolutePath);
				
				if(fileName.Length == 0)
				{
					objLog.ExceptionLog("FTP", @"FTPWorker.cs", "DownloadFile", "URL error: " + fileUrl, true);
					filePath = "";
					return FTP.FTPResult.Error;
				}
				
				filePath = tmpDir + "\\" + fileName;
				
				fileStream = File.Create(filePath);

				//move bytes from NetworkStream to FileStream
				byte[] buffer = new byte[BufferLength];
				int read;
				long totalRead = 0;

				int percent;
				int percentUpdated = 0;
				while(true)
				{
					//check CancelAsync
					if(bWorker.CancellationPending)
					{
						return FTP.FTPResult.Cancel;
					}
					
					read = ftpStream.Read(buffer, 0, buffer.Length);
					if(read == 0) break;
					fileStream.Write(buffer, 0, read);
					
					//progres indicator
					if(bReportProgress)
					{
						totalRead += read;
						// 100L makes the product a long, so large files do not overflow before the
						// division. For example, 4096 of 10000 bytes gives 40 and 8192 gives 81.
						percent = (int) ((100L * totalRead) / fileSize);
						// Reports only when the value changes, at most about 100 times. It caps at
						// 100 if more bytes arrive than SIZE reported.
						if (percent != percentUpdated)
						{
							if(percent > 100)
								percent = 100;
							percentUpdated = percent;
							bWorker.ReportProgress(percentUpdated);
						}
					}
				}
				
				ftpStream.Close();

				return FTP.FTPResult.Success;
			}
			catch(Exception ex)
			{
				try
				{
					if(request != null) response = (FtpWebResponse)request.GetResponse();
				}
				catch {}
			
				if(response != null) objLog.ExceptionLog("FTP", @"FTPWorker.cs", "DownloadFile", ex.Message + Environment.NewLine + "Server: " + response.StatusDescription, true);
				else objLog.ExceptionLog("FTP", @"FTPWorker.cs", "DownloadFile", ex.Message, true);


				filePath = "";
				return FTP.FTPResult.Error;
			}
			finally
			{
				//close stuff
				try
				{
					if(response != null) {response.Close(); response = null;}
				}
				catch {}


				try
				{
					if(fileStream != null) {fileStream.Close(); fileStream = null;}
				}
				catch {}


				try
				{
					if(ftpStream != null) {ftpStream.Close(); ftpStream = null;}
				}
				catch {}
			}
		}



		/// <summary>
		/// Sends ftpInfo.filePath with STOR.
		/// </summary>
		public static FTP.FTPResult UploadFile_Silent(FTP.FTP_Info ftpInfo)
		{
			Stream ftpStream = null;
			FileStream fileStream = null;
			FtpWebResponse response = null;
			FtpWebRequest request = null;

			try
			{
				//create a WebRequest
				request = (FtpWebRequest)WebRequest.Create(ftpInfo.fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//set authentification (username and password)
				request.Credentials = new NetworkCredential(ftpInfo.User, ftpInfo.Password);

				//method of WebRequest object
				request.Method = WebRequestMethods.Ftp.UploadFile; //STOR
				// Null Proxy sends the request straight to the server instead of through a
				// configured proxy.
				request.Proxy = null;

				//get request stream
				ftpStream = request.GetRequestStream();

				//get file path
				fileStream = File.Open(ftpInfo.filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

				//move bytes from FileStream to NetworkStream
				byte[] buffer = new byte[BufferLength];
				while(true)
				{
					int read = fileStream.Read(buffer, 0, buffer.Length);
					if(read == 0) break;
					ftpStream.Write(buffer, 0, read);
				}

				// Closing the request stream ends the upload data. No GetResponse is made on
				// success, so response stays null there.
				ftpStream.Close();

				return FTP.FTPResult.Success;
			}
			catch(Exception ex)
			{
				try
				{
					if(request != null) response = (FtpWebResponse)request.GetResponse();
				}
				catch {}
			
				if(response != null) ftpInfo.objLog.ExceptionLog("FTP", @"FTPWorker.cs", "UploadFile_Silent", ex.Message + Environment.NewLine + "Server: " + response.StatusDescription, false);
				else ftpInfo.objLog.ExceptionLog("FTP", @"FTPWorker.cs", "UploadFile_Silent", ex.Message, false);
				

				return FTP.FTPResult.Error;
			}
			finally
			{
				try
				{
					if(response != null) {response.Close(); response = null;}
				}
				catch {}


				try
				{
					if(fileStream != null) {fileStream.Close(); fileStream = null;}
				}
				catch {}


				try
				{
					if(ftpStream != null) {ftpStream.Close(); ftpStream = null;}
				}
				catch {}
			}
		}

		/// <summary>
		/// Dialog-driven upload that always reports progress.
		/// </summary>
		public FTP.FTPResult UploadFile(string fileUrl, string filePath, long fileSize, BackgroundWorker bWorker, DoWorkEventArgs e)
		{
			Stream ftpStream = null;
			FileStream fileStream = null;
			FtpWebResponse response = null;
			FtpWebRequest request = null;

			try
			{
				//create a WebRequest
				request = (FtpWebRequest)WebRequest.Create(fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//set authentification (username and password)
				request.Credentials = new NetworkCredential(User, Password);

				//method of WebRequest object
				request.Method = WebRequestMethods.Ftp.UploadFile; //STOR
				request.Proxy = null;
				
				//get request stream
				ftpStream = request.GetRequestStream();

				//get file path
				fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

				//move bytes from FileStream to NetworkStream
				byte[] buffer = new byte[BufferLength];
				int read;
				long totalRead = 0;

				int percent;
				int percentUpdated = 0;
				while(true)
				{
					//check CancelAsync
					if(bWorker.CancellationPending)
					{
						return FTP.FTPResult.Cancel;
					}
					
					read = fileStream.Read(buffer, 0, buffer.Length);
					if(read == 0) break;
					ftpStream.Write(buffer, 0, read);

					//progres indicator
					totalRead += read;
					// Math.Max avoids division by zero. If fileSize is 0 and bytes are still read,
					// every chunk computes a value over 100 that is clamped to 100.
					percent = (int) ((100L * totalRead) / Math.Max(fileSize, 1));
					if (percent != percentUpdated)
					{
						if(percent > 100)
							percent = 100;
						percentUpdated = percent;
						bWorker.ReportProgress(percentUpdated);
					}
				}

				ftpStream.Close();

				return FTP.FTPResult.Success;
			}
			catch(Exception ex)
			{
				try
				{
					if(request != null) response = (FtpWebResponse)request.GetResponse();
				}
				catch {}
			
				if(response != null) objLog.ExceptionLog("FTP", @"FTPWorker.cs", "UploadFile", ex.Message + Environment.NewLine + "Server: " + response.StatusDescription, true);
				else objLog.ExceptionLog("FTP", @"FTPWorker.cs", "UploadFile", ex.Message, true);
				

				return FTP.FTPResult.Error;
			}
			finally
			{
				try
				{
					if(response != null) {response.Close(); response = null;}
				}
				catch {}


				try
				{
					if(fileStream != null) {fileStream.Close(); fileStream = null;}
				}
				catch {}


				try
				{
					if(ftpStream != null) {ftpStream.Close(); ftpStream = null;}
				}
				catch {}
			}
		}
	}
}
