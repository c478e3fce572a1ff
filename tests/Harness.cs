/*
 * Drives the program's main window end to end for xUnit tests. A static background STA thread
 * takes queued actions, and Run queues each test there: it builds a fresh Harness, reloads the
 * test database, runs the test, then stops the form and the renderers. Before calling Start, a
 * test sets public fields such as channels, passwords, preferences and dialog answers. Start
 * resets Globals, writes the JSON files into a per-test temp folder and shows FormMain. A 50 ms
 * timer answers modal dialogs while the test waits in Pump, and Renderer objects record the JSON
 * lines sent to their loopback ports.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Chameleon_Branding_Player.Tests
{
    /// <summary>
    /// Runs the program's main window as Program does, on a UI thread of its own, against the
    /// test database (db/schema.sql, stubs/stubs.sql and db/sample.sql loaded into branding_test),
    /// a Flow document and a channels file of the test's own. Dialogs are answered as a user would.
    /// </summary>
    public class Harness
    {
        /// <summary>
        /// Every Run drops and recreates this database. Overlapping tests would wipe each other's
        /// data, so the assembly attribute above keeps test collections from running in parallel.
        /// </summary>
        public const string Database = "branding_test";
        /// <summary>
        /// Names no database, so Connect(false) can reach the server before branding_test exists.
        /// Allow User Variables lets the SQL use @ user variables without the connector taking them
        /// for missing parameters.
        /// </summary>
        public const string Server = "server=localhost;port=3306;user id=branding;password=branding;Allow User Variables=True";
        /// <summary>
        /// Found once per process by walking up from the test output folder to the first folder
        /// that holds db/schema.sql. The SQL scripts are read relative to it.
        /// </summary>
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// A new GUID-named temp folder for each Harness, so each test writes its channels,
        /// triggers, preferences and flow files to a place of its own.
        /// </summary>
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "branding-tests", Guid.NewGuid().ToString("N"))).FullName;
        // Branding command port of each sample channel (News 1, Sports 2, Movies 3), free ones
        public readonly Dictionary<int, int> Ports = new Dictionary<int, int>();
        /// <summary>
        /// Texts of the message boxes AnswerDialogs has answered, in the order it found them.
        /// </summary>
        public readonly List<string> MessageBoxes = new List<string>();
        /// <summary>
        /// Filled by the Application.ThreadException handler on the UI thread. Run asserts it is
        /// empty after the test body.
        /// </summary>
        public readonly List<Exception> Errors = new List<Exception>();
        /// <summary>
        /// Channel() appends to it, and Start writes it as the channels file when it is not empty.
        /// </summary>
        public List<Channel> Channels = new List<Channel>();
        /// <summary>
        /// Copied into Globals.flowPassword. The document Start writes lists user demo with
        /// password demo, so any other value makes the credentials wrong.
        /// </summary>
        public string FlowPassword = "demo";
        /// <summary>
        /// When false, Start points Globals.flowURL at flow.json.missing, a file it never writes.
        /// </summary>
        public bool FlowReadable = true;
        /// <summary>
        /// Copied into Globals.MySQLPassword. StartTests sets it empty and then answers FormDB with
        /// the real password.
        /// </summary>
        public string DatabasePassword = "branding";
        // Written as the preferences file that FormDB and FormPrefs save
        public JObject Preferences = new JObject();
        /// <summary>
        /// How FormShowPrefsQuestion is answered: true gives OK, false gives Cancel.
        /// </summary>
        public bool ShowPreferences = false;
        /// <summary>
        /// The DialogResult given to each message box the timer closes.
        /// </summary>
        public DialogResult MessageBoxAnswer = DialogResult.OK;
        // Answers any other dialog that opens
        public Action<Form> OnDialog;
        /// <summary>
        /// Set by Start. Stop closes and disposes it unless it is already disposed.
        /// </summary>
        public FormMain Form;

        /// <summary>
        /// Every Renderer made through Renderer(). Stop disposes them so their listeners and
        /// sockets close between tests.
        /// </summary>
        private readonly List<Renderer> renderers = new List<Renderer>();
        /// <summary>
        /// Created by the first Start only, so calling Start again reuses the running timer.
        /// </summary>
        private System.Windows.Forms.Timer dialogTimer;

        // Mono's Windows Forms posts to the first UI thread of the process, so every test runs on this one.
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();
        /// <summary>
        /// The Harness of the test now running. The ThreadException handler is registered once, and
        /// it adds errors to whichever Harness this names.
        /// </summary>
        private static Harness current;

        /// <summary>
        /// Starts the one UI thread when the type is first used. It is a background thread, so its
        /// endless wait on the queue does not keep the test process alive, and it runs as STA as
        /// Windows Forms needs.
        /// </summary>
        static Harness()
        {
            Thread thread = new Thread(() =>
            {
                // Unhandled exceptions from UI event handlers are recorded instead of shown, and
                // they fail the test in Run.
                Application.ThreadException += (s, e) => current.Errors.Add(e.Exception);
                foreach (Action work in uiWork.GetConsumingEnumerable())
                    work();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs a test on the UI thread with a new test database.
        /// </summary>
        public static void Run(Action<Harness> test)
        {
            // The test runs on the UI thread, so its exception is stored here and rethrown on the
            // calling thread. The wrapper keeps the same message and holds the original as
            // InnerException.
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // Run blocks on done until the queued body has finished, so tests run strictly one
                // after another on the UI thread.
                uiWork.Add(() =>
                {
                    // current is set before the database loads, so errors raised during loading or
                    // the test are recorded on this Harness.
                    Harness h = current = new Harness();
                    try
                    {
                        h.LoadDatabase();
                        test(h);
                        // A test whose asserts passed still fails if any UI exception was
                        // recorded.
                        Assert.Empty(h.Errors);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    finally
                    {
                        // Runs whether the test passed or failed, so this test's form, timer and
                        // renderers are shut down before done releases the caller.
                        h.Stop();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// TrimEnd('/') removes the trailing slash that BaseDirectory carries. Without it,
        /// GetDirectoryName would return the same folder. For example, /repo/tests/bin/ becomes
        /// /repo/tests/bin and then /repo/tests.
        /// </summary>
        private static string FindRoot(string dir)
        {
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        #region Database
        private void LoadDatabase()
        {
            // The DROP and CREATE run with no database selected (false), because branding_test may
            // not exist yet.
            Execute("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database + " CHARACTER SET utf8mb4", false);
            using (MySqlConnection connection = Connect())
            {
                // The scripts run in this order on one connection, so the schema exists before the
                // stub and sample rows go in.
                foreach (string file in new[] { "db/schema.sql", "stubs/stubs.sql", "db/sample.sql" })
                    new MySqlScript(connection, File.ReadAllText(Path.Combine(Root, file))).Execute();
            }

            // Gives sample channels 1 to 3 each a loopback port that was free a moment ago. Tests
            // read the chosen ports back from Ports.
            for (int id = 1; id <= 3; id++)
            {
                Ports[id] = FreePort();
                Execute("UPDATE branding_player SET port=@p0 WHERE channelID=@p1", true, Ports[id], id);
            }
        }

        /// <summary>
        /// With database false the database name is left out, for statements that run before
        /// branding_test exists. The caller owns and disposes the open connection.
        /// </summary>
        public static MySqlConnection Connect(bool database = true)
        {
            MySqlConnection connection = new MySqlConnection(Server + (database ? ";database=" + Database : string.Empty));
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Runs SQL on the test database with the values as @p0, @p1...
        /// </summary>
        public static void Execute(string sql, bool database = true, params object[] values)
        {
            // Opens a new connection for each call, so statements share no session state. Because
            // database comes before values, a call with values must pass database explicitly.
            using (MySqlConnection connection = Connect(database))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                // Values bind by position. For example, Execute(sql, true, 5000, 1) sets @p0 to
                // 5000 and @p1 to 1.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Always runs against branding_test and returns the first column of the first row, as
        /// ExecuteScalar gives it.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection connection = Connect())
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }
        #endregion Database

        #region The program
        /// <summary>
        /// A channel of the sample data for the channels file.
        /// </summary>
        public Channel Channel(string group, string name, Renderer program = null, Renderer preview = null, bool onair = true)
        {
            // onair defaults to true. A channel with no renderer keeps the default IP and port
            // fields of Channel.
            Channel channel = new Channel { contentGroup = group, channel = name, onair = onair };
            if (program != null)
            {
                // Sends the channel's program output to the renderer's loopback listener, which
                // records every line it receives.
                channel.cgIP = "127.0.0.1";
                channel.cgPort = program.Port;
            }
            if (preview != null)
            {
                channel.previewIP = "127.0.0.1";
                channel.previewPort = preview.Port;
            }
            // Only channels added before Start reach the channels file, because Start serializes
            // Channels at that moment.
            Channels.Add(channel);
            return channel;
        }

        /// <summary>
        /// Starts FormMain as Program does, with the settings FormDB would have saved.
        /// </summary>
        public void Start()
        {
            // Runs Globals' static initializer again, so static state left by the previous test is
            // reset before the new paths are set.
            typeof(Globals).TypeInitializer.Invoke(null, null);
            Globals.channelsFile = Path.Combine(Dir, "channels.json");
            Globals.triggersFile = Path.Combine(Dir, "triggers.json");
            Globals.preferencesFile = Path.Combine(Dir, "preferences.json");

            string flow = Path.Combine(Dir, "flow.json");
            // The document holds database preferences that point at branding_test, and one user,
            // demo, with the content groups Global and East.
            File.WriteAllText(flow, new JObject(
                new JProperty("preferences", new JObject(new JProperty("DBLocation", "localhost"), new JProperty("DBName", Database), new JProperty("DBPort", "3306"))),
                new JProperty("users", new JArray(JObject.Parse("{ 'user': 'demo', 'password': 'demo', 'contentGroups': { 'Global': 1, 'East': 2 } }")))).ToString());
            // AbsoluteUri turns the local path into a file URI. With FlowReadable false the URI
            // names a file that does not exist.
            Globals.flowURL = new Uri(FlowReadable ? flow : flow + ".missing").AbsoluteUri;
            Globals.flowUserid = "demo";
            Globals.flowPassword = FlowPassword;
            Globals.MySQLUserid = "branding";
            Globals.MySQLPassword = DatabasePassword;
            // Written only when a test set preferences, so otherwise no preferences file is
            // present at start.
            if (Preferences.Count > 0)
                File.WriteAllText(Globals.preferencesFile, Preferences.ToString());
            // With no channels, no channels file is written.
            if (Channels.Count > 0)
                File.WriteAllText(Globals.channelsFile, JsonConvert.SerializeObject(Channels));

            if (dialogTimer == null)
            {
                // A WinForms timer ticks on the UI thread even inside the modal loops of
                // ShowDialog and MessageBox, so it can answer dialogs while FormMain's code is
                // blocked waiting on them.
                dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
                dialogTimer.Tick += AnswerDialogs;
                dialogTimer.Start();
            }

            // FormMain's constructor and Show run here on the UI thread. Any dialog they open is
            // answered by the timer.
            Form = new FormMain();
            Form.Show();
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // ToList takes a copy first, because setting DialogResult closes a dialog and so
            // changes Application.OpenForms during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (dialog is FormShowPrefsQuestion)
                {
                    dialog.DialogResult = ShowPreferences ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (dialog.GetType().Name == "MessageBoxForm")
                {
                    // The message box form is a non-public Mono type, so it is matched by type
                    // name and its text is read by reflection from the private field msgbox_text.
                    MessageBoxes.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                    dialog.DialogResult = MessageBoxAnswer;
                }
                else if (OnDialog != null)
                {
                    // Other modal dialogs, such as FormDB and FormPrefs, go to the test's handler.
                    // Ticks repeat every 50 ms, so the handler may be called again for the same
                    // dialog until it closes. With no handler set, the dialog stays open.
                    OnDialog(dialog);
                }
            }
        }

        public void Stop()
        {
            if (dialogTimer != null)
                dialogTimer.Stop();
            if (Form != null && !Form.IsDisposed)
            {
                // Sets FormMain's private shutdown field to true before Close. In the tray test, a
                // plain Close only hides the window.
                Field<bool>("shutdown", true);
                Form.Close();
                Form.Dispose();
            }
            // Disposing stops each renderer's listener and closes its connections, which ends its
            // threads.
            renderers.ForEach(r => r.Dispose());
        }

        public RadGridView Grid
        {
            // Searches all nested controls for gridChannels on each access, and throws if it is
            // not there.
            get { return (RadGridView)Form.Controls.Find("gridChannels", true)[0]; }
        }

        /// <summary>
        /// The grid's rows as "group:name" -> the row's cells.
        /// </summary>
        public Dictionary<string, object[]> Rows()
        {
            // The key is cell 1, so two rows with the same group:name make Add throw. The values
            // are cells 0 to 3; the tests read cell 0 as the timecode, cell 2 as the port and cell
            // 3 as the on-air flag.
            Dictionary<string, object[]> rows = new Dictionary<string, object[]>();
            for (int i = 0; i < Grid.Rows.Count; i++)
                rows.Add((string)Grid.Rows[i].Cells[1].Value, Enumerable.Range(0, 4).Select(j => Grid.Rows[i].Cells[j].Value).ToArray());
            return rows;
        }

        /// <summary>
        /// Clicks a menu item of FormMain by its name.
        /// </summary>
        public void Click(string menuItem)
        {
            // The argument is FormMain's private field name for the menu item, not its caption.
            // PerformClick runs the handler at once on this thread.
            Field<ToolStripMenuItem>(menuItem).PerformClick();
        }

        /// <summary>
        /// Reads (or with a value, writes) a private field of FormMain.
        /// </summary>
        public T Field<T>(string name, object value = null)
        {
            FieldInfo field = typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            // A null value means read only, so this method cannot set a field to null.
            if (value != null)
                field.SetValue(Form, value);
            return (T)field.GetValue(Form);
        }

        public static T Control<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too and takes the first control with that Name. It throws
            // if none is found.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Lets the program run until the condition holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> until, double seconds = 10)
        {
            // DoEvents lets FormMain's timers, the dialog timer and other posted work run while
            // the test waits. The condition is checked about every 10 ms, and once more after the
            // deadline, so a condition that turns true at the very end still counts.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until())
                    return true;
                Thread.Sleep(10);
            }
            return until();
        }
        #endregion The program

        #region Outside programs
        public Renderer Renderer()
        {
            Renderer renderer = new Renderer();
            renderers.Add(renderer);
            return renderer;
        }

        /// <summary>
        /// Sends text to a port on this machine, as another program or the automation system does.
        /// </summary>
        public static void Send(int port, string text)
        {
            // No line terminator is added, and the text is encoded with Encoding.Default.
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                byte[] data = Encoding.Default.GetBytes(text);
                client.GetStream().Write(data, 0, data.Length);
                // Pumps for 0.3 s before the client is disposed, so the program can read and act
                // on the data while the connection is still open.
                Pump(() => false, 0.3);
            }
        }

        public static int FreePort()
        {
            // Port 0 makes the OS choose an unused port. The listener stops right away, so the
            // caller can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
        #endregion Outside programs
    }

    /// <summary>
    /// Plays a graphics renderer: a listener on loopback that keeps every JSON line it receives.
    /// </summary>
    public class Renderer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose. The constructor reads the chosen port into Port after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Reader threads add to this list while the test reads it, so every access locks it.
        /// </summary>
        private readonly List<JObject> received = new List<JObject>();
        /// <summary>
        /// Kept so Dispose can close each accepted connection.
        /// </summary>
        private readonly List<TcpClient> clients = new List<TcpClient>();
        public readonly int Port;

        public Renderer()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Accept runs on its own background thread and starts one more thread per connection,
            // so the program can hold several connections at once.
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Read(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is InvalidOperationException)
            {
                // stopped, before or while accepting (ObjectDisposedException is an InvalidOperationException)
            }
        }

        private void Read(TcpClient client)
        {
            try
            {
                using (StreamReader reader = new StreamReader(client.GetStream()))
                {
                    string line;
                    // ReadLine returns null when the program closes its side, which ends the loop.
                    // Each line is parsed as one JSON object.
                    while ((line = reader.ReadLine()) != null)
                        lock (received)
                            received.Add(JObject.Parse(line));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
            {
                // closed, or closed by Dispose before or while reading (ObjectDisposedException is an InvalidOperationException)
            }
        }

        public List<JObject> Received
        {
            // Returns a copy made under the lock, so callers can enumerate it while readers keep
            // adding.
            get { lock (received) return received.ToList(); }
        }

        /// <summary>
        /// Waits for a line with the action (and the asset name), letting the program run.
        /// </summary>
        public JObject WaitFor(string action, string name = null, double seconds = 10)
        {
            // Matches action, and name only when name is given. WaitFor("hideall") therefore takes
            // any hideall line.
            Func<JObject> find = () => Received.FirstOrDefault(m => (string)m["action"] == action && (name == null || (string)m["name"] == name));
            // Keeps the UI thread pumping while waiting, so the program can keep sending.
            Harness.Pump(() => find() != null, seconds);
            JObject found = find();
            // Fails with the action and name when nothing matched by the deadline. Otherwise it
            // returns the first matching line.
            Assert.True(found != null, "The renderer received no " + action + " " + name);
            return found;
        }

        /// <summary>
        /// Stopping the listener makes AcceptTcpClient throw, which ends Accept. Closing the
        /// clients makes the readers' ReadLine end or throw, and Read catches that.
        /// </summary>
        public void Dispose()
        {
            listener.Stop();
            lock (clients)
                clients.ForEach(c => c.Close());
        }
    }
}
