using System;
using System.IO;
using CyveNex;
using EVROVIO;
using MelriTra;

// The calling program's part: a log, encrypted local settings that keep the FTP server, then an encrypted
// upload with the progress window, the folder's listing, the file's size and time stamp, and the file
// downloaded and decrypted back.
//   FtpExample.exe ftp://HOST:PORT/ USER PASSWORD FILE
class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string work = Path.Combine(Path.GetTempPath(), "FtpExample");
        Directory.CreateDirectory(work);
        Log log = new Log(Path.Combine(work, "ftp.log"));
        Console.WriteLine("log: " + Path.Combine(work, "ftp.log"));

        string cfg = Path.Combine(work, "settings.xml");
        LocalSettings settings = new LocalSettings();
        settings.AddSetting("server", args[0]);
        settings.AddSetting("user", args[1]);
        Console.WriteLine("settings saved encrypted: " + settings.SaveSettings(cfg, "settings-key", log));
        settings = new LocalSettings();
        Console.WriteLine("settings loaded: " + settings.LoadSettings(cfg, "settings-key", log) +
            ", server " + settings.GetValue("server") + ", user " + settings.GetValue("user"));

        FTP ftp = new FTP(settings.GetValue("user"), args[2], log);
        string name = Path.GetFileName(args[3]);
        string url = settings.GetValue("server") + name;
        Console.WriteLine("upload (encrypted): " + ftp.UploadFile(args[3], url, work, name, true, "file-key"));
        Console.WriteLine("folder: " + String.Join(", ", ftp.ListDirUrl(settings.GetValue("server"), false) ?? new string[0]));
        long size;
        string fileName, stamp;
        ftp.GetFileInfoUrl(url, out size, out fileName);
        ftp.GetFileTimestamp(url, out stamp, true);
        Console.WriteLine("on the server: " + fileName + ", " + size + " bytes (encrypted), time stamp " + stamp);

        string down = Path.Combine(work, "download");
        Directory.CreateDirectory(down);
        Console.WriteLine("download (decrypted): " + ftp.DownloadFile(url, down, name, true, "file-key"));
        byte[] back = File.ReadAllBytes(Path.Combine(down, name));
        Console.WriteLine("same bytes back: " + (Convert.ToBase64String(back) == Convert.ToBase64String(File.ReadAllBytes(args[3]))) +
            " (" + back.Length + " bytes)");
    }
}
