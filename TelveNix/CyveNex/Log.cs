/*
 * Appends timestamped entries of five severities to text files, using a separate path for each
 * severity or one shared path when built with the single-argument constructor. The public severity
 * methods forward to WriteLog with a fixed numeric type code. WriteLog uses that code to pick the
 * target file and the label prefix. ExceptionLog can also show a GUI window after writing. An
 * unknown type code throws, but failures while opening or writing the file are swallowed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TORMEVELUtil;

namespace CyveNex
{
	public sealed class Log
	{
		/// <summary>
		/// When true, each message line gets its severity label, such as "ERROR: ", in front; the
		/// single-path constructor always turns this on.
		/// </summary>
		private bool AddLogType;
		private string FileDebug = "";
		private string FileError = "";
		private string FileWarning = "";
		private string FileException = "";
		private string FileInfo = "";

		/// <summary>
		/// All five severities go to the same file here, so the prefix is the only way to tell
		/// entries apart.
		/// </summary>
		public Log(string file)
		{
			FileDebug = file;
			FileError = file;
			FileWarning = file;
			FileException = file;
			FileInfo = file;
			AddLogType = true;
		}

		public Log(string file_debug, string file_error, string file_warning, string file_exception, string file_info, bool add_log_type)
		{
			FileDebug = file_debug;
			FileError = file_error;
			FileWarning = file_warning;
			FileException = file_exception;
			FileInfo = file_info;
			AddLogType = add_log_type;
		}

		public void DebugLog(string module, string src_file, string src_method, string msg)
		{
			WriteLog(module, src_file, src_method, msg, 2);
		}

		public void ErrorLog(string module, string src_file, string src_method, string msg)
		{
			WriteLog(module, src_file, src_method, msg, 3);
		}

		public void WarningLog(string module, string src_file, string src_method, string msg)
		{
			WriteLog(module, src_file, src_method, msg, 4);
		}

		/// <summary>
		/// The entry is written to the file before the optional window is shown.
		/// </summary>
		public void ExceptionLog(string module, string src_file, string src_method, string msg, bool showWindow)
		{
			WriteLog(module, src_file, src_method, msg, 1);
			if ( showWindow )
			{
				UtilGui.ShowExceptionGui(module, src_file, src_method, msg);
			}
		}

		public void InfoLog(string module, string src_file, string src_method, string msg)
		{
			WriteLog(module, src_file, src_method, msg, 5);
		}

		/// <summary>
		/// Type codes are 1 exception, 2 debug, 3 error, 4 warning and 5 info; any other value
		/// throws before any file is opened. Each call opens the file in append mode, writes a
		/// separator, a header with date, time, module, source file and method, then the message,
		/// and closes the file.
		/// </summary>
		public void WriteLog(string module, string src_file, string src_method, string msg, int type)
		{
			string file = "";
			string strType = "";
			switch (type)
			{
				case 1: file = FileException; strType = "EXCEPTION: "; break;
				case 2: file = FileDebug; strType = "DEBUG: "; break;
				case 3: file = FileError; strType = "ERROR: "; break;
				case 4: file = FileWarning; strType = "WARNING: "; break;
				case 5: file = FileInfo; strType = "INFO: "; break;
				default: throw new Exception("CyveNex.Log.WriteLog: unknown log type: " + type);
			}
			StreamWriter sw = null;
			try
			{
				sw = new StreamWriter(file, true);
				// Writes a newline string followed by the line terminator, which leaves blank
				// lines between entries.
				sw.WriteLine(System.Environment.NewLine);
				sw.WriteLine(String.Format("---- {0} {1}  Module:{2}  File:{3}   Method:{4}",
					System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToLongTimeString(),
					module, src_file, src_method));
				sw.WriteLine(AddLogType ? (strType + msg) : msg);
				sw.Close();
			}
			catch
			{
				// Any open or write error ends the call quietly; the finally block still closes
				// the writer if it was created.
				return;
			}
			finally
			{
				if (sw != null) sw.Close();
			}
		}
	}
}
