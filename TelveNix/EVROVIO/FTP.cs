/*
 * Wraps FtpWebRequest in blocking helpers. They check, create, list and rename remote directories
 * and files, read a remote file's timestamp and size, and move whole files between a local
 * temporary directory and an FTP URL. Each query builds a new passive, non-keep-alive request with
 * the stored credentials. On failure it stores the exception text in LastErrorString and logs it
 * through the Log object. Transfers fill an FTP_Info and pass it to FTPWorker's static silent
 * methods or to a modal frmFtpProgress dialog. Optional DES encryption or decryption happens in
 * tmpDir around the transfer.
 */
using System;
using System.Net;
using System.IO;


namespace EVROVIO
{
	public sealed class FTP
	{
		/// <summary>
		/// Required: the constructor rejects null, every failure path logs through it, and it is
		/// copied into each FTP_Info for the worker.
		/// </summary>
		CyveNex.Log objLog;
		private string User = "";
		private string Password = "";
		/// <summary>
		/// Cleared at the start of each query method and set only when that method fails. The
		/// transfer methods change it only through the GetFileInfoUrl or GetFileInfoLocal calls
		/// they make.
		/// </summary>
		public string LastErrorString = "";

		
		/// <summary>
		/// Throws if log is null. User and password are kept as given and sent as a
		/// NetworkCredential on every request.
		/// </summary>
		public FTP(string user, string password, CyveNex.Log log)
		{
			if(log == null)
				throw new Exception("EVROVIO.FTP: log object is null");

			objLog = log;
			User = user;
			Password = password;
		}

		
		
		/// <summary>
		/// Returns true only when NLST on url gets a response without an exception. Any failure,
		/// whether a missing directory, a login error or a network fault, yields false, so false
		/// alone does not prove the directory is absent.
		/// </summary>
		public bool DirExistUrl(string url, bool bShowErrWindow)
		{
			LastErrorString = "";
			FtpWebResponse response = null;

			try
			{
				//vytvorit WebRequest
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
				// KeepAlive false closes the control connection after each request, so every call
				// logs in afresh.
				request.KeepAlive = false;
				request.UsePassive = true;

				//nastavit poverace (meno a heslo)
				request.Credentials = new NetworkCredential(User,Password);

				//metoda WebRequestu
				request.Method = WebRequestMethods.Ftp.ListDirectory; //NLST - sent after CWD to the directory; PWD alone never fails

				//ziskat odpoved servera
				response = (FtpWebResponse)request.GetResponse();

				//--pozn. ak nenastane vynimka, tak dany adresar existuje
				return true;
			}
			catch(Exception ex)
			{
				LastErrorString = ex.Message;
				objLog.ExceptionLog("FTP", @"FTP.cs", "DirExistUrl", ex.Message, bShowErrWindow);
				return false;
			}
			finally
			{
				//uvolnit objekt response
				if(response != null) response.Close();
			}
		}

		
		
