// Stand-in for the program maker's shared library (namespace BLSoft): single instance start, the log,
// version text, help actions, the update check (read from a versions document) and the agent heartbeat.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace BLSoft
{
    /// <summary>
    /// The program's .config appSettings (with defaults) and the JSON documents the stand-ins read.
    /// </summary>
    internal static class StubSettings
    {
        internal static string Get(string key, string fallback)
        {
            return ConfigurationManager.AppSettings[key] ?? fallback;
        }

        /// <summary>
        /// Reads a JSON document from a file:// or http:// address; a relative address is taken from the
        /// program's folder. Null (and a log line) when it can't be read.
        /// </summary>
        internal static JObject ReadDocument(string address)
        {
            try
            {
                Uri uri = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/"), address);
                using (WebClient client = new WebClient())
                {
                    return JObject.Parse(client.DownloadString(uri));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Web, "ReadDocument(" + address + "): " + ex.Message);
                return null;
            }
        }
    }

    /// <summary>
    /// Runs the main form as the only instance: a loopback TCP port is held while it runs.
    /// </summary>
    public static class SingleApplication
    {
        public static void Run(Form form)
        {
            int port;
            if (!int.TryParse(StubSettings.Get("SingleInstancePort", "47217"), out port))
            {
                port = 47217;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                ErrorLog.Log("Another instance is already running; this one ends.");
                form.Dispose();
                return;
            }
            try
            {
                Application.Run(form);
            }
            finally
            {
                listener.Stop();
            }
        }
    }

    public enum ErrorLogType
    {
        Web,
        BRA,
        Error
    }

    /// <summary>
    /// One log file a day in the logs folder beside the program's data folder.
    /// </summary>
    public static class ErrorLog
    {
        private static readonly object sync = new object();

        private static string LogFolder()
        {
            return Path.Combine(Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName, "logs");
        }

        private static string TodaysFile()
        {
            return Path.Combine(LogFolder(), DateTime.Now.ToString("yyyy-MM-dd") + ".log");
        }

        public static void Log(string text)
        {
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(LogFolder());
                    File.AppendAllText(TodaysFile(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
                }
            }
            catch
            {
                // the log never stops the program
            }
        }

        public static void Log(ErrorLogType type, string text)
        {
            Log("[" + type + "] " + text);
        }

        /// <summary>
        /// Deletes the log files last written before date.
        /// </summary>
        public static void FlushOldLogs(DateTime date)
        {
            try
            {
                lock (sync)
                {
                    foreach (FileInfo file in Directory.CreateDirectory(LogFolder()).GetFiles("*.log"))
                    {
                        if (file.LastWriteTime < date)
                        {
                            file.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log(ErrorLogType.Error, "FlushOldLogs(): " + ex.Message);
            }
        }

        /// <summary>
        /// Shows today's log in a window.
        /// </summary>
        public static void ShowCurrentLog()
        {
            string text = string.Empty;
            try
            {
                lock (sync)
                {
                    if (File.Exists(TodaysFile()))
                    {
                        text = File.ReadAllText(TodaysFile());
                    }
                }
            }
            catch (Exception ex)
            {
                text = ex.Message;
            }
            Form form = new Form { Text = "Today's Log", Width = 800, Height = 500 };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text });
            form.Show();
        }
    }

    public class VersionInfo
    {
        private Version version;

        /// <summary>
        /// Parses a version such as "1.0.0" (anything after a '+' or '-' is left out).
        /// </summary>
        public static VersionInfo Parse(string text)
        {
            return new VersionInfo { version = new Version(text.Split('+', '-')[0]) };
        }

        public override string ToString()
        {
            return version.ToString();
        }
    }

    public static class Utilities
    {
        /// <summary>
        /// This machine's first non-loopback IPv4 address, empty if none.
        /// </summary>
        public static string GetMyIPaddress()
        {
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation info in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (info.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(info.Address))
                        {
                            return info.Address.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "GetMyIPaddress(): " + ex.Message);
            }
            return string.Empty;
        }

        public static void ShowAbout()
        {
            MessageBox.Show(string.Format("{0}\nVersion {1}\n{2}", Application.ProductName, Application.ProductVersion, Application.CompanyName), "About " + Application.ProductName);
        }

        public static void StartProcessSupport()
        {
            Start(StubSettings.Get("SupportURL", "http://localhost/support"));
        }

        public static void StartProcessContactUs()
        {
            Start(StubSettings.Get("ContactUs", "mailto:support@localhost"));
        }

        private static void Start(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "Could not open " + address + ": " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Answers from the versions document at the appSettings address "CheckForUpdatesURL":
    /// { "products": { "name": { "version": ..., "releaseNotesURL": ..., "installerURL": ... } } }.
    /// </summary>
    public static class CheckForUpdates
    {
        private static string Lookup(string name, string field)
        {
            JObject versions = StubSettings.ReadDocument(StubSettings.Get("CheckForUpdatesURL", "versions.json"));
            return (string)versions?["products"]?[name]?[field] ?? string.Empty;
        }

        /// <summary>
        /// True when the product is listed and version is not older than the listed one.
        /// </summary>
        public static bool IsUpToDate(string name, string version)
        {
            try
            {
                string current = GetCurrentVersion(name);
                return current.Length > 0 && new Version(version) >= new Version(current);
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "IsUpToDate(): " + ex.Message);
                return false;
            }
        }

        public static string GetCurrentVersion(string name)
        {
            return Lookup(name, "version");
        }

        public static string GetReleaseNotesURL(string name)
        {
            return Lookup(name, "releaseNotesURL");
        }

        public static string GetInstallerURL(string name)
        {
            return Lookup(name, "installerURL");
        }
    }

    /// <summary>
    /// Records a module's heartbeat on this host in the agent_status table (see stubs.sql).
    /// </summary>
    public class AgentStatus
    {
        private readonly string connectionString;

        public string ModuleName { get; set; } = string.Empty;

        public AgentStatus(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Stores status and active flag, the time of the beat and the time the next one is due.
        /// </summary>
        public void HeartBeat(bool active, string status, int minutes)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                using (MySqlCommand cmd = new MySqlCommand("INSERT INTO agent_status (module, host, active, status, lastBeat, nextBeat) " +
                    "VALUES (@module, @host, @active, @status, NOW(), NOW() + INTERVAL @minutes MINUTE) " +
                    "ON DUPLICATE KEY UPDATE active = VALUES(active), status = VALUES(status), lastBeat = VALUES(lastBeat), nextBeat = VALUES(nextBeat)", conn))
                {
                    cmd.Parameters.AddWithValue("@module", ModuleName);
                    cmd.Parameters.AddWithValue("@host", Environment.MachineName);
                    cmd.Parameters.AddWithValue("@active", active);
                    cmd.Parameters.AddWithValue("@status", status);
                    cmd.Parameters.AddWithValue("@minutes", minutes);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "HeartBeat(): " + ex.Message);
            }
        }
    }
}
