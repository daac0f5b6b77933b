/*
 * A small dialog that either appends a domain row to a ListView owned by the caller or replaces
 * that list's selected row. The Add button and the Enter key both run AddURLMethod, which trims
 * and checks the text, normalizes it with CommonClass.ClearURL, checks it again, and then picks a
 * path from the shared static flag CommonClass.EditDomainVar. With the flag false, rows are
 * appended and the dialog stays open for more entries; with it true, the selected row is replaced
 * and the dialog closes. The flag is cleared when edit mode finishes or Close is pressed, so it
 * has to be set again before each edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Text.RegularExpressions;

namespace Whois_Extractor_v2._8
{
    internal class addDomain : Form
    {
        /// <summary>
        /// The caller's own list, so rows added or replaced here show up in the caller's view at
        /// once; only the ListView constructor sets it.
        /// </summary>
        private ListView listview;
        private IContainer components;
        private Button Adddomainbutton;
        private Button closedomainbutton;
        internal TextBox textBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        public addDomain()
        {
            InitializeComponent();
        }
        public addDomain(ref ListView lvw)
        {
            InitializeComponent();
            listview = lvw;
            textBox1.Focus();
        }

        private void closedomainbutton_Click(object sender, EventArgs e)
        {
            // Clearing the flag here means the next opening of the dialog starts in add mode
            // unless the caller sets it again.
            CommonClass.EditDomainVar = false;
            Close();
        }

        private void Adddomainbutton_Click(object sender, EventArgs e)
        {
            AddURLMethod();
        }

        private void AddURLMethod()
        {
            try
            {
                string tmpdomainstring = textBox1.Text.Trim();

                if (tmpdomainstring != "")
                {
                    // Inner spaces are removed too, so "exa mple.com" becomes "example.com".
                    tmpdomainstring = tmpdomainstring.Replace(" ", "");
                    // This first check is unanchored and only needs, somewhere in the text, a dot
                    // followed by two letters.
                    if ((Regex.IsMatch(tmpdomainstring, @"(https?://)?(www.)?[^ ]+\.[a-zA-Z]{2,3}")))
                    {
                        tmpdomainstring = CommonClass.ClearURL(tmpdomainstring);
                        // This check is anchored at the end, so a cleaned value ending in ".info"
                        // is rejected, since four letters follow its last dot.
                        if ((Regex.IsMatch(tmpdomainstring, @"[^ ]+\.[a-zA-Z]{2,3}$")))
                        {
                            if (!(CommonClass.EditDomainVar))
                            {
                                // Each row's key is its domain, so this lookup catches duplicates;
                                // ListView key lookups ignore case.
                                if (!(listview.Items.ContainsKey(tmpdomainstring)))
                                {
                                    // The count taken before adding is the new row's index, so
                                    // with 3 rows the new one lands at index 3 and is labelled
                                    // "4".
                                    int recno = listview.Items.Count;
                                    listview.Items.Add(tmpdomainstring, System.Convert.ToString(recno + 1), 0);
                                    // Twelve sub-items after the number column keep every row
                                    // the same width, with the domain first and eleven blank
                                    // result columns.
                                    listview.Items[recno].SubItems.Add(tmpdomainstring);
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    listview.Items[recno].SubItems.Add("");
                                    tmpdomainstring = null;
                                    textBox1.Text = "";
                                }
                                else
                                {
                                    MessageBox.Show("Entered domain '" + tmpdomainstring + "' already exist in domain list!", "Domain Exist", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else if (CommonClass.EditDomainVar)
                            {
                                // Re-entering the selected row's own domain hits the duplicate
                                // message below and leaves the dialog open.
                                if (!listview.Items.ContainsKey(tmpdomainstring))
                                {
                                    if (MessageBox.Show("Previous domain & extracted related content removed from list?", "Domain Removed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // This needs a selected row; with none, indexing throws
                                        // and the catch below shows the generic error.
                                        int recno = listview.SelectedIndices[0];
                                        listview.Items.RemoveAt(recno);
                                        // Inserting at the same index keeps the row's place and
                                        // its number, recno + 1.
                                        listview.Items.Insert(recno, tmpdomainstring, System.Convert.ToString(recno + 1), 0);
                                        listview.Items[recno].SubItems.Add(tmpdomainstring);
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        listview.Items[recno].SubItems.Add("");
                                        CommonClass.EditDomainVar = false;
                                        tmpdomainstring = null;
                                        textBox1.Text = "";
                                    }
                                    else
                                    {
                                        // Answering No leaves the old row untouched but still ends
                                        // edit mode.
                                        CommonClass.EditDomainVar = false;
                                        tmpdomainstring = null;
                                        textBox1.Text = "";
                                    }
                                    // Edit mode closes after either answer, while add mode keeps
                                    // the dialog open for further entries.
                                    Close();
                                }
                                else
                                {
                                    MessageBox.Show("Entered domain '" + tmpdomainstring + "' already exist in domain list!", "Domain Exist", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please enter correct Domain !", "Invalid Domain", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please enter correct Domain !", "Invalid Domain", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("Please enter Domain !", "Blank", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
                // Any exception from the steps above lands here, and the dialog stays open.
                MessageBox.Show("Error techno1002 found, Please restart this window !", "error found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the text box acts like the Add button.
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same validation and add path as the Add button.
                AddURLMethod();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Add and Close buttons share TabIndex 0, and the icon is loaded from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(addDomain));
            this.Adddomainbutton = new Button();
            this.closedomainbutton = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            //
            // Adddomainbutton
            //
            this.Adddomainbutton.Location = new Point(97, 114);
            this.Adddomainbutton.Name = "Adddomainbutton";
            this.Adddomainbutton.Size = new Size(69, 22);
            this.Adddomainbutton.TabIndex = 0;
            this.Adddomainbutton.Text = "Add";
            this.Adddomainbutton.UseVisualStyleBackColor = true;
            this.Adddomainbutton.Click += new EventHandler(this.Adddomainbutton_Click);
            //
            // closedomainbutton
            //
            this.closedomainbutton.Location = new Point(172, 114);
            this.closedomainbutton.Name = "closedomainbutton";
            this.closedomainbutton.Size = new Size(69, 22);
            this.closedomainbutton.TabIndex = 0;
            this.closedomainbutton.Text = "Close";
            this.closedomainbutton.UseVisualStyleBackColor = true;
            this.closedomainbutton.Click += new EventHandler(this.closedomainbutton_Click);
            //
            // textBox1
            //
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(8, 69);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(305, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(103, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Enter new Domain : ";
            //
            // label2
            //
            this.label2.BackColor = Color.Thistle;
            this.label2.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(257, 28);
            this.label2.TabIndex = 2;
            this.label2.Text = "Add New Domain : ";
            //
            // label3
            //
            this.label3.BackColor = Color.Thistle;
            this.label3.Dock = DockStyle.Bottom;
            this.label3.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(0, 105);
            this.label3.Name = "label3";
            this.label3.Size = new Size(321, 43);
            this.label3.TabIndex = 2;
            //
            // addDomain
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Thistle;
            this.ClientSize = new Size(321, 148);
            this.Controls.Add(this.closedomainbutton);
            this.Controls.Add(this.Adddomainbutton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addDomain";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Domains";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
