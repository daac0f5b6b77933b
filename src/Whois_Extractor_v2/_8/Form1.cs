/*
 * Keeps a list of domains in listView1, fetches a lookup page for each one through the axInet1
 * control, and pulls dates, registrant, address, status and name servers out of the page text into
 * that domain's row. Start walks the rows on the UI thread and runs backgroundWorker1 once per
 * row, pumping messages until the worker ends, so only one row is ever in flight. DoSearch,
 * running on the worker, reads the shared lvi and DownloadPage fields and writes cells back
 * through listView1.Invoke. The label lists it searches for live under HKLM\Software\Whoisvalues
 * and are downloaded by UpdateWhoIs when missing. CommonClass.IsBusy and CommonClass.Stopped are
 * shared flags: most handlers refuse to act while IsBusy is set, and Stop sets Stopped to end a
 * run.
 */
namespace Whois_Extractor_v2._8
{    
    using System;
	using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Diagnostics;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;
    
    public partial class Form1 : Form
    {
        public Form1()
        {           
            // Builds every control and wires the handlers; the fields below are null until this
            // has run.
            InitializeComponent();
        }
        
        #region FuncMain

        /// <summary>
        /// Runs once when the form loads. The buy button and the Register menu item start hidden in
        /// the designer and are shown here only for an unregistered copy.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (!CommonClass.IsRegistered)
            {
                toolbuyButton.Visible = true;
                RegisterMenuItem.Visible = true;
            }
            // The designer sets no Text for the form, so this call is what gives the window its
            // caption.
            HD_SerialNumber.APIs.SetWindowText(this.Handle, "Whois Extractor 2.8");
		}
		
   /// <summary>
   /// Returns every value stored under HKLM\Software\Whoisvalues\&lt;key&gt;, in GetValueNames
   /// order, as strings. It returns null when the key is missing or when any exception is swallowed
   /// by the empty catch. If Whoisvalues itself is absent, it runs a live update and, when that
   /// reports success (1), calls itself once more to read the values just written.
   /// </summary>
   string[] GetWhoisRegistryValue(string key)
        {
            // Stays null unless the inner key is found; callers read Length on these arrays.
            string[] valarray = null;
            try
            {
                RegistryKey openkey = Registry.LocalMachine;
            
                // Both keys are opened read-only; openkey2 only probes whether a subkey exists
                // before openkey is moved onto it.
                openkey = openkey.OpenSubKey("Software");
                RegistryKey openkey2 = openkey.OpenSubKey("Whoisvalues");
                if (openkey2 != null)
                {
                    openkey = openkey.OpenSubKey("Whoisvalues");
                    openkey2 = openkey.OpenSubKey(key);
                    if (openkey2 != null)
                    {
                        openkey = openkey.OpenSubKey(key);
                        int i = 0;
                        string[] strValueNames = openkey.GetValueNames();
                        // One slot per stored value; SetWhoisRegistryValue names them "0", "1",
                        // ... in list order.
                        valarray = new string[strValueNames.Length];
                        foreach (String valueName in strValueNames)
                        {
                            valarray[i++] = openkey.GetValue(valueName).ToString();
                        }
                        strValueNames = null;
                    }
                    // When the inner key is absent, openkey2 is null at this point, so this call
                    // throws and the empty catch returns the still-null valarray.
                    openkey.Close();
                    openkey2.Close();
                }
                else if (UpdateWhoIs() == 1)
                {
                    // Only reached after UpdateWhoIs returned 1, which means SetWhoisRegistryValue
                    // ran and created Whoisvalues, so this second call takes the first branch.
                    valarray = GetWhoisRegistryValue(key);
                }
            }
            catch
            {
                
            }            
            return valarray;
        }
   
        /// <summary>
        /// Opens the add dialog from the context menu. listView1 is passed by ref so the dialog can
        /// add rows to it directly.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {addDomain objAddForm = new addDomain(ref listView1);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly on the next line.
                objAddForm.ShowDialog();
                objAddForm.Dispose();
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

    
        /// <summary>
        /// Returns the page text for URL, or one of two marker strings: "Connection Failed" for a
        /// null result or a timeout, and "Bad Domain" for any other exception. DoSearch and
        /// UpdateWhoIs compare against these exact literals and against "", so they must stay in
        /// step with the strings here.
        /// </summary>
        private string Download_url(string URL)
        {
            try
            {
                // If OpenURL returns null, ToString throws NullReferenceException, which the first
                // catch maps to "Connection Failed".
                URL = this.axInet1.OpenURL(URL, null).ToString();
            }
            catch (NullReferenceException)
            {
                URL = "Connection Failed";
            }
            catch (TimeoutException)
            {
                URL = "Connection Failed";
            }
            catch (Exception)
            {
                URL = "Bad Domain";
            }
            
            return URL;
        }

