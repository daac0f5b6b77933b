/*
 * Start-up window for an unregistered copy. The constructor shows the customer ID and the trial
 * state; Try spends one trial start and opens the main window; Register opens RegisForm2 modally
 * and goes on only if the shared IsRegistered flag then holds. The trial count is kept in two
 * registry copies, one in the machine hive and one in the user's, each with an RGT state and a TID
 * count, and changes go through CommonClass.SetLicenceValue. Opening the main window hides this
 * form rather than closing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Whois_Extractor_v2._8
{
    /// <summary>
    /// Start-up screen of an unregistered copy: shows the customer ID and the trial state, and
    /// leads to the main window through a trial start or a registration.
    /// </summary>
    internal class RegisForm1 : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox CIDtextBox;
        private Label Statelabel;
        private Button Trybutton;
        private Button Registerbutton;
        private Button Exitbutton;

        public RegisForm1()
        {
            InitializeComponent();
            CIDtextBox.Text = CommonClass.CustomerID;
            ShowTrialState();
        }

        /// <summary>
        /// Trial starts left. Both copies must still be Unregistered, and the smaller TID counts.
        /// </summary>
        private static int TrialStartsLeft()
        {
            RegistryKey rg = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\extwhois2.8");
            RegistryKey rg1 = Registry.CurrentUser.OpenSubKey("Software\\extwhois2.8");
            int tid = 0;
            int tid1 = 0;
            // A count is read only when both RGT values equal the Unregistered name; otherwise
            // both stay 0 and no starts are left. A TID that does not parse also gives 0. Example:
            // TID 5 in one copy and 3 in the other gives 3, and a negative value gives 0 through
            // Math.Max.
            if (rg.GetValue("RGT", "").ToString() == Regi_Type.Unregistered.ToString() && rg1.GetValue("RGT", "").ToString() == Regi_Type.Unregistered.ToString())
            {
                int.TryParse(rg.GetValue("TID", "0").ToString(), out tid);
                int.TryParse(rg1.GetValue("TID", "0").ToString(), out tid1);
            }
            rg.Close();
            rg1.Close();
            return Math.Max(0, Math.Min(tid, tid1));
        }

        private void ShowTrialState()
        {
            int left = TrialStartsLeft();
            if (left > 0)
            {
                Statelabel.Text = "This copy is not registered. Trial starts left: " + left + ".";
            }
            else
            {
                Statelabel.Text = "Your trial period has expired. Please register to continue.";
                Trybutton.Enabled = false;
            }
        }

        private void OpenMainWindow()
        {
            Hide();
            Form1 objForm = new Form1();
            objForm.Show();
        }

        private void Trybutton_Click(object sender, EventArgs e)
        {
            // The count is read again rather than taken from the label, so the registry's current
            // value decides.
            int left = TrialStartsLeft();
            if (left > 0)
            {
                // This start uses one of the trial starts; the last one expires the trial.
                left--;
                CommonClass.SetLicenceValue("TID", left.ToString());
                if (left == 0)
                {
                    CommonClass.SetLicenceValue("RGT", Regi_Type.Expired.ToString());
                }
                OpenMainWindow();
            }
            else
            {
                ShowTrialState();
            }
        }

        private void Registerbutton_Click(object sender, EventArgs e)
        {
            RegisForm2 objForm = new RegisForm2();
            objForm.ShowDialog();
            // Dispose is called by hand because a form shown with ShowDialog is not disposed when
            // it closes.
            objForm.Dispose();
            // RegisForm2 sets the flag only on a matching key; closing it without one leaves the
            // copy on this screen.
            if (CommonClass.IsRegistered)
            {
                OpenMainWindow();
            }
        }

        private void Exitbutton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.CIDtextBox = new TextBox();
            this.Statelabel = new Label();
            this.Trybutton = new Button();
            this.Registerbutton = new Button();
            this.Exitbutton = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(360, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Whois Extractor 2.8 Registration";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Customer ID : ";
            //
            // CIDtextBox
            //
            this.CIDtextBox.BorderStyle = BorderStyle.FixedSingle;
            this.CIDtextBox.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CIDtextBox.Location = new Point(100, 47);
            this.CIDtextBox.Name = "CIDtextBox";
            this.CIDtextBox.ReadOnly = true;
            this.CIDtextBox.Size = new Size(272, 20);
            this.CIDtextBox.TabIndex = 2;
            //
            // Statelabel
            //
            this.Statelabel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Statelabel.Location = new Point(12, 80);
            this.Statelabel.Name = "Statelabel";
            this.Statelabel.Size = new Size(360, 36);
            this.Statelabel.TabIndex = 3;
            //
            // Trybutton
            //
            this.Trybutton.Location = new Point(75, 125);
            this.Trybutton.Name = "Trybutton";
            this.Trybutton.Size = new Size(90, 24);
            this.Trybutton.TabIndex = 4;
            this.Trybutton.Text = "Try";
            this.Trybutton.UseVisualStyleBackColor = true;
            this.Trybutton.Click += new EventHandler(this.Trybutton_Click);
            //
            // Registerbutton
            //
            this.Registerbutton.Location = new Point(171, 125);
            this.Registerbutton.Name = "Registerbutton";
            this.Registerbutton.Size = new Size(90, 24);
            this.Registerbutton.TabIndex = 5;
            this.Registerbutton.Text = "Register";
            this.Registerbutton.UseVisualStyleBackColor = true;
            this.Registerbutton.Click += new EventHandler(this.Registerbutton_Click);
            //
            // Exitbutton
            //
            this.Exitbutton.Location = new Point(267, 125);
            this.Exitbutton.Name = "Exitbutton";
            this.Exitbutton.Size = new Size(90, 24);
            this.Exitbutton.TabIndex = 6;
            this.Exitbutton.Text = "Exit";
            this.Exitbutton.UseVisualStyleBackColor = true;
            this.Exitbutton.Click += new EventHandler(this.Exitbutton_Click);
            //
            // RegisForm1
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Thistle;
            this.ClientSize = new Size(384, 161);
            this.Controls.Add(this.Exitbutton);
            this.Controls.Add(this.Registerbutton);
            this.Controls.Add(this.Trybutton);
            this.Controls.Add(this.Statelabel);
            this.Controls.Add(this.CIDtextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RegisForm1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Whois Extractor 2.8";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
