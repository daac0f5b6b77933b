/*
 * Drives the main window and CommonClass's domain helpers through the Ui and Modals helpers. Each
 * UI test runs inside Ui.Run, builds a Form1 already holding the given domains, calls private
 * handlers by name, and checks both the list and the dialogs that came up. Modals hands out its
 * replies and callbacks in order, one for each dialog, and its Seen list holds one
 * caption-and-text entry per dialog. In the list, column 0 holds the row number, column 1 the
 * domain and columns 2 onward the results. The registry-dependent test cleans the registry before
 * and after itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Whois_Extractor_v2._8.Tests
{
    public class DomainListTests
    {
        private static string[] Domains(Form1 main)
        {
            return Ui.List(main).Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
        }

        [Theory]
        [InlineData("http://www.Example.com/page?x=1", "example.com")]
        [InlineData("https://www.Secure-Shop.com/cart?id=7", "secure-shop.com")]
        [InlineData("..example.com<b>bold</b>", "example.com")]
        [InlineData("mail..example.com", "mail.example.com")]
        [InlineData("example.com, more text", "example.com")]
        [InlineData("example.com#top", "example.com")]
        public void ClearUrl_KeepsOnlyTheDomain(string entry, string domain)
        {
            Assert.Equal(domain, CommonClass.ClearURL(entry));
        }

        [Fact]
        public void Add_CleansTheEntryAndRefusesBlankInvalidAndDuplicate()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("http://www.Example.com/page?x=1");
                main.textBox1.Text = "example.org";
                // Enter in the text box adds the entry as the Add button does, so example.org
                // lands after the starting example.com.
                Ui.Call(main, "textBox1_KeyDown", null, new KeyEventArgs(Keys.Enter));
                using (Modals modals = new Modals())
                {
                    // The three entries hit the three refusals in turn: blank after trimming, no
                    // dot, and a domain already listed; none of them is added, as the final list
                    // shows.
                    foreach (string entry in new[] { "  ", "nodot", "example.com" })
                    {
                        main.textBox1.Text = entry;
                        Ui.Click(main, "Adddomainbutton_Click");
                    }
                    Assert.Equal(new[] { "Blank: Please enter Domain !", "Invalid Domain: Please enter correct Domain !", "Domain Exist: Entered domain 'example.com' already exist in domain list!" }, modals.Seen);
                }
                Assert.Equal(new[] { "example.com", "example.org" }, Domains(main));
                // Row numbers follow the order of addition.
                Assert.Equal(new[] { "1", "2" }, Ui.List(main).Items.Cast<ListViewItem>().Select(item => item.Text));
                main.Dispose();
            });
        }

        [Fact]
        public void AddDialog_AddsAndRefusesInvalidAndDuplicate()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com");
                using (Modals modals = new Modals(dialog =>
                {
                    foreach (string entry in new[] { "www.example.net", "nodot", "example.com" })
                    {
                        ((addDomain)dialog).textBox1.Text = entry;
                        Ui.Click(dialog, "Adddomainbutton_Click");
                    }
                    // The dialog stays open after each add, so the test closes it to let the menu
                    // handler return.
                    dialog.Close();
                }))
                {
                    Ui.Click(main, "AddDomainMenuItem_Click");
                    Assert.Equal(new[] { "New Domains: ", "Invalid Domain: Please enter correct Domain !", "Domain Exist: Entered domain 'example.com' already exist in domain list!" }, modals.Seen);
                }
                Assert.Equal(new[] { "example.com", "example.net" }, Domains(main));
                main.Dispose();
            });
        }

        [Fact]
        public void Edit_ReplacesTheSelectedRowAndClearsItsResults()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com", "example.org");
                ListView list = Ui.List(main);
                list.Items[0].SubItems[2].Text = "Success";
                list.Items[0].Selected = true;
                string shown = null;
                using (Modals modals = new Modals(dialog =>
                {
                    // The dialog opens with the selected row's domain filled in.
                    shown = ((addDomain)dialog).textBox1.Text;
                    ((addDomain)dialog).textBox1.Text = "example.net";
                    Ui.Click(dialog, "Adddomainbutton_Click");
                }, Modals.Reply(DialogResult.Yes)))
                {
                    Ui.Click(main, "editDomainToolStripMenuItem_Click");
                }
                Assert.Equal("example.com", shown);
                Assert.Equal(new[] { "example.net", "example.org" }, Domains(main));
                Assert.Equal("", Ui.Cell(main, 0, 2));
                Assert.False(CommonClass.EditDomainVar);
                main.Dispose();
            });
        }

        [Fact]
        public void Delete_RemovesTheSelectedRowsAndTheDeleteKeyAsksFirst()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com", "example.org", "example.net");
                ListView list = Ui.List(main);
                list.Items[0].Selected = true;
                Ui.Click(main, "deleteDomainToolStripMenuItem_Click");
                Assert.Equal(new[] { "example.org", "example.net" }, Domains(main));

                list.Items[0].Selected = true;
                // Replies are used in order: the first Delete key press is answered No and keeps
                // both rows, and the second is answered Yes and removes the selected row. The menu
                // item above removed a row with no reply given.
                using (new Modals(Modals.Reply(DialogResult.No), Modals.Reply(DialogResult.Yes)))
                {
                    Ui.Call(main, "listView1_KeyDown", null, new KeyEventArgs(Keys.Delete));
                    Assert.Equal(2, list.Items.Count);
                    Ui.Call(main, "listView1_KeyDown", null, new KeyEventArgs(Keys.Delete));
                }
                Assert.Equal(new[] { "example.net" }, Domains(main));
                main.Dispose();
            });
        }

        [Fact]
        public void Refresh_ClearsTheResultsOfEveryRow()
        {
            Ui.Run(() =>
            {
                Form1 main = Ui.MainWindow("example.com", "example.org");
                foreach (ListViewItem item in Ui.List(main).Items)
                {
                    // Columns 2 to 12 are result columns; after the Yes reply they must all be
                    // blank, while the domains stay.
                    for (int column = 2; column <= 12; column++)
                    {
                        item.SubItems[column].Text = "x";
                    }
                }
                using (new Modals(Modals.Reply(DialogResult.Yes)))
                {
                    Ui.Click(main, "refreshtoolStripMenuItem_Click");
                }
                // Distinct leaving only "" means every result cell of the row is empty.
                Assert.All(Ui.List(main).Items.Cast<ListViewItem>(), item => Assert.Equal(new[] { "" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(cell => cell.Text).Distinct()));
                Assert.Equal(new[] { "example.com", "example.org" }, Domains(main));
                main.Dispose();
            });
        }

        [Fact]
        public void Import_AddsEveryWebAddressInTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "whois-import-" + Guid.NewGuid().ToString("N") + ".csv");
            // Rows A to C hold addresses in different forms and D holds none. Row C's example.com
            // repeats row A's, so it is added once, and neither the header nor D adds anything.
            File.WriteAllText(file, "name,site\nA,http://www.example.com/about\nB,www.example.org\nC,see http://example.com again\nD,no address\n");
            try
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.MainWindow("example.net");
                    OpenFileDialog files = Ui.Get<OpenFileDialog>(main, "openFileDialog1");
                    using (new Modals(dialog =>
                    {
                        // The file dialog is modal, so it is filled in and confirmed through its
                        // own inner controls, found by name.
                        Ui.Get<ComboBox>(files, "fileNameComboBox").Text = file;
                        Ui.Get<Button>(files, "openSaveButton").PerformClick();
                    }))
                    {
                        Ui.Click(main, "toolbutton_open_Click");
                    }
                    Assert.Equal(new[] { "example.net", "example.com", "example.org" }, Domains(main));
                    main.Dispose();
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Save_UnregisteredAsksToRegisterAndAnEmptyListHasNothingToSave()
        {
            // The registry is cleaned and the customer ID and Check_Registry are redone so that
            // the copy is unregistered, whatever earlier tests stored.
            Ui.CleanRegistry();
            CommonClass.CustomerID = CommonClass.GetCustomerID();
            CommonClass.Check_Registry();
            Ui.Run(() =>
            {
                Form1 empty = Ui.MainWindow();
                Form1 main = Ui.MainWindow("example.com");
                // OK answers the empty-list notice, and Yes answers the register question, which
                // opens the registration dialog seen as 'Register Now: '; no key is entered, so
                // the flag stays false.
                using (Modals modals = new Modals(Modals.Reply(DialogResult.OK), Modals.Reply(DialogResult.Yes)))
                {
                    Ui.Click(empty, "toolbutton_save_Click");
                    Ui.Get<ToolStripMenuItem>(main, "SaveDomainMenuItem").PerformClick();
                    Assert.Equal(new[] { "Blank data: There are no data to save !", "Register required: You are not registered user,data can be saved after registration.\n\nDo you want to register now?", "Register Now: " }, modals.Seen);
                }
                Assert.False(CommonClass.IsRegistered);
                main.Dispose();
                empty.Dispose();
            });
            // Cleaning again keeps this test's licence state from reaching other tests.
            Ui.CleanRegistry();
        }

        [Fact]
        public void SaveToCsv_WritesColumnsOneOnwardAndReportsWhatCannotBeSaved()
        {
            // Controls are made on the UI thread only: the first one made fixes the thread that
            // Mono's WinForms posts background completions to.
            Ui.Run(() =>
            {
                string file = Path.Combine(Path.GetTempPath(), "whois-save-" + Guid.NewGuid().ToString("N") + ".csv");
                ListView list = new ListView();
                list.Columns.Add("S. No.");
                list.Columns.Add("Domain Name");
                list.Columns.Add("Execute Status");
                // Columns alone are not data: with no rows, saving gives the no-data message.
                Assert.Equal("There are no data to save to a given path!", CommonClass.SaveToCSV(list, file));

                list.Items.Add(new ListViewItem(new[] { "1", "example.com", "Success" }));
                list.Items.Add(new ListViewItem(new[] { "2", "example.org", "Connection Failed" }));
                list.Items.Add(new ListViewItem(new[] { "3", "example.net", "Wed, 6 Nov 2030 \"UTC\"" }));
                Assert.Equal("Data has been successfully saved!", CommonClass.SaveToCSV(list, file));
                // Column 0 is left out; a cell with a comma or quote is wrapped in quotes, with
                // inner quotes doubled.
                Assert.Equal(new[] { "example.com,Success", "example.org,Connection Failed", "example.net,\"Wed, 6 Nov 2030 \"\"UTC\"\"\"" }, File.ReadAllLines(file));
                File.Delete(file);

                list.Columns.RemoveAt(2);
                list.Columns.RemoveAt(1);
                // With only column 0 left while each row still holds three cells, saving reports
                // the error message instead of the success message.
                Assert.Equal("Some error found in saving data !", CommonClass.SaveToCSV(list, file));
            });
        }
    }
}