        /// <summary>
        /// On right-click, enables context-menu entries to match the selection: an empty list
        /// allows only Add; rows but no selection allow Add and Refresh; one selected row allows
        /// Add, Edit and Delete; several allow Add and Delete.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listView1.SelectedItems.Count == 0 && listView1.Items.Count == 0)
                {
                    this.addToolStripMenuItem.Enabled = true;
                    this.editDomainToolStripMenuItem.Enabled = false;
                    this.deleteDomainToolStripMenuItem.Enabled = false;
                    this.refreshtoolStripMenuItem.Enabled = false;
                    this.contextMenuStrip1.Show(listView1, e.Location);
                }
                else if (listView1.SelectedItems.Count == 0 && listView1.Items.Count > 0)
                {
                    this.addToolStripMenuItem.Enabled = true;
                    this.editDomainToolStripMenuItem.Enabled = false;
                    this.deleteDomainToolStripMenuItem.Enabled = false;
                    this.refreshtoolStripMenuItem.Enabled = true;
                    this.contextMenuStrip1.Show(listView1, e.Location);
                }
                else if (listView1.SelectedItems.Count == 1)
                {
                    // Refresh is not touched in this branch or the next, so it keeps whatever
                    // state the previous right-click left.
                    this.addToolStripMenuItem.Enabled = true;
                    this.editDomainToolStripMenuItem.Enabled = true;
                    this.deleteDomainToolStripMenuItem.Enabled = true;
                    this.contextMenuStrip1.Show(listView1, e.Location);
                }
                else if (listView1.SelectedItems.Count > 1)
                {
                    this.addToolStripMenuItem.Enabled = true;
                    this.editDomainToolStripMenuItem.Enabled = false;
                    this.deleteDomainToolStripMenuItem.Enabled = true;
                    this.contextMenuStrip1.Show(listView1, e.Location);
                }
            }
        }

        /// <summary>
        /// Deletes the selected rows after a confirmation. IsBusy is held while the box is open, so
        /// other guarded handlers refuse to act.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The busy test comes before the key test, so during a search any key pressed in the
            // list shows the wait box, not only Delete.
            if (!(CommonClass.IsBusy))
            {
                CommonClass.IsBusy = true;
                if (e.KeyCode == Keys.Delete)
                {
                    if (MessageBox.Show("Do you want to delete selected items from the list?", "Delete Items", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (listView1.SelectedItems.Count > 0)
                        {
                            foreach (ListViewItem item in listView1.SelectedItems)
                            {
                                listView1.Items.Remove(item);
                            }
                        }
                    }
                }
                CommonClass.IsBusy = false;
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// The context-menu delete removes the selected rows without the confirmation the Delete
        /// key asks for.
        /// </summary>
        private void deleteDomainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (!(CommonClass.IsBusy))
                {
                    CommonClass.IsBusy = true;
                    foreach (ListViewItem item in listView1.SelectedItems)
                    {
                        listView1.Items.Remove(item);
                    }
                    CommonClass.IsBusy = false;
                }
                else
                    MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reuses the add dialog for editing. CommonClass.EditDomainVar is set only for the
        /// lifetime of the modal dialog, so the dialog can tell which mode it is in.
        /// </summary>
        private void editDomainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                CommonClass.EditDomainVar = true;
                addDomain objAddForm = new addDomain(ref listView1);
                // A row's Name is its key, which AddURLMethod sets to the cleaned domain. This
                // needs a selected row; the context menu enables Edit only when exactly one row is
                // selected.
                objAddForm.textBox1.Text = listView1.SelectedItems[0].Name;
                objAddForm.ShowDialog();
                objAddForm.Dispose();
                CommonClass.EditDomainVar = false;
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                ImportCSVFiles();
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void AddDomainMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                addDomain objAddForm = new addDomain(ref listView1);
                objAddForm.ShowDialog();
                objAddForm.Dispose();
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolbutton_open_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                ImportCSVFiles();
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void ImportCSVFiles()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileNames.Length > 0)
            {
                foreach (String filename in openFileDialog1.FileNames)
                {
                    FileStream FS = File.Open(filename, FileMode.Open, FileAccess.Read);
                    StreamReader SysRead = new StreamReader(FS);
                    Regex reg = new Regex("(https?://|www.)([-\\w\\.\\-\\+?]+)+(\\d+)?(/([\\w/_\\.\\-\\+?]*(\\?\\S+)?)?)?");
                    MatchCollection mc = reg.Matches(SysRead.ReadToEnd());

                    foreach (Match match in mc)
                    {
                        AddURLMethod(ref listView1, match.Value);
                    }
                    SysRead = null;
                    // Closing the stream releases the file; the reader itself is only dropped.
                    FS.Close();
                }
            }

        }

        /// <summary>
        /// Adds one row for an imported URL without any messages. It strips spaces, cleans the URL
        /// with CommonClass.ClearURL, requires the result to end in a dot plus two or three
        /// letters, and skips any domain already present as a key. Any exception is swallowed, so
        /// one bad entry does not stop the import.
        /// </summary>
        private void AddURLMethod(ref ListView listview, string URL)
        {
            try
            {

                if (URL != "")
                {
                    URL = URL.Replace(" ", "");
                    URL = CommonClass.ClearURL(URL);

                    // The anchored pattern accepts "example.com" or "example.org". It rejects
                    // "example.info", because four letters follow the last dot.
                    if (Regex.IsMatch(URL, "[^ ]+\\.[a-zA-Z]{2,3}$"))
                    {

                        if (!(listview.Items.ContainsKey(URL)))
                        {
                            // The serial-number text is the row count before adding plus one, so a
                            // list of 3 rows gets "4".
                            int icnt = listview.Items.Count;
                            // The key is the cleaned domain, which makes ContainsKey the duplicate
                            // check and gives the edit and double-click handlers their value
                            // through Name.
                            listview.Items.Add(URL, Convert.ToString(icnt + 1), 0);
                            // Cell 1 holds the domain. The eleven empty cells that follow give
                            // indexes 2 to 12, so every index that DoSearch and Refresh touch
                            // exists. Cell 12 has no column header and holds the hidden
                            // "Processed" marker.
                            listview.Items[icnt].SubItems.Add(URL);
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            listview.Items[icnt].SubItems.Add("");
                            URL = null;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds the domain typed in textBox1 and reports blank, malformed or duplicate input in
        /// message boxes. A loose, unanchored check runs before cleaning and the anchored check
        /// runs after it. When only the second check fails, nothing is shown and the text stays in
        /// the box.
        /// </summary>
        private void AddURLMethod()
        {
            try
            {
                String URL = textBox1.Text.Trim();

                if (URL != "")
                {
                    URL = URL.Replace(" ", "");
                    // Unanchored, so "example.com/path" passes here; ClearURL then shapes the
                    // value that the strict check on the next test sees.
                    if (Regex.IsMatch(URL, "(https?://)?(www.)?[^ ]+\\.[a-zA-Z]{2,3}"))
                    {
                        URL = CommonClass.ClearURL(URL);

                        if (Regex.IsMatch(URL, "[^ ]+\\.[a-zA-Z]{2,3}$"))
                        {
                            if (!(listView1.Items.ContainsKey(URL)))
                            {
                                int icnt = listView1.Items.Count;
                                listView1.Items.Add(URL, Convert.ToString(icnt + 1), 0);
                                listView1.Items[icnt].SubItems.Add(URL);
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");
                                listView1.Items[icnt].SubItems.Add("");                              
                                URL = null;
                                textBox1.Text = "";
                            }
                            else
                            {
                                MessageBox.Show("Entered domain '" + URL + "' already exist in domain list!", "Domain Exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please enter correct Domain !", "Invalid Domain", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                else
                {
                    MessageBox.Show("Please enter Domain !", "Blank", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Any exception in the steps above lands here as a generic error box.
                MessageBox.Show("Error techno1002 found, Please restart this window !", "error found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Focus returns to the box so the next domain can be typed straight away.
            textBox1.Focus();
        }

        /// <summary>
        /// Runs a lookup over every row that is not yet processed. It loads the six label lists
        /// from the registry at the start of each run, so a live update takes effect from the next
        /// Start. For each row it points the shared lvi at the row, starts the worker, and pumps
        /// messages until the worker ends. This keeps exactly one worker using lvi and DownloadPage
        /// at a time.
        /// </summary>
        private void SearchtoolButton_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                if (!(CommonClass.IsBusy))
                {
                    CommonClass.IsBusy = true;
                    StatusProgressBar.Value = 0;
                    // timer2 only animates the progress bar; the bar does not track how many rows
                    // are done.
                    timer2.Enabled = true;
                    WhoisServer = GetWhoisRegistryValue("WhoisServer");
                    LastUpdateDate = GetWhoisRegistryValue("UpdateDate");
                    CreateDate = GetWhoisRegistryValue("CreationDate");
                    ExpireDate = GetWhoisRegistryValue("ExpirationDate");
                    Status = GetWhoisRegistryValue("Status");
                    Admin = GetWhoisRegistryValue("RegistrantName");

                    for (int lp = 0; lp < listView1.Items.Count; lp++)
                    {
                        DownloadPage = "";
                        lvi = listView1.Items[lp];
                        // DownloadPage briefly holds cell 12, the hidden marker, before the worker
                        // overwrites it with page text.
                        DownloadPage = lvi.SubItems[12].Text;
                        DomainExeLabel.Text = lvi.SubItems[1].Text;
                        // This reduces to DownloadPage == "". Rows already marked "Processed" are
                        // skipped, while rows that ended in "Connection Failed" keep an empty
                        // marker and are tried again on the next Start.
                        if (DownloadPage == "" && DownloadPage != "Processed")
                        {
                            backgroundWorker1.RunWorkerAsync();

                            while (backgroundWorker1.IsBusy)
                            {
                                // This break only leaves the wait loop; the Stopped test below is
                                // what ends the row loop.
                                if (backgroundWorker1.CancellationPending || CommonClass.Stopped)
                                {
                                    break;
                                }
                                Application.DoEvents();

                            }

                        }
                        if (CommonClass.Stopped)
                        {
                            break;
                        }
                    }
                    // Waits for a worker still running after Stop, so IsBusy is cleared only once
                    // it has finished. Calling RunWorkerAsync on a busy BackgroundWorker throws
                    // InvalidOperationException.
                    while (backgroundWorker1.IsBusy)
                    {
                        Application.DoEvents();
                    }
                    timer2.Enabled = false;
                    StatusProgressBar.Value = 0;
                    DomainExeLabel.Text = "";
                    CommonClass.IsBusy = false;
                    // Stopped is cleared here, so the next Start begins fresh.
                    CommonClass.Stopped = false;
                }
            }
            else
            {
                MessageBox.Show("Please enter domain(s) to search domain information!", "Domain List Empty", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
     /// <summary>
     /// Returns the text after the first ExpireDate label found in Page, trying labels in list
     /// order. A label counts only at an index above 0. The scan skips newlines and colons after
     /// the label, then copies up to '&lt;', a newline, or the end of the page. Example:
     /// "...\nExpiry Date: 2030-01-01\n" with the label "Expiry Date" skips the ':' and returns "
     /// 2030-01-01", which DoSearch trims. The result is "" when no label matches.
     /// </summary>
     string ExpirationDate(string Page)
        {
            string ExpDate = "";
            int start_index = -1;
            for (int i = 0; i < ExpireDate.Length; i++)
            {
                if (Page.IndexOf(ExpireDate[i], 0, StringComparison.CurrentCultureIgnoreCase) > 0)
                {
                    start_index = Page.IndexOf(ExpireDate[i], 0, StringComparison.CurrentCultureIgnoreCase) + ExpireDate[i].Length;
                    while (Page[start_index] == '\n' || Page[start_index] == ':')
                    {
                        start_index++;
                    }
                    break;
                }
            }
            if (start_index >= 0)
            {
                while (start_index < Page.Length && Page[start_index] != '<' && Page[start_index] != '\n')
                {
                    ExpDate += Page.Substring(start_index, 1);
                    start_index++;

                }
            }
            return ExpDate;
        }

        /// <summary>
        /// Same scan as ExpirationDate, using the CreateDate label list.
        /// </summary>
        string CreationDate(string Page)
        {
            string CreDate = "";
            int start_index = -1;
            for (int i = 0; i < CreateDate.Length; i++)
            {
                if (Page.IndexOf(CreateDate[i], 0, StringComparison.CurrentCultureIgnoreCase) > 0)
                {
                    start_index = Page.IndexOf(CreateDate[i], 0, StringComparison.CurrentCultureIgnoreCase) + CreateDate[i].Length;
                    while (Page[start_index] == '\n' || Page[start_index] == ':')
                    {
                        start_index++;
                    }
                    break;
                }
            }
            if (start_index >= 0)
            {
                while (start_index < Page.Length && Page[start_index] != '<' && Page[start_index] != '\n')
                {
                    CreDate += Page.Substring(start_index, 1);
                    start_index++;
                }
            }
            return CreDate;
        }

        /// <summary>
        /// Same scan as ExpirationDate, using the LastUpdateDate label list.
        /// </summary>
        string UpdateDate(string Page)
        {
            string UDate = "";
            int start_index = -1;
            for (int i = 0; i < LastUpdateDate.Length; i++)
            {
                if (Page.IndexOf(LastUpdateDate[i], 0, StringComparison.CurrentCultureIgnoreCase) > 0)
                {
                    start_index = Page.IndexOf(LastUpdateDate[i], 0, StringComparison.CurrentCultureIgnoreCase) + LastUpdateDate[i].Length;
                    while (Page[start_index] == '\n' || Page[start_index] == ':')
                    {
                        start_index++;
                    }
                    break;
                }
            }
            if (start_index >= 0)
            {
                while (start_index < Page.Length && Page[start_index] != '<' && Page[start_index] != '\n')
                {
                    UDate += Page.Substring(start_index, 1);
                    start_index++;

                }
            }
            return UDate;
        }

        /// <summary>
        /// Fills the admin and address fields instead of returning a value; DoSearch reads them
        /// straight after the call. The block starts after the first Admin label found and ends at
        /// the first blank line, "\n\n", or at the end of the page. Its first line becomes admin
        /// and the rest becomes address. Example: "Registrant Name: Example Org\n1 Main St\n\n"
        /// with that label gives admin " Example Org" and address "\n1 Main St", which becomes " 1
        /// Main St".
        /// </summary>
        void AdminName(string Page)
        {
            // Both fields are reset first, so a page with no matching label leaves them empty.
            admin = "";
            address = "";
            int start_index = -1;
            int i = 0;

            for (; i < Admin.Length; i++)
            {
                if (Page.IndexOf(Admin[i], 0, StringComparison.CurrentCultureIgnoreCase) > 0)
                {
                    start_index = Page.IndexOf(Admin[i], 0, StringComparison.CurrentCultureIgnoreCase) + Admin[i].Length;
                    // Unlike the date scans, only newlines are skipped here; a colon right after
                    // the label stays in admin.
                    while (Page[start_index] == '\n')
                    {
                        start_index++;
                    }

                    break;
                }
            }
            if (start_index >= 0)
            {
                i = 0;
                // DoSearch has already removed every '\r', so a "\r\n\r\n" gap on the page has
                // become "\n\n" by the time it is searched for.
                int end_index = Page.IndexOf("\n\n", start_index);
                if (end_index < 0)
                    end_index = Page.Length;
                char[] ach1 = Page.ToCharArray(start_index, end_index - start_index);
                for (; i < ach1.Length; i++)
                {
                    if (ach1[i] == '\n')
                    {
                        break;
                    }
                    else
                        admin += ach1[i].ToString();
                }
                for (; i < ach1.Length; i++)
                {
                    address += ach1[i].ToString();
                }

                // Tags are stripped, and newlines and commas become spaces. The address is then
                // cut at "Administrative", or failing that at "Admin", when either appears after
                // index 0.
                address = System.Text.RegularExpressions.Regex.Replace(address, @"<[^>]*>", "");
                address = address.Replace("\n", " ");
                address = address.Replace(",", " ");
                if (address.IndexOf("Administrative", StringComparison.CurrentCultureIgnoreCase) > 0)
                    address = address.Remove(address.IndexOf("Administrative", StringComparison.CurrentCultureIgnoreCase));
                else if (address.IndexOf("Admin", StringComparison.CurrentCultureIgnoreCase) > 0)
                    address = address.Remove(address.IndexOf("Admin", StringComparison.CurrentCultureIgnoreCase));
                if (address.IndexOf("Registrant", StringComparison.CurrentCultureIgnoreCase) > 0)
                    address = System.Text.RegularExpressions.Regex.Replace(address, "Registrant", "");

                admin = admin.Replace(",", " ");
                admin = admin.Replace("\n", " ");
            }
        }

        /// <summary>
        /// Finds the first Status label present in Page, then collects the text after every later
        /// occurrence of that same label, joined by a space. Example: "Status: ok\nStatus:
        /// clientHold\n" with the label "Status:" builds " ok  clientHold", which becomes "ok
        /// clientHold" after DoSearch trims it. The result is "" when no label matches.
        /// </summary>
        string RegisStatus(string Page)
        {
            StringBuilder Status1 = new StringBuilder();
            int start_index = 0;
            int i = 0;
            for (; i < Status.Length; i++)
            {
                if (Page.IndexOf(Status[i], start_index, StringComparison.CurrentCultureIgnoreCase) > 0)
                {
                    start_index = Page.IndexOf(Status[i], start_index, StringComparison.CurrentCultureIgnoreCase) + Status[i].Length;
                    while (Page[start_index] == '\n')
                    {
                        start_index++;
                    }
                    break;
                }
            }
            // i is still the index of the matched label, so every later occurrence is searched for
            // with that same label.
            if (i == Status.Length)
                return "";
            // start_index only grows, so this loop ends through the break once no later occurrence
            // is found.
            while (start_index >= 0)
            {
                while (start_index < Page.Length && Page[start_index] != '<' && Page[start_index] != '\n')
                {
                    Status1.Append(Page.Substring(start_index, 1));
                    start_index++;
                }
                // Later occurrences do not get the newline skip the first one had.
                if (Page.IndexOf(Status[i], start_index, StringComparison.CurrentCultureIgnoreCase) > 0)
                {
                    Status1.Append(" ");
                    start_index = Page.IndexOf(Status[i], start_index, StringComparison.CurrentCultureIgnoreCase) + Status[i].Length;
                }
                else
                    break;
            }
            // Commas become spaces, as in the other extracted fields.
            return Status1.Replace(",", " ").ToString();
        }

        /// <summary>
        /// Collects host names whose first label ends in "ns" or "dns" followed by digits, such as
        /// "ns1.example.com" or "dns2.host.net", ignoring case. A name without digits, such as
        /// "ns.example.com", is not matched. Each new name is prefixed with two spaces, which
        /// DoSearch trims from the front.
        /// </summary>
        string NameServers(string Page)
        {
            string NameServe = "";
            MatchCollection regmatch;
            regmatch = Regex.Matches(Page, "([a-zA-Z]+)?(d?ns)([0-9]+)(\\.)([a-zA-Z\\.]+)", RegexOptions.IgnoreCase);
            foreach (Match match in regmatch)
            {
                // A pending cancel empties the result, so the cell is left blank.
                if (backgroundWorker1.CancellationPending)
                {
                    NameServe = "";
                    break;
                }
                else if (NameServe.ToLower().IndexOf(match.Value.ToLower()) < 0)
                {
                    // The duplicate test is a case-insensitive substring check, so a name already
                    // contained in an earlier match is also skipped.
                    NameServe = NameServe + "  " + match.Value;
                }
            }
            return NameServe.Replace(",", " ");
        }

        /// <summary>
        /// Runs on the worker thread for the row in lvi. It queries each WhoisServer entry in turn,
        /// with the domain appended directly after the entry. The three dates and the admin name
        /// are filled from the first server that yields them. Status, address and name servers are
        /// rewritten on every page fetched. The loop ends when all three dates are found, the list
        /// runs out, a download fails, or a stop is requested.
        /// </summary>
        void DoSearch()
        {
            if (!backgroundWorker1.CancellationPending && !(CommonClass.Stopped))
            {
                string Tempurl = "";
                // The cell is read through Invoke because the row belongs to the UI thread.
                listView1.Invoke(new MethodInvoker
                    (delegate()
                    {
                        Tempurl = lvi.SubItems[1].Text;
                    }));

                int i = 0;
                bool expDate = false;
                bool creDate = false;
                bool updDate = false;
                bool admflag = false;
                // aborted decides whether the row gets "Success" and the "Processed" marker at the
                // end.
                bool aborted = false;
                do
                {
                    // A blocking call on the worker thread; the UI loop keeps pumping messages
                    // meanwhile.
                    DownloadPage = Download_url(WhoisServer[i] + Tempurl);
                    if (DownloadPage != "" && DownloadPage != "Bad Domain" && DownloadPage != "Connection Failed")
                    {
                        if (backgroundWorker1.CancellationPending || CommonClass.Stopped)
                        {
                            aborted = true;
                            break;
                        }
                        // Removing &nbsp;, <br> and '\r' leaves plain '\n' line breaks. The
                        // extractors stop at '\n' and '<', and AdminName looks for "\n\n".
                        DownloadPage = DownloadPage.Replace("&nbsp;", "");
                        DownloadPage = DownloadPage.Replace("<br>", "");
                        DownloadPage = DownloadPage.Replace("\r", "");

                        // Invoke is synchronous, so expDate is set by the delegate before the next
                        // check runs. Each date is set once from the first page that yields it and
                        // is then left alone.
                        if (!expDate)
                            this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[4].Text = ExpirationDate(DownloadPage).Trim();
                                    if (lvi.SubItems[4].Text.Trim() != "") expDate = true;

                                }));
                        if (!creDate)
                            this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[5].Text = CreationDate(DownloadPage).Trim();
                                    if (lvi.SubItems[5].Text.Trim() != "") creDate = true;
                                }));
                        if (!updDate)
                            this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[6].Text = UpdateDate(DownloadPage).Trim();
                                    if (lvi.SubItems[6].Text.Trim() != "") updDate = true;
                                }));
                        if (!admflag)
                        {
                            // Runs on the worker thread. Once a name is found it is not called
                            // again, so address keeps the value from that page.
                            this.AdminName(DownloadPage);
                            this.listView1.Invoke(new MethodInvoker
                            (delegate()
                            {
                                lvi.SubItems[7].Text = admin.Trim();
                                if (lvi.SubItems[7].Text.Trim() != "") admflag = true;
                            }));
                        }


                        // Written on every pass, from whatever the last AdminName call left in
                        // address.
                        this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[8].Text = address.Trim();
                                }));

                        this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[11].Text = NameServers(DownloadPage).Trim();
                                }));

                        this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[3].Text = RegisStatus(DownloadPage).Trim();
                                }));

                        if (backgroundWorker1.CancellationPending || CommonClass.Stopped)
                        {
                            aborted = true;
                            break;
                        }
                        // Only the three dates end the search early; a missing admin name does not
                        // keep it going.
                        if (updDate && expDate && creDate)
                        {
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    else
                    {
                        // Any failed download ends the row, even after earlier servers answered.
                        // The failure is shown only when no stop is pending.
                        if (!backgroundWorker1.CancellationPending && !(CommonClass.Stopped))                            
                        this.listView1.Invoke(new MethodInvoker
                                (delegate()
                                {
                                    lvi.SubItems[2].Text = "Connection Failed";

                                }));
                        aborted = true;
                        break;
                    }
                }
                while (i < WhoisServer.Length);

                // Running through every server without finding all three dates is still counted as
                // "Success", even if some cells stay empty.
                if (!aborted)
                {
                    this.listView1.Invoke(new MethodInvoker
                                        (delegate()
                                        {
                                            lvi.SubItems[2].Text = "Success";
                                        }));

                    if (!(backgroundWorker1.CancellationPending || CommonClass.Stopped))
                    {
                        this.listView1.Invoke(new MethodInvoker
                                    (delegate()
                                    {
                                        // The marker is written only when no stop arrived, so a
                                        // stopped row is searched again on the next Start.
                                        lvi.SubItems[12].Text = "Processed";

                                    }));

                    }
                }
            }
            // DownloadPage is shared with the UI loop, which reads it as the marker holder for the
            // next row.
            DownloadPage = "";

        }

        /// <summary>
        /// The worker body. It flags the result as cancelled when CancelAsync was requested while
        /// DoSearch ran.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            DoSearch();
            if (backgroundWorker1.CancellationPending)
            {
                e.Cancel = true;
                e.Result = true;
            }
        }

        /// <summary>
        /// Clears cells 2 to 12 of every row, including the hidden marker, so the next Start
        /// searches every row again. IsBusy is held while the confirmation box is open.
        /// </summary>
        private void refreshtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                CommonClass.IsBusy = true;
                if (MessageBox.Show("Do you want to refresh domains list?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (listView1.Items.Count > 0)
                    {
                        foreach (ListViewItem item in listView1.Items)
                        {
                            item.SubItems[2].Text = "";
                            item.SubItems[3].Text = "";
                            item.SubItems[4].Text = "";
                            item.SubItems[5].Text = "";
                            item.SubItems[6].Text = "";
                            item.SubItems[7].Text = "";
                            item.SubItems[8].Text = "";
                            item.SubItems[9].Text = "";
                            item.SubItems[10].Text = "";
                            item.SubItems[11].Text = "";
                            item.SubItems[12].Text = "";
                        }
                    }
                }
                CommonClass.IsBusy = false;
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Replaces every value under HKLM\Software\Whoisvalues\&lt;key&gt; with the items of val,
        /// named "0", "1", and so on, creating both subkeys when they are missing. Writing under
        /// HKLM generally needs administrative rights; any failure is rethrown to UpdateWhoIs,
        /// which turns it into code 3.
        /// </summary>
        void SetWhoisRegistryValue(string key, ref List<string> val)
        {
            try
            {
                RegistryKey openkey = Registry.LocalMachine;
                // Software is opened writable because Whoisvalues may have to be created beneath
                // it.
                openkey = openkey.OpenSubKey("Software", true);
                RegistryKey openkey2 = openkey.OpenSubKey("Whoisvalues");
                if (openkey2 == null)
                {
                    openkey = openkey.CreateSubKey("Whoisvalues");
                }
                else
                {
                    openkey = openkey.OpenSubKey("Whoisvalues", true);
                }
                openkey2 = openkey.OpenSubKey(key);
                if (openkey2 == null)
                {
                    openkey = openkey.CreateSubKey(key);
                }
                else
                {
                    openkey = openkey.OpenSubKey(key, true);
                }

                string[] strValueNames = openkey.GetValueNames();

                // Old values are deleted first, so a shorter new list leaves no stale numbered
                // entries behind.
                foreach (String valueName in strValueNames)
                {
                    openkey.DeleteValue(valueName);
                }
                strValueNames = null;
                int i = 0;
                foreach (string vals in val)
                {

                    openkey.SetValue(i.ToString(), vals);
                    i++;
                }

                openkey.Close();
                if (openkey2 != null)
                    openkey2.Close();
                // val is passed by ref, so this clears the caller's list variable as well.
                val = null;

            }
            catch
            {
                // UpdateWhoIs reports the lists as not stored.
                throw;
            }
        }

        /// <summary>
        /// Downloads the update file from the vendor's site and stores its sections in the
        /// registry. The file is split on '\n' into non-empty lines. A line "Key:Name" starts a
        /// section, the following lines are its values, and a line "end" closes it. Example:
        /// "Key:Status\nStatus:\nend\n" stores "Status:" as value "0" under Status. Returns 1 when
        /// at least one known section was stored, 2 when the download failed or was empty, and 3
        /// when no known section appeared or anything threw.
        /// </summary>
        private int UpdateWhoIs()
        {
            int retcode;
            try
            {
                string Updatetxt = Download_url("http://www.vendor.example/whoisupdate.txt");

                if (Updatetxt != "Connection Failed" && Updatetxt != "Bad Domain" && Updatetxt != "")
                {

                    // Lines are split on '\n' only, so the file must use bare '\n' line ends; a
                    // trailing '\r' would keep a header from matching its case label.
                    char[] linesplitter = { '\n' };
                    int y = 0;
                    bool success = false;
                    String[] values = Updatetxt.Split(linesplitter, System.StringSplitOptions.RemoveEmptyEntries);

                    // Lines that are not a known header are passed over. After a section, the
                    // loop's y++ steps past its "end" line.
                    for (; y < values.Length; y++)
                    {
                        List<string> l = new List<string>();
                        switch (values[y])
                        {
                            case "Key:WhoisServer":

                                y++;
                                // A section with no closing "end" runs y past the array; the
                                // exception is caught below and gives code 3.
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("WhoisServer", ref l);
                                success = true;
                                break;
                            case "Key:CreationDate":

                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("CreationDate", ref l);
                                success = true;
                                break;
                            case "Key:UpdateDate":

                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("UpdateDate", ref l);
                                success = true;
                                break;
                            case "Key:ExpirationDate":
                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("ExpirationDate", ref l);
                                success = true;
                                break;
                            case "Key:Status":

                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("Status", ref l);
                                success = true;
                                break;

                            case "Key:RegistrantName":

                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("RegistrantName", ref l);
                                success = true;
                                break;
                            case "Key:AdminContect":

                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("AdminContect", ref l);
                                success = true;
                                break;
                            case "Key:Registered":

                                y++;
                                while (values[y] != "end")
                                {
                                    l.Add(values[y]);
                                    y++;
                                }
                                this.SetWhoisRegistryValue("Registered", ref l);
                                success = true;
                                break;


                        }
                    }
                    if (success)
                    {
                        retcode = 1;
                    }
                    else
                    {
                        retcode = 3;
                    }


                }
                else
                {
                    retcode = 2;
                }
            }
            catch
            {
                retcode = 3;
            }
            return retcode;
        }

        private void LiveupdateMenuItem_Click(object sender, EventArgs e)
        {
            LiveUpdateFunction();
        }

        private void LiveUpdatetoolButton_Click(object sender, EventArgs e)
        {
            LiveUpdateFunction();
        }

        /// <summary>
        /// Runs a live update and shows the message for its return code. IsBusy is held for the
        /// whole blocking download, so the other guarded handlers wait. New labels are used from
        /// the next Start, which reloads them.
        /// </summary>
        void LiveUpdateFunction()
        {
            if (!(CommonClass.IsBusy))
            {
                CommonClass.IsBusy = true;
                switch (UpdateWhoIs())
                {
                    case 1: MessageBox.Show("Whois Extractor successfully updated !", "Update Whois Extractor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case 2: MessageBox.Show("Connection could not established,\n  please check your internet connection !", "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 3: MessageBox.Show(" Error found in updating your Whois Extractor.\n   1. Please restart this application.\n   2. Check your internet connection.\n   3. and try again or contact to the vender.", "Not updated", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                CommonClass.IsBusy = false;
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        /// <summary>
        /// Stop works only while a run is active and not already stopping. CancelAsync is seen by
        /// the worker, and Stopped is seen by both the worker and the UI row loop.
        /// </summary>
        private void StoptoolButton_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.Stopped) && CommonClass.IsBusy)
            {
                if (MessageBox.Show("Do you want to stop current running process ?", "Stop", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    backgroundWorker1.CancelAsync();
                    CommonClass.Stopped = true;
                }
            }
            else
                MessageBox.Show("No process is running !", "stopped", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm objForm = new AboutForm();
            objForm.ShowDialog();
            objForm.Dispose();
        }

        /// <summary>
        /// Opens the vendor's website through CommonClass.ShellOpen; any failure only shows a
        /// message.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            { CommonClass.ShellOpen("www.vendor.example"); }
            catch
            { MessageBox.Show(" Internet Access Denied! \n\n Note: please restart application and allow for internet access.", "Access denied", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        }

        /// <summary>
        /// A running worker gets a cancel request and the Stopped flag before the application
        /// exits.
        /// </summary>
        private void ToolQuitButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to quit application ?", "Quit ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                    CommonClass.Stopped = true;
                    Application.Exit();
                }
                else
                    Application.Exit();
            }
        }

        private void quitMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to quit application ?", "Quit ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                    CommonClass.Stopped = true;
                    Application.Exit();
                }
                else
                    Application.Exit();
            }
        }

        /// <summary>
        /// The timer is enabled in the designer with no interval set, so it uses the default 100 ms
        /// and the clock refreshes ten times a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeStatusLabel.Text = DateTime.Now.ToLongTimeString();
        }

        private void Adddomainbutton_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                AddURLMethod();
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!(CommonClass.IsBusy))
                {
                    AddURLMethod();
                }
                else
                    MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Every 500 ms it adds 10 until the bar reaches 100, then it drops back to 0. One sweep,
        /// 0, 10, ... 100, takes 11 ticks, about 5.5 seconds.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (StatusProgressBar.Value < 100)
            {
                StatusProgressBar.Value += 10;
            }
            else
                StatusProgressBar.Value = 0;
        }

        private void toolbutton_save_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                SaveWhoisData();
            }
            else
                MessageBox.Show("Please wait or stop current running process !", "Wait", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Saves the list as CSV through CommonClass.SaveToCSV and shows the message it returns.
        /// The loop lets an unregistered user register partway through: after a successful
        /// registration, continue goes round again and opens the save dialog.
        /// </summary>
        void SaveWhoisData()
        {
            if (listView1.Items.Count > 0)
            {
                while (true)
                {
                    if (CommonClass.IsRegistered)
                    {
                        // The name is cleared before showing the dialog, so a cancelled dialog
                        // leaves "" and nothing is written.
                        saveFileDialog1.FileName = "";
                        saveFileDialog1.ShowDialog();
                        if (saveFileDialog1.FileName != "")
                        {
                            FileInfo fileinfo = new FileInfo(saveFileDialog1.FileName);
                            // Only a ".csv" extension writes a file. DefaultExt is "csv", so a
                            // name typed without an extension gets it added, but a name with any
                            // other extension is not saved.
                            switch (fileinfo.Extension.ToLower())
                            {
                                case ".csv":
                                    MessageBox.Show(CommonClass.SaveToCSV(listView1, saveFileDialog1.FileName), "Saved data information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                            }
                            fileinfo = null;


                        }
                        break;
                    }
                    else if (MessageBox.Show("You are not registered user,data can be saved after registration.\n\nDo you want to register now?", "Register required", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        RegisForm2 objForm = new RegisForm2();
                        objForm.ShowDialog();
                        objForm.Dispose();
                        if (CommonClass.IsRegistered)
                        {
                            RegisterMenuItem.Visible = false;
                            toolbuyButton.Visible = false;
                            continue;
                        }
                        else
                            break;

                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
                MessageBox.Show("There are no data to save !", "Blank data", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the help file through CommonClass.ShellOpen.
        /// </summary>
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonClass.ShellOpen("WhoisExtractorv28.chm");
        }

        /// <summary>
        /// Closing the window by any other route calls Application.Exit, so the whole application
        /// ends. The ApplicationExitCall check keeps that Exit, which closes this form again, from
        /// calling Exit a second time.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }



        /// <summary>
        /// Shows the registration dialog and hides both purchase entries once
        /// CommonClass.IsRegistered turns true. While busy it does nothing, and no message is
        /// shown.
        /// </summary>
        private void toolbuyButton_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                RegisForm2 objForm = new RegisForm2();
                objForm.ShowDialog();
                objForm.Dispose();
                if (CommonClass.IsRegistered)
                {
                    RegisterMenuItem.Visible = false;
                    toolbuyButton.Visible = false;
                }
            }
        }

        private void RegisterMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CommonClass.IsBusy))
            {
                RegisForm2 objForm = new RegisForm2();
                objForm.ShowDialog();
                objForm.Dispose();
                if (CommonClass.IsRegistered)
                {
                    RegisterMenuItem.Visible = false;
                    toolbuyButton.Visible = false;
                }
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                CommonClass.ShellOpen("http://www." + listView1.SelectedItems[0].Name);
            }
        }

        /// <summary>
        /// Minimizes the window and also sets a client size of 715x470, which differs from the
        /// designer's 719x500.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            this.ClientSize = new Size(715, 470);
        }

        /// <summary>
        /// The borderless close button; it behaves like the Quit menu item and asks for
        /// confirmation first.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to quit application ?", "Quit ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                    CommonClass.Stopped = true;
                    Application.Exit();
                }
                else
                    Application.Exit();
            }
        }

        /// <summary>
        /// The grab point used to drag the borderless form, in form coordinates. (0,0) means no
        /// drag is in progress.
        /// </summary>
        Point p = new Point();
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                p.X = e.X;
                p.Y = e.Y;
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // Both coordinates must be above 0, so a press exactly on the top or left edge does
            // not start a drag. Example: a grab at (30,5) with the cursor at screen (500,300)
            // moves the form to Left 470, Top 295.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && p.X > 0 && p.Y > 0)
            {
                this.Left = System.Windows.Forms.Control.MousePosition.X - p.X;
                this.Top = System.Windows.Forms.Control.MousePosition.Y - p.Y;
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                p.X = 0;
                p.Y = 0;
            }
        }


        /// <summary>
        /// The label lists below are loaded from the registry when Start is pressed and are only
        /// read by the extractors during the run.
        /// </summary>
        string[] WhoisServer;
        string[] LastUpdateDate;
        string[] CreateDate;
        string[] ExpireDate;
        string[] Status;
        string[] Admin;
        /// <summary>
        /// The row being searched. The UI loop sets it before each RunWorkerAsync, and DoSearch
        /// reads and writes it through Invoke.
        /// </summary>
        ListViewItem lvi;

    }
}
