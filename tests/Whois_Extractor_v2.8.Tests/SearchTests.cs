/*
 * Drives the whois search through the main window. The requests go to a local server that the
 * WhoisServer fixture starts once for the class and sets as the proxy of every web request. Each
 * test builds a fresh main window with Ui.MainWindow, calls the toolbar handlers on the UI thread
 * and reads the results from the list view. Its columns hold the domain, the status, the record
 * fields and, in column 12, a Processed mark. Stalled and refused connections are produced by
 * swapping WebRequest.DefaultWebProxy, which is restored in a finally block.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Whois_Extractor_v2._8.Tests
{
    public class SearchTests : IClassFixture<WhoisServer>, IDisposable
    {
        public SearchTests()
        {
            Ui.CleanRegistry();
        }

        public void Dispose()
        {
            Ui.CleanRegistry();
        }

        [Fact]
        public void LiveUpdate_StoresTheListsFromTheServer()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow();
                using (Modals modals = new Modals())
                {
                    Ui.Click(main, "LiveUpdatetoolButton_Click");
                    Assert.Equal(new[] { "Update Whois Extractor: Whois Extractor successfully updated !" }, modals.Seen);
                }
                main.Dispose();
            });
            // Each list is stored under its own subkey of Whoisvalues, with values named "0", "1"
            // and so on, in order.
            RegistryKey lists = Registry.LocalMachine.OpenSubKey("Software\\Whoisvalues");
            Assert.Equal("http://www.vendor.example/whois/", lists.OpenSubKey("WhoisServer").GetValue("0"));
            Assert.Equal(new object[] { "Creation Date", "Created On" }, new[] { "0", "1" }.Select(name => lists.OpenSubKey("CreationDate").GetValue(name)));
            Assert.Equal("Registered through:", lists.OpenSubKey("Registered").GetValue("0"));
        }

        [Fact]
        public void Start_FillsTheColumnsFromEachRecordAndSkipsProcessedRows()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com", "nothing-here.net");
                Ui.Click(main, "SearchtoolButton_Click");

                Assert.Equal(new[] { "example.com", "Success", "clientDeleteProhibited  clientTransferProhibited", "2025-08-13", "1995-08-14", "2024-08-14", "Example Holdings" },
                    Enumerable.Range(1, 7).Select(column => Ui.Cell(main, 0, column)));
                Assert.Matches("^1 Example Street +Springfield +IL 62701 +US$", Ui.Cell(main, 0, 8));
                Assert.Equal("ns1.example.net  ns2.example.net", Ui.Cell(main, 0, 11));
                // Range(2, 11) covers columns 2 to 12. Skipping column 9 leaves ten cells: the
                // status, eight empty fields and the Processed mark.
                Assert.Equal(new[] { "Success", "", "", "", "", "", "", "", "", "Processed" },
                    Enumerable.Range(2, 11).Where(column => column != 9).Select(column => Ui.Cell(main, 1, column)));
                Assert.False(CommonClass.IsBusy);

                // Overwriting a cell of the processed first row and searching again shows that the
                // row is left alone. "kept" survives while the two added rows are filled.
                Ui.List(main).Items[0].SubItems[4].Text = "kept";
                main.textBox1.Text = "example.org";
                Ui.Click(main, "Adddomainbutton_Click");
                main.textBox1.Text = "example.biz";
                Ui.Click(main, "Adddomainbutton_Click");
                Ui.Click(main, "SearchtoolButton_Click");
                Assert.Equal("kept", Ui.Cell(main, 0, 4));
                // Each selector array lists the columns checked, so a different date column is
                // asserted for each of the two new domains.
                Assert.Equal(new[] { "Success", "ok", "2026-02-10", "Sample Trust" }, new[] { 2, 3, 4, 7 }.Select(column => Ui.Cell(main, 2, column)));
                // Its registrant block ends the page, with no blank line after it.
                Assert.Equal(new[] { "Success", "ok", "2001-11-07", "Plain Names" }, new[] { 2, 3, 5, 7 }.Select(column => Ui.Cell(main, 3, column)));
                Assert.Matches("^9 Market Street +Dover$", Ui.Cell(main, 3, 8));
                main.Dispose();
            });
        }

        [Fact]
        public void Stop_AsksAndEndsTheSearchAfterTheCurrentDomain()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com", "example.org", "example.net", "example.info.com");
                // Replies are used in the order the dialogs appear. OK answers the "No process is
                // running" box from the first Stop click, and Yes confirms the second Stop.
                using (Modals modals = new Modals(Modals.Reply(DialogResult.OK), Modals.Reply(DialogResult.Yes)))
                {
                    Ui.Click(main, "StoptoolButton_Click");
                    ToolStripStatusLabel current = Ui.Get<ToolStripStatusLabel>(main, "DomainExeLabel");
                    current.TextChanged += delegate
                    {
                        if (current.Text == "example.com")
                        {
                            // Stop is posted with BeginInvoke, so it runs from the message loop
                            // after the label has changed, not inside the label's TextChanged
                            // event.
                            main.BeginInvoke((MethodInvoker)delegate { Ui.Click(main, "StoptoolButton_Click"); });
                        }
                    };
                    Ui.Click(main, "SearchtoolButton_Click");
                    Assert.Equal(new[] { "stopped: No process is running !", "Stop: Do you want to stop current running process ?" }, modals.Seen);
                }
                // The worker may still be finishing the current domain when the handler returns.
                // Messages are pumped until it is idle, before the rows are read.
                while (Ui.Get<BackgroundWorker>(main, "backgroundWorker1").IsBusy)
                {
                    Application.DoEvents();
                }
                // Rows 1 to 3 were never looked up, so their status stays empty. Both flags are
                // clear again for the next search.
                Assert.Equal(new[] { "", "", "" }, new[] { 1, 2, 3 }.Select(row => Ui.Cell(main, row, 2)));
                Assert.False(CommonClass.IsBusy);
                Assert.False(CommonClass.Stopped);
                main.Dispose();
            });
        }

        [Fact]
        public void Stop_DuringAStalledDownloadLetsTheNextStartRun()
        {
            // The fixture's proxy is saved so that only the search is sent to the stalled listener
            // and the later calls go back to the whois server.
            IWebProxy server = WebRequest.DefaultWebProxy;
            TcpListener stalled = new TcpListener(IPAddress.Loopback, 0);
            stalled.Start();
            // Holds the first request for two seconds, then drops it.
            stalled.BeginAcceptTcpClient(accepted =>
            {
                // Only the first connection is ever accepted. It is held for two seconds and then
                // closed without a reply.
                TcpClient client = stalled.EndAcceptTcpClient(accepted);
                Thread.Sleep(2000);
                client.Close();
            }, null);
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com");
                using (new Modals(Modals.Reply(DialogResult.OK), Modals.Reply(DialogResult.Yes)))
                {
                    Ui.Click(main, "LiveUpdatetoolButton_Click");
                    ToolStripStatusLabel current = Ui.Get<ToolStripStatusLabel>(main, "DomainExeLabel");
                    EventHandler stop = null;
                    stop = delegate
                    {
                        // The handler removes itself before posting Stop, so only the first domain
                        // shown triggers a stop.
                        current.TextChanged -= stop;
                        main.BeginInvoke((MethodInvoker)delegate { Ui.Click(main, "StoptoolButton_Click"); });
                    };
                    current.TextChanged += stop;
                    try
                    {
                        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)stalled.LocalEndpoint).Port);
                        Ui.Click(main, "SearchtoolButton_Click");
                    }
                    finally
                    {
                        WebRequest.DefaultWebProxy = server;
                    }
                    // The stopped lookup leaves the status empty. A second search through the
                    // whois server must then reach Success, so the stop has not kept a new search
                    // from starting.
                    Assert.Equal("", Ui.Cell(main, 0, 2));
                    Ui.Click(main, "SearchtoolButton_Click");
                }
                Assert.Equal("Success", Ui.Cell(main, 0, 2));
                main.Dispose();
            });
            stalled.Stop();
        }

        [Fact]
        public void LiveUpdate_ReportsListsThatCannotBeStored()
        {
            // A file where Mono keeps the lists' key stands for a registry that this user may not write.
            string blocked = "/etc/mono/registry/LocalMachine/software/whoisvalues";
            // The directory is created first, so the file can be written even where the registry
            // tree does not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(blocked));
            File.WriteAllText(blocked, "");
            try
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.MainWindow("example.com");
                    using (Modals modals = new Modals())
                    {
                        Ui.Click(main, "LiveUpdatetoolButton_Click");
                        Assert.StartsWith("Not updated: ", modals.Seen.Single());
                        Ui.Click(main, "SearchtoolButton_Click");
                    }
                    // The failed update leaves nothing stored, so the search fills in no status.
                    Assert.Equal("", Ui.Cell(main, 0, 2));
                    main.Dispose();
                });
            }
            finally
            {
                // Deleting the file in finally keeps the blocked path from affecting later tests
                // that store lists.
                File.Delete(blocked);
            }
        }

        [Fact]
        public void StoppedServer_GivesConnectionFailed()
        {
            IWebProxy server = WebRequest.DefaultWebProxy;
            // FreePort has already closed its listener, so this proxy points at a port with
            // nothing listening and requests through it are refused.
            IWebProxy stopped = new WebProxy("127.0.0.1", Ui.FreePort());
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com");
                using (Modals modals = new Modals())
                {
                    try
                    {
                        // With no lists stored yet, Start's own update fails and nothing is looked up.
                        WebRequest.DefaultWebProxy = stopped;
                        Ui.Click(main, "SearchtoolButton_Click");
                        Assert.Equal("", Ui.Cell(main, 0, 2));
                        Ui.Call(main, "LiveupdateMenuItem_Click", null, EventArgs.Empty);

                        WebRequest.DefaultWebProxy = server;
                        // The update runs through the real server so the lists are stored. The
                        // search after it then gets as far as the domain and records Connection
                        // Failed in its row.
                        Ui.Click(main, "LiveUpdatetoolButton_Click");
                        WebRequest.DefaultWebProxy = stopped;
                        Ui.Click(main, "SearchtoolButton_Click");
                    }
                    finally
                    {
                        WebRequest.DefaultWebProxy = server;
                    }
                    // The first box recorded is the connection message, with a newline and two
                    // spaces inside its text.
                    Assert.Equal("Connection Failed: Connection could not established,\n  please check your internet connection !", modals.Seen.First());
                }
                Assert.Equal("Connection Failed", Ui.Cell(main, 0, 2));
                // Column 12 stays empty, so the failed domain is not marked Processed.
                Assert.Equal("", Ui.Cell(main, 0, 12));
                main.Dispose();
            });
        }
    }
}
