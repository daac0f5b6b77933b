/*
 * Register compares the trimmed key with CommonClass.GenCode. On a match it stores the key as KID
 * and the registered state as RGT through CommonClass.SetLicenceValue, then re-runs
 * RegistrationValidation and keeps the result in the shared IsRegistered flag, which the calling
 * form reads after this dialog closes. A blank or wrong key shows a message and leaves the dialog
 * open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Whois_Extractor_v2._8
{
    /// <summary>
    /// Registration dialog: shows the customer ID to copy, and stores a key that matches it in
    /// both licence copies.
    /// </summary>
    internal class RegisForm2 : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox CIDtextBox;
        private TextBox KeytextBox;
        private Button Registerbutton;
        private Button Closebutton;

        public RegisForm2()
        {
            InitializeComponent();
            CIDtextBox.Text = CommonClass.CustomerID;
        }

        private void Registerbutton_Click(object sender, EventArgs e)
        {
            // Trimming lets a pasted key with spaces around it still match; the comparison is
            // otherwise exact and case-sensitive.
            string key = KeytextBox.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter registration key !", "Blank", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (key == CommonClass.GenCode())
            {
                CommonClass.SetLicenceValue("KID", key);
                CommonClass.SetLicenceValue("RGT", Regi_Type.Registerextwhois28.ToString());
                // The flag comes from validating what was stored, not from the match alone, so a
                // write that did not take leaves the copy unregistered and gives the restart
                // message.
                CommonClass.IsRegistered = CommonClass.RegistrationValidation();
                if (CommonClass.IsRegistered)
                {
                    MessageBox.Show("Thank you! Whois Extractor 2.8 is now registered.", "Registered", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Your product information could not be updated, please restart your software!", "Not registered", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                Close();
            }
            else
            {
                MessageBox.Show("Entered registration key is invalid !", "Invalid Key", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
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
            this.label3 = new Label();
            this.CIDtextBox = new TextBox();
            this.KeytextBox = new TextBox();
            this.Registerbutton = new Button();
            this.Closebutton = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(360, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Register Whois Extractor 2.8";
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
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Registration Key : ";
            //
            // CIDtextBox
            //
            this.CIDtextBox.BorderStyle = BorderStyle.FixedSingle;
            this.CIDtextBox.Location = new Point(110, 47);
            this.CIDtextBox.Name = "CIDtextBox";
            this.CIDtextBox.ReadOnly = true;
            this.CIDtextBox.Size = new Size(262, 20);
            this.CIDtextBox.TabIndex = 2;
            //
            // KeytextBox
            //
            this.KeytextBox.BorderStyle = BorderStyle.FixedSingle;
            this.KeytextBox.Location = new Point(110, 77);
            this.KeytextBox.Name = "KeytextBox";
            this.KeytextBox.Size = new Size(262, 20);
            this.KeytextBox.TabIndex = 4;
            //
            // Registerbutton
            //
            this.Registerbutton.Location = new Point(206, 112);
            this.Registerbutton.Name = "Registerbutton";
            this.Registerbutton.Size = new Size(80, 24);
            this.Registerbutton.TabIndex = 5;
            this.Registerbutton.Text = "Register";
            this.Registerbutton.UseVisualStyleBackColor = true;
            this.Registerbutton.Click += new EventHandler(this.Registerbutton_Click);
            //
            // Closebutton
            //
            this.Closebutton.Location = new Point(292, 112);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new Size(80, 24);
            this.Closebutton.TabIndex = 6;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = true;
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            //
            // RegisForm2
            //
            this.AcceptButton = this.Registerbutton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Thistle;
            this.ClientSize = new Size(384, 148);
            this.Controls.Add(this.Closebutton);
            this.Controls.Add(this.Registerbutton);
            this.Controls.Add(this.KeytextBox);
            this.Controls.Add(this.CIDtextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register Now";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
