/*
 * Exercises FTP transfers, file encryption, local settings and logging against a real pure-ftpd
 * process on the loopback address, while TelveNixUi answers any modal windows those calls open.
 * FtpServerFixture creates the server folder, user database and process once for the test class.
 * Each test instance gets its own temporary folder, log and FTP client, and deletes the folder in
 * Dispose. TelveNixUi.Run polls the open forms on a WinForms timer and gives each newly visible
 * top form the next queued answer. It fails the test if an answer is left unused, an unplanned
 * window appears or an answer throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BraneTix;
using CyveNex;
using EVROVIO;
using MelriTra;
using Xunit;

namespace Tests
{
    // Plays the user at the modal windows of 006: each window shown during Run gets the next answer,
    // in the order the windows open (an answer may itself open further windows). Every answer must be
    // used, and no other window may open.
    static class TelveNixUi
    {
        /// <summary>
        /// An answer that does nothing, for windows such as a progress window that close themselves
        /// when their work ends; it still uses up one place in the queue.
        /// </summary>
        public static readonly Action<Form> Leave = f => { };
        public static readonly Action<Form> Close = f => f.Close();

        /// <summary>
        /// show runs on the calling thread, and the modal windows it opens pump messages, so the
        /// timer keeps ticking while show blocks. That includes nested modal loops: an answer that
        /// clicks a button opening a message box is itself blocked until the next answer closes
        /// that box. The result of show is returned only after both checks pass.
        /// </summary>
        public static T Run<T>(Func<T> show, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var unexpected = new List<string>();
            // The previous context is kept so the finally block can put it back, leaving the
            // thread as it was for the next test.
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Forms already answered; HashSet.Add returns false for a form seen before, so a form
            // still open on later ticks never gets a second answer.
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var watch = Stopwatch.StartNew();
            timer.Tick += delegate
            {
                // After 60 seconds every open form is closed so show can return, and the recorded
                // "timeout" then fails Assert.Empty instead of the test hanging.
                if (watch.Elapsed.TotalSeconds > 60)
                {
                    unexpected.Add("timeout");
                    // The list is copied first because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form f in new List<Form>(OpenForms())) f.Close();
                    return;
                }
                int n = Application.OpenForms.Count;
                Form top = n > 0 ? Application.OpenForms[n - 1] : null;
                // Skipped when nothing is open, when the newest form is not yet visible (still
                // being set up), or when it was already handled.
                if (top == null || !top.Visible || !handled.Add(top))
                    return;
                // With the queue empty, any further window counts as unexpected: its caption and
                // text are recorded, and it is closed so show can go on.
                Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => { unexpected.Add(Message(f)); f.Close(); };
                // The answer is posted to the form's message loop instead of being run inside
                // Tick, so this handler returns first and a modal window opened by the answer is
                // picked up by later ticks.
                top.BeginInvoke(new MethodInvoker(delegate
                {
                    // A failing Assert inside an answer would otherwise be lost in the message
                    // loop; it is recorded and the window is closed, so the failure surfaces
                    // through Assert.Empty(unexpected) after show returns.
                    try { answer(top); }
                    catch (Exception e) { unexpected.Add(e.ToString()); top.Close(); }
                }));
            };
            timer.Start();
            try
            {
                T ret = show();
                // Checked only after show has returned; a non-empty queue means a planned window
                // never appeared.
                Assert.Empty(unexpected);
                Assert.Empty(queue);
                return ret;
            }
            finally
            {
                // Runs even when an assertion throws, so no timer is left ticking into the next
                // test.
                timer.Dispose();
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        public static void Run(Action show, params Action<Form>[] answers)
        {
            // Overload for calls with no result; the dummy 0 lets it reuse the generic version.
            Run(() => { show(); return 0; }, answers);
        }

        /// <summary>
        /// Adapts the non-generic Application.OpenForms to IEnumerable&lt;Form&gt; so it can be
        /// copied into a List&lt;Form&gt;.
        /// </summary>
        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        // The caption and, for a message box, its text.
        public static string Message(Form f)
        {
            // Reads the non-public instance field msgbox_text by reflection; on forms without it
            // the result is just the caption followed by ": ". The tests compare the whole string,
            // such as "Logowanie: Niepoprawny login lub hasło.".
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f.Text + ": " + (text == null ? "" : text.GetValue(f));
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            // Searches nested controls as well and takes the first match; when nothing matches,
            // indexing [0] throws, which fails the test.
            return (T)f.Controls.Find(name, true)[0];
        }

        public static void Click(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
        }

        public static void Set(Form f, params string[] nameValue)
        {
            // Arguments come in name/text pairs, so i steps by 2: ("txtLogin", "admin",
            // "txtPassword", "pw") sets two controls. An odd count throws on the unmatched last
            // name.
            for (int i = 0; i < nameValue.Length; i += 2)
                Find<Control>(f, nameValue[i]).Text = nameValue[i + 1];
        }
    }

    // A pure-ftpd server on 127.0.0.1 with a user, password and folder of its own (run as root).
    public sealed class FtpServerFixture : IDisposable
    {
        /// <summary>
        /// Dir holds the passwd file, the pdb database and Root; Root is the folder served to the
        /// user; Url ends in a slash so tests append relative paths to it.
        /// </summary>
        public readonly string Dir, Root, Url;
        public const string User = "tester", Password = "tester-pw";
        readonly Process server;

        public FtpServerFixture()
        {
            Dir = Path.Combine(Path.GetTempPath(), "telvenix-ftp-" + Guid.NewGuid().ToString("N"));
            Root = Path.Combine(Dir, "root");
            Directory.CreateDirectory(Root);
            // The server works as the uid and gid written in the passwd line, not as the test
            // process that created Root, so the folder is opened to everyone for uploads to land.
            Process.Start("chmod", "777 " + Root).WaitForExit();
            // The password as MD5-crypt (`openssl passwd -1 -salt tlvnx tester-pw`): pure-pw's own hash costs seconds a login.
            File.WriteAllText(Dir + "/passwd", User + ":$1$tlvnx$7a4gQZ1U7Bah6IrbZLvz71:65534:65534::" + Root + "/./::::::::::::\n");
            // pure-ftpd reads users from the compiled pdb named by -l puredb, not from the text
            // passwd file.
            Process.Start("pure-pw", "mkdb " + Dir + "/pdb -f " + Dir + "/passwd").WaitForExit();
            // Binding to port 0 lets the system pick a free port; the listener is stopped again at
            // once so pure-ftpd can bind that port.
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Process.Start(new ProcessStartInfo("pure-ftpd", "-S 127.0.0.1," + port + " -l puredb:" + Dir + "/pdb -E -H") { UseShellExecute = false });
            Url = "ftp://127.0.0.1:" + port + "/";
            // Tries to connect up to 100 times, 50 ms apart (about 5 seconds), and returns from
            // the constructor on the first successful connection.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) { Thread.Sleep(50); }
            }
            throw new Exception("pure-ftpd did not start");
        }

        public void Dispose()
        {
            // The process is waited for before deleting so its files in Dir are no longer in use.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, so only one test at a time touches
    /// Application.OpenForms and the UI thread state.
    /// </summary>
    [Collection("WinForms")]
    public class TelveNixFilesTests : IClassFixture<FtpServerFixture>, IDisposable
    {
        readonly FtpServerFixture srv;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, log and
        /// client, while srv is shared across the class.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "telvenix-" + Guid.NewGuid().ToString("N"));
        readonly Log log;
        readonly FTP ftp;

        public TelveNixFilesTests(FtpServerFixture srv)
        {
            this.srv = srv;
            Directory.CreateDirectory(tmp);
            log = new Log(Path.Combine(tmp, "log.txt"));
            ftp = new FTP(FtpServerFixture.User, FtpServerFixture.Password, log);
        }

        public void Dispose()
        {
            Directory.Delete(tmp, true);
        }

        string Local(string name, byte[] data)
        {
            string p = Path.Combine(tmp, name);
            File.WriteAllBytes(p, data);
            return p;
        }

        /// <summary>
        /// Seeding with n makes the content repeatable: the same size always yields the same bytes.
        /// </summary>
        static byte[] Bytes(int n)
        {
            var b = new byte[n];
            new Random(n).NextBytes(b);
            return b;
        }

        [Fact]
        public void DirectoriesListingRenameSizeAndTimestamp()
        {
            // Creating a folder is expected to return true only when it did not exist yet, so the
            // second CreateDirUrl returns false.
            string dir = srv.Url + "jobs/";
            Assert.False(ftp.DirExistUrl(dir, false));
            Assert.True(ftp.CreateDirUrl(dir, false));
            Assert.True(ftp.DirExistUrl(dir, false));
            Assert.False(ftp.CreateDirUrl(dir, false));

            Assert.Equal(FTP.FTPResult.Success, ftp.UploadFile_Silent(Local("a.bin", Bytes(5000)), dir + "a.bin", tmp, false, null));
            Assert.True(ftp.RenameFileUrl(dir + "a.bin", "b.bin", false));
            Assert.Contains("b.bin", ftp.ListDirUrl(dir, false));
            Assert.DoesNotContain("a.bin", ftp.ListDirUrl(dir, false));

            long size;
            string name, stamp;
            Assert.True(ftp.GetFileInfoUrl(dir + "b.bin", out size, out name, false));
            Assert.Equal(5000, size);
            Assert.Equal("b.bin", name);
            Assert.True(ftp.GetFileTimestamp(dir + "b.bin", out stamp, false));
            // The expected stamp is the uploaded file's UTC write time on the server's disk,
            // formatted down to seconds.
            Assert.Equal(File.GetLastWriteTimeUtc(Path.Combine(srv.Root, "jobs", "b.bin")).ToString("yyyyMMddHHmmss"), stamp);
            // A missing folder gives null rather than an empty list.
            Assert.Null(ftp.ListDirUrl(srv.Url + "missing/", false));
        }

        [Fact]
        public void SilentUploadAndDownloadPlainAndEncrypted()
        {
            byte[] data = Bytes(10000);
            string plain = Local("plain.bin", data);
            // The file is held open for writing with sharing allowed; the upload must still be
            // able to read it.
            using (new FileStream(plain, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))   // another program writes to it
                Assert.Equal(FTP.FTPResult.Success, ftp.UploadFile_Silent(plain, srv.Url + "plain.bin", tmp, false, null));
            Assert.Equal(FTP.FTPResult.Success, ftp.UploadFile_Silent(Local("secret.bin", data), srv.Url + "secret.bin", tmp, true, "k"));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(srv.Root, "plain.bin")));
            // The server copy of the encrypted upload differs in length from the 10000 source
            // bytes, showing it was not stored as plain data.
            Assert.NotEqual(data.Length, new FileInfo(Path.Combine(srv.Root, "secret.bin")).Length);
            // Only the two sources are in tmp: neither a temporary encrypted copy nor log.txt was
            // left or written by these successful uploads.
            Assert.Equal(new[] { "plain.bin", "secret.bin" }, Names(tmp));   // the encrypted temporary file is gone

            string down = Path.Combine(tmp, "down");
            Directory.CreateDirectory(down);
            Assert.Equal(FTP.FTPResult.Success, ftp.DownloadFile_Silent(srv.Url + "plain.bin", down, false, null));
            Assert.Equal(FTP.FTPResult.Success, ftp.DownloadFile_Silent(srv.Url + "secret.bin", down, true, "k"));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(down, "plain.bin")));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(down, "secret.bin")));
            // Decrypting leaves only the final files in down, with names taken from the URLs.
            Assert.Equal(new[] { "plain.bin", "secret.bin" }, Names(down));
        }

        /// <summary>
        /// Returns bare file names sorted ordinally, so the comparison with a literal array does
        /// not depend on the order the file system lists them.
        /// </summary>
        static string[] Names(string dir)
        {
            string[] n = Directory.GetFiles(dir);
            for (int i = 0; i < n.Length; i++) n[i] = Path.GetFileName(n[i]);
            Array.Sort(n, StringComparer.Ordinal);
            return n;
        }

        [Fact]
        public void TransfersWithTheProgressWindowAndItsCancel()
        {
            byte[] data = Bytes(300000);
            var leave = TelveNixUi.Leave;
            // A single Leave means exactly one window, the progress window, must open, and it must
            // close itself when the transfer ends.
            Assert.Equal(FTP.FTPResult.Success, TelveNixUi.Run(() => ftp.UploadFile(Local("big.bin", data), srv.Url + "big.bin", tmp, "big.bin", true, "key"), leave));
            Assert.Equal(FTP.FTPResult.Success, TelveNixUi.Run(() => ftp.UploadFile(Local("empty.bin", new byte[0]), srv.Url + "empty.bin", tmp, "empty.bin", true, "key"), leave));
            string down = Path.Combine(tmp, "down");
            Directory.CreateDirectory(down);
            Assert.Equal(FTP.FTPResult.Success, TelveNixUi.Run(() => ftp.DownloadFile(srv.Url + "big.bin", down, "big.bin", true, "key"), leave));
            Assert.Equal(FTP.FTPResult.Success, TelveNixUi.Run(() => ftp.DownloadFile(srv.Url + "empty.bin", down, "empty.bin", true, "key", false), leave));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(down, "big.bin")));
            // An empty file survives the encrypted round trip and comes back empty.
            Assert.Empty(File.ReadAllBytes(Path.Combine(down, "empty.bin")));

            // Cancel, pressed while the window is shown, stops the transfer before its first block.
            Assert.Equal(FTP.FTPResult.Cancel, TelveNixUi.Run(() => ftp.UploadFile(Path.Combine(tmp, "big.bin"), srv.Url + "cancelled.bin", tmp, "c", false, null),
                f => TelveNixUi.Click(f, "btnCancel")));
        }

        [Fact]
        public void FailedTransfersGiveErrorAndTheServersReply()
        {
            // The 550 in LastErrorString is taken from the server's reply for a missing file.
            Assert.Equal(FTP.FTPResult.Error, ftp.DownloadFile_Silent(srv.Url + "missing.bin", tmp, false, null));
            Assert.Contains("550", ftp.LastErrorString);
            Assert.Equal(FTP.FTPResult.Error, ftp.UploadFile_Silent(Local("x.bin", Bytes(10)), srv.Url + "no/such/dir/x.bin", tmp, false, null));
            // The log header names the file and method in the same layout that
            // EachLogKindGoesToItsFileInItsFormat checks.
            Assert.Contains("FTPWorker.cs   Method:UploadFile_Silent", File.ReadAllText(Path.Combine(tmp, "log.txt")));

            // Without SIZE the error comes from the worker thread; its window is shown over the progress window.
            string shown = null;
            // Two windows are expected in order: the progress window, left alone, then the error
            // window over it, whose text is kept and which is closed.
            Assert.Equal(FTP.FTPResult.Error, TelveNixUi.Run(() => ftp.DownloadFile(srv.Url + "missing.bin", tmp, "m", false, null, false),
                TelveNixUi.Leave, f => { shown = TelveNixUi.Message(f); f.Close(); }));
            Assert.Contains("550", shown);
        }

        [Fact]
        public void FileEncryptionRoundTripKeyRuleAndWrongKey()
        {
            var fc = new FileCryptography(log);
            byte[] data = Bytes(9999);
            string plain = Local("p.bin", data), enc = Path.Combine(tmp, "p.enc"), dec = Path.Combine(tmp, "p.dec");
            Assert.True(fc.EncryptFileDES(plain, enc, "a longer key", false));
            Assert.True(fc.DecryptFileDES(enc, dec, "a longer key", false));
            Assert.Equal(data, File.ReadAllBytes(dec));

            // DES-CBC with a short key repeated to 8 characters and the fixed IV.
            Assert.True(fc.EncryptFileDES(plain, enc, "ab", false));
            // Decrypting with the standard DES provider and the key "ab" repeated to "abababab"
            // proves the file format without going through DecryptFileDES.
            using (var des = new DESCryptoServiceProvider())
            using (var t = des.CreateDecryptor(Encoding.ASCII.GetBytes("abababab"), new byte[] { 2, 0, 0, 7, 0, 1, 2, 9 }))
            {
                byte[] c = File.ReadAllBytes(enc);
                Assert.Equal(data, t.TransformFinalBlock(c, 0, c.Length));
            }

            // Decrypting with a different key must report failure with false rather than write
            // wrong data as success.
            Assert.False(fc.DecryptFileDES(enc, dec, "xy", false));
            File.Delete(enc);   // no stream is left open
            // The failed decryption is logged under FileDesAlgorithm.
            Assert.Contains("FileDesAlgorithm", File.ReadAllText(Path.Combine(tmp, "log.txt")));
        }

        [Fact]
        public void LocalSettingsSavedAndLoadedPlainAndEncrypted()
        {
            string file = Path.Combine(tmp, "settings.xml");
            var s = new LocalSettings();
            s.AddSetting("server", "ftp://127.0.0.1/");
            // Non-ASCII letters and the XML special characters <, & and > check that encoding and
            // escaping survive the round trip.
            s.AddSetting("name", "Zażółć <&>");
            // The null key saves plain XML, where the setting names appear in CDATA sections; the
            // "secret" key saves a form where they do not appear.
            foreach (string key in new[] { null, "secret" })
            {
                Assert.True(s.SaveSettings(file, key, log));
                Assert.Equal(key == null, File.ReadAllText(file).Contains("<![CDATA[server]]>"));
                var l = new LocalSettings();
                Assert.True(key == null ? l.LoadSettings(file, key, log) : l.LoadSettingsSilent(file, key, log));
                Assert.Equal("ftp://127.0.0.1/", l.GetValue("server"));
                Assert.Equal("Zażółć <&>", l.GetValue("name"));
                // A missing key reads as an empty string, not null.
                Assert.Equal("", l.GetValue("missing"));
            }
            // Both saves overwrote the one file, and no temporary files are left beside it.
            Assert.Equal(new[] { "settings.xml" }, Names(tmp));

            // A wrong key: false, and no error window waits for the user.
            Assert.False(TelveNixUi.Run(() => new LocalSettings().LoadSettingsSilent(file, "wrong", log)));
        }

        [Fact]
        public void EachLogKindGoesToItsFileInItsFormat()
        {
            string[] kinds = { "debug", "error", "warning", "exception", "info" };
            string[] f = Array.ConvertAll(kinds, k => Path.Combine(tmp, k + ".log"));
            // Five separate files, one per kind; the final true is what adds the "KIND: " prefix
            // to messages, as the second Log below shows with false.
            var lg = new Log(f[0], f[1], f[2], f[3], f[4], true);
            lg.DebugLog("M", "F.cs", "Do", "one");
            lg.ErrorLog("M", "F.cs", "Do", "two");
            lg.WarningLog("M", "F.cs", "Do", "three");
            lg.ExceptionLog("M", "F.cs", "Do", "four", false);
            lg.InfoLog("M", "F.cs", "Do", "five");
            lg.InfoLog("M", "F.cs", "Do", "six");
            string[] msgs = { "DEBUG: one", "ERROR: two", "WARNING: three", "EXCEPTION: four", "INFO: five" };
            for (int i = 0; i < kinds.Length; i++)
            {
                string[] lines = File.ReadAllLines(f[i]);
                // Each entry starts with an empty line, has its header on the third line and the
                // message on the fourth; the second line is not checked.
                Assert.Equal("", lines[0]);
                Assert.Matches(@"^---- \S+ .+  Module:M  File:F\.cs   Method:Do$", lines[2]);
                Assert.Equal(msgs[i], lines[3]);
            }
            // Entries take four lines each, so the second info entry's message is at 4 + 3 = 7.
            Assert.Equal("INFO: six", File.ReadAllLines(f[4])[7]);

            new Log(f[0], f[0], f[0], f[0], f[0], false).ErrorLog("M", "F.cs", "Do", "plain");
            Assert.Equal("plain", File.ReadAllLines(f[0])[7]);
        }
    }
}
