/*
 * Shows a fixed dialog with the program's name and version, taken from Application's product
 * fields, and a line chosen from the shared registration flag; OK or Enter closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Whois_Extractor_v2._8
{
    /// <summary>
    /// About box: the program's name and version, and whether this copy is registered.
    /// </summary>
    internal class AboutForm : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Button OKbutton;

        public AboutForm()
        {
            InitializeComponent();
            label1.Text = Application.ProductName + " " + Application.ProductVersion;
            // IsRegistered is read only here, when the form is built, so a registration made while
            // the box is open shows only after it is reopened.
            label2.Text = CommonClass.IsRegistered ? "This copy is registered." : "This copy is not registered (trial).";
        }

        private void OKbutton_Click(object sender, EventArgs e)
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
            this.OKbutton = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(276, 28);
            this.label1.TabIndex = 0;
            //
            // label2
            //
            this.label2.Location = new Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(276, 20);
            this.label2.TabIndex = 1;
            //
            // OKbutton
            //
            this.OKbutton.Location = new Point(208, 80);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new Size(80, 24);
            this.OKbutton.TabIndex = 2;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new EventHandler(this.OKbutton_Click);
            //
            // AboutForm
            //
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Thistle;
            this.ClientSize = new Size(300, 116);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Us";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