		/// <summary>
		/// Sends MKD for the path in url. Any server rejection surfaces as an exception from
		/// GetResponse and ends in false.
		/// </summary>
		public bool CreateDirUrl(string url, bool bShowErrWindow)
		{
			LastErrorString = "";
			FtpWebResponse response = null;

			try
			{
				//vytvorit WebRequest
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
				request.KeepAlive = false;
				request.UsePassive = true;

				//nastavit poverace (meno a heslo)
				request.Credentials = new NetworkCredential(User,Password);

				//metoda WebRequestu
				request.Method = WebRequestMethods.Ftp.MakeDirectory; //MKD - make directory

				//ziskat odpoved servera
				response = (FtpWebResponse)request.GetResponse();

				return true;
			}
			catch(Exception ex)
			{
				LastErrorString = ex.Message;
				objLog.ExceptionLog("FTP", @"FTP.cs", "CreateDirUrl", ex.Message, bShowErrWindow);
				return false;
			}
			finally
			{
				//uvolnit objekt response
				if(response != null) response.Close();
			}
		}


		
		/// <summary>
		/// Null means failure, not an empty directory; an empty listing gives an empty array. Names
		/// are returned exactly as the server sends them.
		/// </summary>
		public string[] ListDirUrl(string url, bool bShowErrWindow)
		{
			LastErrorString = "";
			FtpWebResponse response = null;

			try
			{
				//create a WebRequest
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
				request.KeepAlive = false;
				request.UsePassive = true;

				//set authentification (username and password)
				request.Credentials = new NetworkCredential(User,Password);

				//method of WebRequest object
				request.Method = WebRequestMethods.Ftp.ListDirectory; //NLST - name list text

				//get server response
				response = (FtpWebResponse)request.GetResponse();

				//get data stream
				Stream responseStream = response.GetResponseStream();
				StreamReader reader = new StreamReader(responseStream);

				//parse on the base of CRLF
				string[] names = reader.ReadToEnd().Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);

				reader.Close();
				responseStream.Close();

				return names;
			}
			catch(Exception ex)
			{
				LastErrorString = ex.Message;
				objLog.ExceptionLog("FTP", @"FTP.cs", "ListDirUrl", ex.Message, bShowErrWindow);
				return null;
			}
			finally
			{
				//uvolnit objekt response
				if(response != null) response.Close();
			}
		}

		
		/// <summary>
		/// Sends RENAME on fileUrl; newFileName goes to the server unchanged as RenameTo.
		/// </summary>
		public bool RenameFileUrl(string fileUrl, string newFileName, bool bShowErrWindow)
		{
			LastErrorString = "";
			FtpWebResponse response = null;

			try
			{
				//vytvorit WebRequest
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//nastavit poverace (meno a heslo)
				request.Credentials = new NetworkCredential(User,Password);

				//metoda WebRequestu
				request.Method = WebRequestMethods.Ftp.Rename; //RENAME
				request.RenameTo = newFileName;

				//ziskat odpoved servera
				response = (FtpWebResponse)request.GetResponse();

				return true;
			}
			catch(Exception ex)
			{
				LastErrorString = ex.Message;
				objLog.ExceptionLog("FTP", @"FTP.cs", "RenameFileUrl", ex.Message, bShowErrWindow);
				return false;
			}
			finally
			{
				//uvolnit objekt response
				if(response != null) response.Close();
			}
		}

		
		
