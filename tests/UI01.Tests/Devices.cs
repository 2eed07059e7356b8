/*
 * Starts and tracks the external processes the UI tests talk to. socat joins each pseudo-terminal
 * pair. A python CA71 script serves one pair for the whole run, and a python transmitter script
 * serves the other and is restarted for each window test. Devices is the shared fixture of the
 * "devices" collection, and test parallelization is turned off, so tests reuse the same ports and
 * the program's static state one after another. ProgramTest resets DeviceControl's statics and
 * builds a fresh FormMain per test, reaches private handlers and fields by reflection, answers
 * modal dialogs from a WinForms timer, and reads registers back through the program's shared
 * Modbus object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UI01;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI01.Tests
{
    /// <summary>
    /// The stand-in transmitter and CA71 from stubs/, each on a socat pty pair whose program end
    /// the tests open, wired as on the bench. The transmitter starts afresh for every test.
    /// </summary>
    public class Devices : IDisposable
    {
        /// <summary>
        /// The program opens this link; socat puts the other end of the pair at the same path plus
        /// "-dev", which is what the script is given.
        /// </summary>
        public const string TransmitterPort = "/tmp/ui01t-tx";
        public const string Ca71Port = "/tmp/ui01t-ca71";
        /// <summary>
        /// Given to both scripts as --wire, so both receive the same path.
        /// </summary>
        public const string Wire = "/tmp/ui01t-wire";
        /// <summary>
        /// Five folders above the test assembly's folder; used as every process's working directory
        /// so the relative "stubs/" script paths resolve from there.
        /// </summary>
        public static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Devices).Assembly.Location), "../../../../.."));

        /// <summary>
        /// Static so that processes from the static Pair and Start calls that tests make themselves
        /// are also killed in Dispose.
        /// </summary>
        private static List<Process> started = new List<Process>();
        private Process transmitter;
        /// <summary>
        /// Filled from the transmitter's output on a reader thread, hence the lock around every
        /// access.
        /// </summary>
        private StringBuilder log = new StringBuilder();

        /// <summary>
        /// Only the CA71 script starts here; the transmitter is left to RestartTransmitter, which
        /// each ProgramTest calls.
        /// </summary>
        public Devices()
        {
            Pair(TransmitterPort);
            Pair(Ca71Port);
            Start("python3", "stubs/ca71.py " + Ca71Port + "-dev --wire " + Wire, null);
        }

        public static Process Pair(string port)
        {
            // Removing links left from an earlier run keeps the wait below from returning before
            // socat has made new ones; File.Delete does nothing for a missing file.
            File.Delete(port);
            File.Delete(port + "-dev");
            Process socat = Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + "-dev", null);
            // Waits at most 50 × 100 ms = 5 s and returns either way, without reporting links that
            // never appeared.
            for (int i = 0; i < 50 && !(File.Exists(port) && File.Exists(port + "-dev")); i++)
            {
                Thread.Sleep(100);
            }
            return socat;
        }

        /// <summary>
        /// Only standard output reaches output; standard error is read with no handler, so its
        /// lines are dropped. With a null output the lines go to a builder nobody keeps.
        /// </summary>
        public static Process Start(string file, string arguments, StringBuilder output)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.WorkingDirectory = Repo;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = info.RedirectStandardError = true;
            Process process = Process.Start(info);
            output = output ?? new StringBuilder();
            process.OutputDataReceived += (s, e) => { lock (output) { output.AppendLine(e.Data); } };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            started.Add(process);
            return process;
        }

        public void RestartTransmitter()
        {
            StopTransmitter();
            lock (log)
            {
                log.Clear();
            }
            transmitter = Start("python3", "stubs/transmitter.py " + TransmitterPort + "-dev --watch " + TransmitterPort + " --wire " + Wire, log);
            // Polls every 20 ms with no time limit until the new script has printed the text
            // checked for here.
            while (!TransmitterLog.Contains("stand-in"))
            {
                Thread.Sleep(20);
            }
        }

        public void StopTransmitter()
        {
            // transmitter is null before the first restart; WaitForExit makes sure the old process
            // is gone before a new one is started on the same port.
            if (transmitter != null && !transmitter.HasExited)
            {
                transmitter.Kill();
                transmitter.WaitForExit();
            }
        }

        public string TransmitterLog
        {
            get { lock (log) { return log.ToString(); } }
        }

        /// <summary>
        /// Kills every recorded process still running, including socat pairs made by tests, without
        /// waiting for them to exit.
        /// </summary>
        public void Dispose()
        {
            started.FindAll(p => !p.HasExited).ForEach(p => p.Kill());
        }
    }

    [CollectionDefinition("devices")]
    public class DevicesCollection : ICollectionFixture<Devices>
    {
    }

    /// <summary>
    /// A main window as the program makes it, set to the stand-in transmitter, with helpers to
    /// reach its private members and to answer the dialogs it opens.
    /// </summary>
    [Collection("devices")]
    public abstract class ProgramTest : IDisposable
    {
        protected Devices devices;
        protected FormMain form;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a freshly started
        /// transmitter and a new window. The statics are reset because an earlier test may have
        /// changed them, and station ID 1 matches the unit that Read and ReadFloat address.
        /// </summary>
        protected ProgramTest(Devices devices)
        {
            this.devices = devices;
            devices.RestartTransmitter();
            DeviceControl.portName = Devices.TransmitterPort;
            DeviceControl.baudIndex = DeviceControl.dataTypeIndex = 0;
            DeviceControl.unitTargetStationID = 1;
            DeviceControl.factoryModeEnabled = false;
            form = new FormMain();
            form.Show();
            Pump(100);
        }

        /// <summary>
        /// Closing the shared Modbus connection and clearing portOpen lets the next test's Open
        /// start from a closed port.
        /// </summary>
        public virtual void Dispose()
        {
            form.Close();
            form.Dispose();
            Modbus_Poll.modbus.Close();
            DeviceControl.portOpen = false;
        }

        /// <summary>
        /// The tests have no separate UI thread, so this runs the message loop on the test thread
        /// in 10 ms steps to let window messages and timers be handled.
        /// </summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Finds an instance method, public or not, on the runtime type; an overloaded name throws
        /// AmbiguousMatchException. Unwrapping TargetInvocationException lets tests see the
        /// method's own exception type.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// GetField on the runtime type does not find private fields declared in base classes, so
        /// the field must be declared on the target's own class.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        protected T Control<T>(string name)
        {
            return Get<T>(form, name);
        }

        /// <summary>
        /// Runs the handler directly with a null sender, so no real click or focus change happens.
        /// </summary>
        protected void Click(string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action; each modal dialog it opens is handed to answer on the UI thread. Returns
        /// the dialogs' titles.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer)
        {
            List<string> titles = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            // action blocks in ShowDialog on this thread; the modal message loop keeps this timer
            // running, so answer is called inside that loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // seen keeps a dialog that stays open over several ticks from being answered
                    // twice; returning after one answer handles at most one dialog per tick.
                    if (dialog.Modal && dialog.Visible && seen.Add(dialog))
                    {
                        titles.Add(dialog.Text);
                        answer(dialog);
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally so the timer never fires into later tests, even when action
                // throws.
                timer.Dispose();
            }
            return titles;
        }

        public static List<string> Dismiss(Action action)
        {
            return Answer(action, dialog => dialog.Close());
        }

        /// <summary>
        /// Types a path into a file dialog and presses its Save or Open button.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            // Takes the first editable drop-down combo box and the first button whose text
            // contains Save or Open anywhere in the dialog's control tree; if either is missing
            // this throws NullReferenceException.
            Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Find<Button>(dialog, b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
        }

        /// <summary>
        /// Depth-first in Controls order, testing each child before its descendants; returns null
        /// when nothing matches.
        /// </summary>
        public static T Find<T>(Control parent, Predicate<T> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && match(found))
                {
                    return found;
                }
                found = Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        protected void Open()
        {
            Click("openToolStripMenuItem_Click");
            // The Modbus status text is the failure message, so a failed open shows its cause.
            Assert.True(DeviceControl.portOpen, Modbus_Poll.modbus.modbusStatus);
        }

        protected ushort[] Read(ushort start, ushort count)
        {
            ushort[] regs = new ushort[count];
            Assert.True(Modbus_Poll.modbus.ReadUInt16(1, start, count, ref regs), Modbus_Poll.modbus.modbusStatus);
            return regs;
        }

        protected float ReadFloat(ushort start)
        {
            float[] value = new float[1];
            Assert.True(Modbus_Poll.modbus.ReadFloat(1, start, 1, ref value), Modbus_Poll.modbus.modbusStatus);
            return value[0];
        }
    }
}
