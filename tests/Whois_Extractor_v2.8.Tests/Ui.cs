/*
 * Helpers shared by both test classes. Ui keeps one STA thread that runs each test body in turn,
 * reaches the forms' private handlers and fields by reflection, and reads and clears the licence
 * and whois-list registry keys. Modals answers dialogs from a WinForms timer on that same thread.
 * The timer only ticks while code on the thread pumps messages, as a modal dialog, DoEvents or
 * Application.Run do. WhoisServer starts a python3 script on a free local port and routes web
 * requests through it. These helpers share static state, the registry and the default proxy, so
 * the assembly attribute turns off parallel test runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Whois_Extractor_v2._8.Tests
{
    /// <summary>
    /// Runs test bodies on a UI thread of their own, calls the forms' private members, and keeps
    /// the registry keys the program uses clean.
    /// </summary>
    internal static class Ui
    {
        internal const string MachineKey = "Software\\Microsoft\\extwhois2.8";
        internal const string UserKey = "Software\\extwhois2.8";

        /// <summary>
        /// Never completed, so the UI thread's consuming loop waits for more work for the life of
        /// the process.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// Runs body on the one UI thread of the test process (Mono's WinForms posts completions to
        /// the thread that first made a window), and rethrows what it throws.
        /// </summary>
        internal static void Run(Action body)
        {
            // The lock makes sure the thread is started once, even if Run is entered from two
            // threads at the same time.
            lock (work)
            {
                if (uiThread == null)
                {
                    uiThread = new Thread(() =>
                    {
                        // The loop runs each queued body directly and is not a message loop.
                        // Windows get messages only while a body pumps them.
                        foreach (Action action in work.GetConsumingEnumerable())
                        {
                            action();
                        }
                    });
                    // A background thread does not keep the process alive in its endless loop, and
                    // STA has to be set before the thread starts and WinForms makes a window.
                    uiThread.IsBackground = true;
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.Start();
                }
            }
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    done.Set();
                });
                done.WaitOne();
            }
            if (failure != null)
            {
                // Wrapping keeps the original exception, with its own stack trace, as the inner
                // exception, while this throw happens on the test's thread.
                throw new Exception(failure.Message, failure);
            }
        }

        private static Thread uiThread;

        internal static object Call(object target, string method, params object[] args)
        {
            try
            {
                // Instance methods of any visibility are found by name. A throwing call arrives
                // wrapped in TargetInvocationException and is unwrapped, so tests see the
                // handler's own exception type.
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        internal static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        internal static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            // GetField does not return private fields declared on a base class. The lookup
            // therefore walks up from the runtime type until it reaches a class that declares the
            // field.
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Removes the licence copies and the stored whois lists.</summary>
        internal static void CleanRegistry()
        {
            // With false, a missing key is ignored, so cleaning an already clean registry does not
            // throw.
            Registry.LocalMachine.DeleteSubKeyTree(MachineKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(UserKey, false);
            Registry.LocalMachine.DeleteSubKeyTree("Software\\Whoisvalues", false);
        }

        internal static string Machine(string name)
        {
            // Convert.ToString turns a missing value, which GetValue returns as null, into an
            // empty string.
            return Convert.ToString(Registry.LocalMachine.OpenSubKey(MachineKey).GetValue(name));
        }

        internal static string User(string name)
        {
            return Convert.ToString(Registry.CurrentUser.OpenSubKey(UserKey).GetValue(name));
        }

        /// <summary>A fresh main window, shown, unregistered, with the given domains typed in.</summary>
        internal static Form1 MainWindow(params string[] domains)
        {
            // These static flags outlive any window, so they are reset before each new main window
            // is made.
            CommonClass.IsRegistered = false;
            CommonClass.IsBusy = false;
            CommonClass.Stopped = false;
            Form1 form = new Form1();
            form.Show();
            foreach (string domain in domains)
            {
                // Each domain is entered through the text box and the Add handler, the same path a
                // user takes.
                form.textBox1.Text = domain;
                Click(form, "Adddomainbutton_Click");
            }
            return form;
        }

        internal static ListView List(Form1 form)
        {
            return Get<ListView>(form, "listView1");
        }

        internal static string Cell(Form1 form, int row, int column)
        {
            // SubItems[0] is the item's own text, so the field columns the tests read start at 1.
            return List(form).Items[row].SubItems[column].Text;
        }

        internal static string RepoFile(string path)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, path)))
            {
                // Trimming the trailing separator makes GetDirectoryName move up one level each
                // time, for example from a/bin/Debug/ to a/bin/Debug and then to a/bin.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, path);
        }

        internal static int FreePort()
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once, so the
            // number can be used to start a server or as a port with nothing listening.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// Answers the modal windows a job opens, one step each, from a timer on the UI thread; a
    /// window with no step left is closed (a message box with OK, which is not Yes).
    /// </summary>
    internal sealed class Modals : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        private readonly Queue<Action<Form>> steps;
        /// <summary>
        /// Holds a dialog from the moment its step is posted until the step has run, so the next
        /// 100 ms tick does not record or answer it a second time.
        /// </summary>
        private readonly HashSet<Form> busy = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        internal Modals(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            timer.Interval = 100;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        internal static Action<Form> Reply(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        private void Answer()
        {
            Form top = null;
            // The last modal, visible form in OpenForms is taken, so with nested dialogs the
            // latest one opened is answered first.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && form.Visible && !form.IsDisposed)
                {
                    top = form;
                }
            }
            if (top == null || busy.Contains(top))
            {
                return;
            }
            busy.Add(top);
            // msgbox_text is a private field of Mono's message box form. Any form without it is
            // treated as an ordinary window.
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            Seen.Add(top.Text + ": " + (text != null ? text.GetValue(top) : ""));
            // A queued step is used whatever kind of window is up. With no steps left, a message
            // box gets OK and any other form is closed.
            Action<Form> step = steps.Count > 0 ? steps.Dequeue() : (text != null ? Reply(DialogResult.OK) : (f => f.Close()));
            // The step is posted, not run inside Tick, so it runs from the dialog's own message
            // loop after the tick returns. Setting DialogResult on a modal form ends that loop.
            top.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    step(top);
                }
                finally
                {
                    busy.Remove(top);
                }
            });
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The stand-in whois server from stubs/, on a free port of 127.0.0.1, used as the proxy of
    /// every web request of the test process.
    /// </summary>
    public sealed class WhoisServer : IDisposable
    {
        private readonly Process server;

        public WhoisServer()
        {
            int port = Ui.FreePort();
            // The script path is found by searching upward from the test output, and the chosen
            // port is its only argument.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Ui.RepoFile("stubs/whois_server/server.py") + "\" " + port) { UseShellExecute = false });
            // Polls by connecting every 100 ms, and the server counts as ready once a connection
            // succeeds. After 51 failed waits, about five seconds, the 52nd failure is rethrown.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    if (tries > 50)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
            // From here on, every web request that has no proxy of its own goes to this server.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public void Dispose()
        {
            // Ends the python3 process once the test class that uses the fixture has finished.
            server.Kill();
        }
    }
}
