using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZalbeTra.TunerHelper;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TunerHelper.Tests
{
    // Runs the tuner stand-in from stubs/ as its own process and records what it receives.
    public sealed class StandIn : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _received = new List<string>();

        public int Port { get; }

        public StandIn(params string[] units) : this(FreePort(), units) { }

        public StandIn(int port, params string[] units)
        {
            Port = port;
            string exe = typeof(TunerStandIn.Program).Assembly.Location;
            ProcessStartInfo info = new ProcessStartInfo("mono",
                "\"" + exe + "\" " + port + " " + string.Join(" ", units.Select(u => "\"" + u + "\"")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _process = Process.Start(info);
            string first = _process.StandardOutput.ReadLine();
            if (first == null || !first.Contains("listening"))
                throw new InvalidOperationException("stand-in did not start: " + first);
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = _process.StandardOutput.ReadLine()) != null)
                    lock (_received) _received.Add(line);
            });
            reader.IsBackground = true;
            reader.Start();
        }

        public string[] Received
        {
            get { lock (_received) return _received.ToArray(); }
        }

        public void Clear()
        {
            lock (_received) _received.Clear();
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
        }
    }

    // Starts THForm as Main does, in a temporary working folder, and drives it as a user would.
    public sealed class Harness : IDisposable
    {
        private readonly string _oldDir;
        private readonly System.Windows.Forms.Timer _dialogTimer = new System.Windows.Forms.Timer();

        public string Dir { get; }
        public THForm Form { get; private set; }
        public StandIn StandIn { get; private set; }
        // The text of each message box closed so far, "caption: message".
        public List<string> Dialogs { get; } = new List<string>();
        // The file name typed into the next file dialog.
        public string FileName { get; set; }
        // The answer given to the next message boxes.
        public DialogResult Answer { get; set; } = DialogResult.OK;

        public Harness()
        {
            _oldDir = Environment.CurrentDirectory;
            Dir = Path.Combine(Path.GetTempPath(), "th-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            _dialogTimer.Interval = 100;
            _dialogTimer.Tick += (s, e) => CloseDialogs();
        }

        public string ConfigPath { get { return Path.Combine(Dir, "~THConfig.ini"); } }

        public void WriteConfig(string communication, int ipPort, bool debugging = false, bool showCommands = false)
        {
            File.WriteAllText(ConfigPath, "[Tuner Helper Settings]\nCommunication=" + communication +
                "\nBaud Rate=9600\nCOM Port=1\nIP Address=127.0.0.1\nIP Port=" + ipPort +
                "\nDebugging=" + debugging + "\nShow Commands=" + showCommands + "\n");
        }

        // The stand-in with these units, and a config that points the program at it over IP.
        public void StartStandIn(params string[] units)
        {
            StandIn = new StandIn(units);
            WriteConfig("IP", StandIn.Port);
        }

        public void StartDialogCloser()
        {
            _dialogTimer.Start();
        }

        public THForm Start()
        {
            StartDialogCloser();
            Form = new THForm();
            Form.Show();
            Pump(() => false, 300);
            return Form;
        }

        // Starts the program against the stand-in and waits until the first unit is active.
        public THForm StartOnline(params string[] units)
        {
            StartStandIn(units);
            Start();
            // ready when the first unit shows its channel and, for analog types, has its tune ring
            Xunit.Assert.True(Pump(() => TunerManager.GetActiveTuner() == 1 && Control<Label>("lblChannel").Text != string.Empty &&
                (ZalbeTra.TunerHelper.Tuner.IsAtsc(TunerManager.GetTunerType(1)) || TunerManager.TunerHasTuneRing(1))));
            return Form;
        }

        // Waits without a form, for the link classes alone.
        public static bool Wait(Func<bool> done, int ms = 8000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms && !done()) Thread.Sleep(20);
            return done();
        }

        // Waits while the form handles its messages.
        public bool Pump(Func<bool> done, int ms = 8000)
        {
            return Wait(() => { Application.DoEvents(); return done(); }, ms);
        }

        // Waits until the stand-in has received the command, e.g. ">1VT".
        public bool Sent(string cmd, int ms = 8000)
        {
            return Pump(() => StandIn.Received.Contains(cmd), ms);
        }

        // A component of the form by its field name (an image list, a timer).
        public T Field<T>(string name) where T : class
        {
            FieldInfo field = typeof(THForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return field == null ? null : (T)field.GetValue(Form);
        }

        private static Tuner[] Tuners()
        {
            return (Tuner[])typeof(TunerManager).GetField("_tunerArray", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        public static Tuner Tuner(int unit)
        {
            return Tuners()[unit];
        }

        public T Control<T>(string name) where T : Control
        {
            // the form's own field, so that controls of a tab page not shown are found too
            T field = Field<T>(name);
            if (field != null) return field;
            Control[] found = Form.Controls.Find(name, true);
            Xunit.Assert.True(found.Length > 0, name + " not found");
            return (T)found[0];
        }

        public MenuItem Menu(string name)
        {
            return (MenuItem)typeof(THForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        // A user's click: the control's MouseDown then MouseUp (and Click) events.
        public void Click(string name)
        {
            Control c = Control<Control>(name);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            Raise(c, "OnMouseDown", e);
            Raise(c, "OnMouseUp", e);
            Raise(c, "OnClick", e);
            Application.DoEvents();
        }

        // A button held down (MouseDown only) and released.
        public void Press(string name)
        {
            Raise(Control<Control>(name), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        public void Release(string name)
        {
            Raise(Control<Control>(name), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        // Raises an event of the control as its protected On<Event> method does.
        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(e))
                .Invoke(c, new object[] { e });
        }

        private void CloseDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f == Form || !f.Modal) continue;
                ComboBox[] boxes = f.Controls.OfType<ComboBox>().ToArray();
                Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                if (ok != null && FileName != null)
                {
                    // a file dialog: type the file name and press Open or Save
                    boxes.First(b => b.GetType() == typeof(ComboBox) && !b.Text.Contains("*")).Text = FileName;
                    FileName = null;
                    ok.PerformClick();
                    continue;
                }
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Dialogs.Add(f.Text + ": " + (text != null ? text.GetValue(f) : string.Empty));
                f.DialogResult = Answer;
            }
        }

        public void Dispose()
        {
            _dialogTimer.Stop();
            if (Form != null) Form.Dispose();
            // Each THForm subscribes its handlers to these static events; a closed form's
            // handlers are dropped so that the next test's form is the only one told.
            foreach (Type t in new Type[] { typeof(TunerManager), typeof(Rs232Comm), typeof(ThSerialComm), typeof(ThTcpClient) })
            {
                foreach (EventInfo ev in t.GetEvents(BindingFlags.Public | BindingFlags.Static))
                {
                    t.GetField(ev.Name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
            }
            Array.Clear(Tuners(), 0, TunerManager.MAX_TUNERS);
            TunerManager.Reset(true);
            if (StandIn != null) StandIn.Dispose();
            Environment.CurrentDirectory = _oldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