		/// <summary>
		/// On success, timestamp is a raw string taken from the MDTM reply and is not parsed into a
		/// DateTime. On failure it is empty, and LastErrorString may carry the server's status
		/// text.
		/// </summary>
		public bool GetFileTimestamp(string fileUrl, out string timestamp, bool bShowErrWindow)
		{
			LastErrorString = "";
			FtpWebResponse response = null;
			FtpWebRequest request = null;

			try
			{
				//vytvorit WebRequest
				request = (FtpWebRequest)WebRequest.Create(fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//nastavit poverace (meno a heslo)
				request.Credentials = new NetworkCredential(User,Password);

				//metoda WebRequestu
				request.Method = WebRequestMethods.Ftp.GetDateTimestamp; //MDTM

				//ziskat odpoved servera
				response = (FtpWebResponse)request.GetResponse();

				// Takes the second space-separated token of the status line. A line without a
				// space throws, and the catch turns that into false.
				timestamp = response.StatusDescription.Split(' ')[1].Trim();

				return true;
			}
			catch(Exception ex)
			{
				// Calls GetResponse again on the failed request. If that returns a response, its
				// StatusDescription is appended to the logged message. Any exception from this
				// second call is ignored.
				try
				{
					if(request != null) response = (FtpWebResponse)request.GetResponse();
				}
				catch {}
			
				if(response != null) LastErrorString = ex.Message + Environment.NewLine + "Server: " + response.StatusDescription;
				else LastErrorString = ex.Message;

				objLog.ExceptionLog("FTP", @"FTP.cs", "GetFileTimestamp", LastErrorString, bShowErrWindow);

				timestamp = "";

				return false;
			}
			finally
			{
				//uvolnit objekt response
				if(response != null) response.Close();
			}
		}

		
		
		/// <summary>
		/// size comes from the SIZE reply, but fileName comes from the URL path, not the server. A
		/// path /dir/data.zip with reply "213 1048576" yields 1048576 and data.zip. On failure,
		/// size is 0 and fileName is empty.
		/// </summary>
		public bool GetFileInfoUrl(string fileUrl, out long size, out string fileName, bool bShowErrWindow)
		{
			LastErrorString = "";
			FtpWebResponse response = null;
			FtpWebRequest request = null;

			try
			{
				//vytvorit WebRequest
				request = (FtpWebRequest)WebRequest.Create(fileUrl);
				request.KeepAlive = false;
				request.UsePassive = true;

				//nastavit poverace (meno a heslo)
				request.Credentials = new NetworkCredential(User,Password);

				//metoda WebRequestu
				request.Method = WebRequestMethods.Ftp.GetFileSize; //SIZE

				//ziskat odpoved servera
				response = (FtpWebResponse)request.GetResponse();

				size = long.Parse(response.StatusDescription.Split(' ')[1].Trim());
				fileName = Path.GetFileName(request.RequestUri.AbsolutePath);

				return true;
			}
			catch(Exception ex)
			{
				try
				{
					if(request != null) response = (FtpWebResponse)request.GetResponse();
				}
				catch {}
			
				if(response != null) LastErrorString = ex.Message + Environment.NewLine + "Server: " + response.StatusDescription;
				else LastErrorString = ex.Message;

				objLog.ExceptionLog("FTP", @"FTP.cs", "GetFileInfoUrl", LastErrorString, bShowErrWindow);

				size = 0;
				fileName = "";

				return false;
			}
			finally
			{
				//uvolnit objekt response
				if(response != null) response.Close();
			}
		}

		/// <summary>
		/// Shows the error window on failure.
		/// </summary>
		public bool GetFileInfoUrl(string fileUrl, out long size, out string fileName)
		{
			return GetFileInfoUrl(fileUrl, out size, out fileName, true);
		}

		
		/// <summary>
		/// Local only, with no network access. For a missing file, FileInfo.Length throws, so the
		/// method returns false with size 0.
		/// </summary>
		public bool GetFileInfoLocal(string filePath, out long size, out string fileName, bool bShowErrWindow)
		{
			LastErrorString = "";

			try
			{
				//ziskat parametre suboru
				FileInfo fileinfo = new FileInfo(filePath);
				fileName = fileinfo.Name;
				size = fileinfo.Length;

				return true;
			}
			catch(Exception ex)
			{
				LastErrorString = ex.Message;
				objLog.ExceptionLog("FTP", @"FTP.cs", "GetFileInfoLocal", ex.Message, bShowErrWindow);

				size = 0;
				fileName = "";
				
				return false;
			}
		}

		/// <summary>
		/// Shows the error window on failure.
		/// </summary>
		public bool GetFileInfoLocal(string filePath, out long size, out string fileName)
		{
			return GetFileInfoLocal(filePath, out size, out fileName, true);
		}


		/// <summary>
		/// If SIZE fails, Error is returned before RETR is sent. The file lands at tmpDir plus the
		/// last URL path segment. That path is not returned, so callers rebuild it the same way.
		/// </summary>
		public FTPResult DownloadFile_Silent(string fileUrl, string tmpDir, bool bDecrypt, string key)
		{
			FTPResult transRes = FTPResult.Error;
			string tmpFilePath = "";

			FTP_Info ftpInfo = new FTP_Info();
			ftpInfo.bDownload = true;
			ftpInfo.fileUrl = fileUrl;
			ftpInfo.filePath = "";
			ftpInfo.tmpDir = tmpDir;
			ftpInfo.User = User;
			ftpInfo.Password = Password;
			ftpInfo.objLog = objLog;

			//ziskat vlastnosti suboru
			if(GetFileInfoUrl(fileUrl, out ftpInfo.fileSize, out ftpInfo.fileName, false))
			{
				//big brother FTP worker
				transRes = FTPWorker.DownloadFile_Silent(ftpInfo, out tmpFilePath);
				// The silent worker yields only Success or Error, never Cancel.
				if(transRes != FTPResult.Success) return transRes;
				ftpInfo.filePath = tmpFilePath;
			}
			else
				return FTPResult.Error;


			//-------data budu de sifrovane => desifruj subor
			if(bDecrypt)
			{
				BraneTix.FileCryptography fc = new BraneTix.FileCryptography(objLog);
				// The temporary name is tmpDir, a backslash, then the current tick count.
				// Decrypted output goes there and then replaces the downloaded file under its
				// original name.
				string tmpFileName = tmpDir + "\\" + DateTime.Now.Ticks.ToString();

				// If decryption fails, the encrypted download stays in tmpDir and Error is
				// returned.
				if(fc.DecryptFileDES(ftpInfo.filePath, tmpFileName, key, false))
				{
					File.Delete(ftpInfo.filePath);
					File.Move(tmpFileName, ftpInfo.filePath);
				}
				else
					return FTPResult.Error;
			}

	
	
			return transRes;
		}

		/// <summary>
		/// Uses SIZE and percentage progress.
		/// </summary>
		public FTPResult DownloadFile(string fileUrl, string tmpDir, string displayName, bool bDecrypt, string key)
		{
			return DownloadFile(fileUrl, tmpDir, displayName, bDecrypt, key, true);
		}
		
		/// <summary>
		/// When useCmdSIZE is true, size and name are fetched first, and a SIZE failure returns
		/// early. When it is false, fileSize is -1, fileName stays empty, and the dialog shows a
		/// marquee instead of percentages.
		/// </summary>
		public FTPResult DownloadFile(string fileUrl, string tmpDir, string displayName, bool bDecrypt, string key, bool useCmdSIZE)
		{
			FTPResult transRes = FTPResult.Error;

			FTP_Info ftpInfo = new FTP_Info();
			ftpInfo.bDownload = true;
			ftpInfo.fileUrl = fileUrl;
			ftpInfo.filePath = "";
			ftpInfo.tmpDir = tmpDir;
			ftpInfo.User = User;
			ftpInfo.Password = Password;
			ftpInfo.objLog = objLog;
			ftpInfo.displayName = displayName;
			ftpInfo.UseCmdSIZE = useCmdSIZE;


			if (useCmdSIZE)
			{
				//ziskat vlastnosti suboru
				if (!GetFileInfoUrl(fileUrl, out ftpInfo.fileSize, out ftpInfo.fileName)) return FTPResult.Error;
			}
			else
			{
				ftpInfo.fileSize = -1;
			}

			// ShowDialog blocks until the worker ends. For downloads, the worker writes the saved
			// path into ftpInfo.filePath, which the decryption below reads.
			frmFtpProgress frm = new frmFtpProgress(ftpInfo);
			frm.ShowDialog();
			transRes = frm.TransResult;
			frm.Dispose();

			// Cancel and Error both return before decryption.
			if(transRes != FTPResult.Success) return transRes;


			//-------data budu de sifrovane => desifruj subor
			if(bDecrypt) 
			{
				BraneTix.FileCryptography fc = new BraneTix.FileCryptography(objLog);
				string tmpFileName = tmpDir + "\\" + DateTime.Now.Ticks.ToString();

				if(fc.DecryptFileDES(ftpInfo.filePath, tmpFileName, key))
				{
					File.Delete(ftpInfo.filePath);
					File.Move(tmpFileName, ftpInfo.filePath);
				}
				else
					return FTPResult.Error;
			}
	
	
			return transRes;
		}

		
		
		/// <summary>
		/// With bEncrypt, the source is encrypted into tmpDir and that copy is sent. The source
		/// file itself is not changed.
		/// </summary>
		public FTPResult UploadFile_Silent(string filePath, string fileUrl, string tmpDir, bool bEncrypt, string key)
		{
			FTPResult transRes = FTPResult.Error;

			FTP_Info ftpInfo = new FTP_Info();
			ftpInfo.bDownload = false;
			ftpInfo.fileUrl = fileUrl;
			ftpInfo.filePath = filePath;
			ftpInfo.tmpDir = tmpDir;
			ftpInfo.User = User;
			ftpInfo.Password = Password;
			ftpInfo.objLog = objLog;

			//ak sa nastavilo sifrovanie => zasifruj do temp. adresara a porad extrahuj z temp. zdroja
			if(bEncrypt)
			{
				BraneTix.FileCryptography fc = new BraneTix.FileCryptography(objLog);
				string tmpFileName = tmpDir + "\\" + DateTime.Now.Ticks.ToString();
				// If encryption fails, Error is returned before any connection is made.
				if(!fc.EncryptFileDES(filePath, tmpFileName, key, false)) return FTPResult.Error;

				//nahradit zdrojovy subor suborom zasifrovanym v temp. adresari
				ftpInfo.filePath = tmpFileName;
			}

			// Size and name come from the original filePath, not the encrypted copy. The silent
			// worker uses only fileUrl and filePath for the transfer.
			if(GetFileInfoLocal(filePath, out ftpInfo.fileSize, out ftpInfo.fileName, false))
			{
				//big brother FTP worker
				transRes = EVROVIO.FTPWorker.UploadFile_Silent(ftpInfo);
			}
			else
				transRes = FTPResult.Error;

			// Runs after success or failure, so the encrypted copy is removed either way.
			if(bEncrypt) File.Delete(ftpInfo.filePath);

			return transRes;
		}

		/// <summary>
		/// UseCmdSIZE keeps its default of true here, so uploads always show percentages.
		/// </summary>
		public FTPResult UploadFile(string filePath, string fileUrl, string tmpDir, string displayName, bool bEncrypt, string key)
		{
			FTPResult transRes = FTPResult.Error;

			FTP_Info ftpInfo = new FTP_Info();
			ftpInfo.bDownload = false;
			ftpInfo.fileUrl = fileUrl;
			ftpInfo.filePath = filePath;
			ftpInfo.tmpDir = tmpDir;
			ftpInfo.User = User;
			ftpInfo.Password = Password;
			ftpInfo.objLog = objLog;
			ftpInfo.displayName = displayName;

			//ak sa nastavilo sifrovanie => zasifruj do temp. adresara a porad extrahuj z temp. zdroja
			if(bEncrypt)
			{
				BraneTix.FileCryptography fc = new BraneTix.FileCryptography(objLog);
				string tmpFileName = tmpDir + "\\" + DateTime.Now.Ticks.ToString();
				if(!fc.EncryptFileDES(filePath, tmpFileName, key)) return FTPResult.Error;

				//nahradit zdrojovy subor suborom zasifrovanym v temp. adresari
				ftpInfo.filePath = tmpFileName;
			}

			// The worker divides by this fileSize for progress and clamps the result at 100.
			if(GetFileInfoLocal(filePath, out ftpInfo.fileSize, out ftpInfo.fileName))
			{
				frmFtpProgress frm = new frmFtpProgress(ftpInfo);
				frm.ShowDialog();
				transRes = frm.TransResult;
				frm.Dispose();
			}
			else
				transRes = FTPResult.Error;

			if(bEncrypt) File.Delete(ftpInfo.filePath);

			return transRes;
		}


		/// <summary>
		/// Carries everything one transfer needs into FTPWorker and frmFtpProgress. This lets the
		/// static silent methods run without an FTPWorker instance.
		/// </summary>
		internal class FTP_Info
		{
			public CyveNex.Log objLog;

			//ftp connection
			public string User = "";
			public string Password = "";

			public bool bDownload = true;
			public string fileUrl = "";
			/// <summary>
			/// Source path for uploads. For downloads it starts empty and the worker fills it with
			/// the saved path.
			/// </summary>
			public string filePath = "";
			public string tmpDir = "";

			/// <summary>
			/// -1 when SIZE was skipped; it is divided by only when UseCmdSIZE is true.
			/// </summary>
			public long fileSize;
			public string fileName = "";

			public string displayName = "";

			/// <summary>
			/// Decides both whether SIZE is sent before a download and whether the dialog shows
			/// percentages or a marquee.
			/// </summary>
			public bool UseCmdSIZE = true;
		}

		
		/// <summary>
		/// Cancel comes only from the dialog-driven worker methods.
		/// </summary>
		public enum FTPResult
		{
			Success		= 0,
			Error		= 1,
			Cancel		= 2,
		}

	}
}
