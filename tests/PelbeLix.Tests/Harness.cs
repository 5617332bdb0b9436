using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelbeLix.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread that holds the program's one main window, as the
    /// program has one. Message boxes that open meanwhile are closed and their texts kept.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Form1 form;
        public static readonly List<string> MessageBoxes = new List<string>();

        /// <summary>
        /// The worker is a background thread, so it does not keep the test process alive, and it
        /// runs in a single-threaded apartment as Windows Forms expects. It takes queued actions
        /// one at a time, in order.
        /// </summary>
        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// The form is made and shown on the first call only and reused after that. MessageBoxes is
        /// cleared before each body, so it holds only the current test's boxes.
        /// ExceptionDispatchInfo rethrows the body's exception with its original stack trace.
        /// </summary>
        public static void Run(Action<Form1> body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (form == null)
                        {
                            form = new Form1();
                            form.Show();
                            // A Windows Forms timer ticks on the UI thread and only while its
                            // messages are pumped, so boxes are closed during WaitUntil or Pump,
                            // not while a body runs without pumping.
                            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                            closer.Tick += CloseMessageBoxes;
                            closer.Start();
                        }
                        MessageBoxes.Clear();
                        body(form);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                // Message boxes are told apart by a private instance field named msgbox_text;
                // forms without it, and hidden ones, are left alone.
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && open.Visible)
                {
                    MessageBoxes.Add((string)text.GetValue(open));
                    open.Close();
                }
            }
        }

        public static void WaitUntil(Func<bool> condition, string what, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    throw new TimeoutException("Timed out waiting for " + what + "\nLog:\n" + Log(form));
                Pump(10);
            }
        }

        /// <summary>
        /// The do-while pumps at least once, even for zero milliseconds.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Type.GetField does not return private fields declared in a base class, so each type up
        /// the chain is asked in turn. The first match wins, and MissingFieldException follows when
        /// no type has the name.
        /// </summary>
        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static void Set(object owner, string field, object value)
        {
            // Unlike Get, this searches only the object's own type and only non-public fields. An
            // unknown name gives a null FieldInfo and so a NullReferenceException.
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        /// <summary>
        /// Clicks as a user does, also on a tab that is not shown.
        /// </summary>
        public static void Click(object owner, string button)
        {
            Control control = Get<Control>(owner, button);
            // Calling the protected OnClick raises the Click event directly, without the mouse
            // messages a real click goes through.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The log pane's rows as "EventType: Message".
        /// </summary>
        public static string Log(Form1 window)
        {
            if (window == null)
                return "";
            DataGridView log = Get<DataGridView>(window, "dgvLog");
            StringBuilder text = new StringBuilder();
            foreach (DataGridViewRow row in log.Rows)
                text.AppendLine(row.Cells[1].Value + ": " + row.Cells[2].Value);
            return text.ToString();
        }
    }

    /// <summary>
    /// The bridge stand-in of stubs/Bridge as a child process.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;
        readonly StringBuilder output = new StringBuilder();

        public static string RepositoryFile(params string[] parts)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binary's folder to the first ancestor that holds a stubs
            // folder.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return Path.Combine(new[] { dir.FullName }.Concat(parts).ToArray());
        }

        public StandIn(string arguments, string netns = null)
        {
            // Takes the first Bridge.exe found anywhere under stubs/Bridge/bin, so with several
            // builds the choice follows the order GetFiles returns.
            string exe = Directory.GetFiles(RepositoryFile("stubs", "Bridge", "bin"), "Bridge.exe", SearchOption.AllDirectories).First();
            ProcessStartInfo start = netns == null
                ? new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
                : new ProcessStartInfo("ip", "netns exec " + netns + " mono \"" + exe + "\" " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            process = new Process { StartInfo = start };
            // Output and error lines arrive on other threads and are merged into one buffer under
            // its lock. The null Data that ends each stream adds an empty line.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }
}
