/*
 * Drives the main window through its event handlers, called by name, and checks what it shows or
 * hands to the system. Each test does its window work inside Ui.Run, disposes the main form
 * itself, and asserts on captured values afterwards. Dialogs are handled by a Modals scope built
 * with one handler per expected dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Whois_Extractor_v2._8.Tests
{
    public class WindowTests
    {
        [Fact]
        public void About_ShowsTheNameTheVersionAndThatTheCopyIsUnregistered()
        {
            // Filled inside the dialog handler and asserted only after Ui.Run returns.
            string[] shown = null;
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow();
                using (new Modals(about =>
                {
                    // The label texts are sorted so the comparison does not depend on the order of
                    // the controls.
                    shown = about.Controls.OfType<Label>().Select(label => label.Text).OrderBy(text => text).ToArray();
                    about.Close();
                }))
                {
                    Ui.Click(main, "aboutToolStripMenuItem_Click");
                }
                main.Dispose();
            });
            Assert.Equal(new[] { "This copy is not registered (trial).", "Whois Extractor 2.8.0" }, shown);
        }

        /// <summary>
        /// An xdg-open of the test's own on PATH writes down what the program asks it to open.
        /// </summary>
        [Fact]
        public void HelpWebsiteAndDoubleClick_OpenThroughTheSystem()
        {
            string dir = Path.Combine(Path.GetTempPath(), "whois-open-" + Guid.NewGuid().ToString("N"));
            string log = Path.Combine(dir, "opened.txt");
            Directory.CreateDirectory(dir);
            // The script appends its first argument as one line to the log, so each open request
            // leaves exactly one line.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
            // Without the execute bit the script on PATH could not be run.
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending puts this directory ahead of any system xdg-open.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.MainWindow("example.com");
                    Ui.Click(main, "contentsToolStripMenuItem_Click");
                    Ui.Click(main, "toolStripMenuItem3_Click");
                    // The double-click handler acts on the selected row, so one must be selected
                    // first.
                    Ui.List(main).Items[0].Selected = true;
                    Ui.Click(main, "listView1_DoubleClick");
                    main.Dispose();
                });
                // Opens run as separate processes, so this polls up to 50 times 100 ms (5 seconds)
                // until three lines appear.
                for (int wait = 0; wait < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 3); wait++)
                {
                    Thread.Sleep(100);
                }
                // Ordinal sorting removes any dependence on the order in which the three processes
                // finished.
                Assert.Equal(new[] { "WhoisExtractorv28.chm", "http://www.example.com", "http://www.vendor.example" }, File.ReadAllLines(log).OrderBy(line => line, StringComparer.Ordinal));
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "WhoisExtractorv28.chm")));
            }
            finally
            {
                // Restored in finally so a failing assertion does not leave the fake opener on
                // PATH or the directory behind.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Window_QuitAsksFirstMinimisesMovesAndShowsTheTime()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow();
                using (Modals modals = new Modals(Modals.Reply(DialogResult.No), Modals.Reply(DialogResult.No), Modals.Reply(DialogResult.No)))
                {
                    Ui.Click(main, "ToolQuitButton_Click");
                    Ui.Click(main, "quitMenuItem_Click");
                    Ui.Click(main, "button1_Click");
                    Assert.Equal(Enumerable.Repeat("Quit : Do you want to quit application ?", 3), modals.Seen);
                }
                Assert.True(main.Visible);

                Ui.Call(main, "Form1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Ui.Call(main, "Form1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 10, 20, 0));
                // A drag keeps the grab offset, so with the cursor at (500, 300) the window sits
                // at Left 490, Top 280.
                Assert.Equal(Control.MousePosition.X - 10, main.Left);
                Assert.Equal(Control.MousePosition.Y - 20, main.Top);

                Ui.Call(main, "timer1_Tick", null, EventArgs.Empty);
                // Parse throws unless the tick wrote a readable time, which fails the test.
                DateTime.Parse(Ui.Get<ToolStripStatusLabel>(main, "TimeStatusLabel").Text);

                // Xvfb has no window manager to iconify the window, so only the handler's own resize
                // can be seen here.
                Ui.Click(main, "button2_Click");
                Assert.Equal(new System.Drawing.Size(715, 470), main.ClientSize);
                main.Dispose();
            });
        }
    }
}
