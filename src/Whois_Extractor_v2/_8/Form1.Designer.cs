using HD_SerialNumber;

namespace Whois_Extractor_v2._8
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;

    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveDomainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolbutton_save;
        private System.Windows.Forms.ToolStripButton toolbutton_open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columndomain;
        private System.Windows.Forms.ColumnHeader columnexstatus;
        private System.Windows.Forms.ColumnHeader columndomainexdate;
        private System.Windows.Forms.ToolStripMenuItem AddDomainMenuItem;
        private System.Windows.Forms.ColumnHeader columnadminname;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem RegisterMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editDomainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDomainToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnadmincity;
        private System.Windows.Forms.ColumnHeader columndomaincrdate;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private AxInetCtlsObjects.AxInet axInet1;

        private string DownloadPage = "";
        private string address = "";
        private string admin = "";

        private System.Windows.Forms.ToolStripButton SearchtoolButton;
        private System.Windows.Forms.ToolStripButton StoptoolButton;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel DomainExeLabel;
        private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel TimeStatusLabel;
        private System.Windows.Forms.ColumnHeader columnnameserver;
        private System.Windows.Forms.ColumnHeader columnadminadd;
        private System.Windows.Forms.ColumnHeader columnadminemail;
        private System.Windows.Forms.ColumnHeader columnactivestatus;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ColumnHeader columnupdatedate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem refreshtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton LiveUpdatetoolButton;
        private System.Windows.Forms.ToolStripMenuItem LiveupdateMenuItem;
        private System.Windows.Forms.ColumnHeader Numbercolumn;
        private System.Windows.Forms.ToolStripButton ToolQuitButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button Adddomainbutton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolbuyButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
         protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); }base.Dispose(disposing); }
        
        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDomainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveDomainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LiveupdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.RegisterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolbutton_open = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.SearchtoolButton = new System.Windows.Forms.ToolStripButton();
            this.StoptoolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbutton_save = new System.Windows.Forms.ToolStripButton();
            this.LiveUpdatetoolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolQuitButton = new System.Windows.Forms.ToolStripButton();
            this.toolbuyButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.DomainExeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.TimeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Numbercolumn = new System.Windows.Forms.ColumnHeader();
            this.columndomain = new System.Windows.Forms.ColumnHeader();
            this.columnexstatus = new System.Windows.Forms.ColumnHeader();
            this.columnactivestatus = new System.Windows.Forms.ColumnHeader();
            this.columndomainexdate = new System.Windows.Forms.ColumnHeader();
            this.columndomaincrdate = new System.Windows.Forms.ColumnHeader();
            this.columnupdatedate = new System.Windows.Forms.ColumnHeader();
            this.columnadminname = new System.Windows.Forms.ColumnHeader();
            this.columnadminadd = new System.Windows.Forms.ColumnHeader();
            this.columnadmincity = new System.Windows.Forms.ColumnHeader();
            this.columnadminemail = new System.Windows.Forms.ColumnHeader();
            this.columnnameserver = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDomainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteDomainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.axInet1 = new AxInetCtlsObjects.AxInet();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Adddomainbutton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axInet1)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackColor = System.Drawing.Color.LightGray;
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(708, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.AddDomainMenuItem,
            this.SaveDomainMenuItem,
            this.quitMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.import21;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.openToolStripMenuItem.Text = "Import Domains";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // AddDomainMenuItem
            // 
            this.AddDomainMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.add;
            this.AddDomainMenuItem.Name = "AddDomainMenuItem";
            this.AddDomainMenuItem.Size = new System.Drawing.Size(172, 22);
            this.AddDomainMenuItem.Text = "Add Domain";
            this.AddDomainMenuItem.Click += new System.EventHandler(this.AddDomainMenuItem_Click);
            // 
            // SaveDomainMenuItem
            // 
            this.SaveDomainMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.save;
            this.SaveDomainMenuItem.Name = "SaveDomainMenuItem";
            this.SaveDomainMenuItem.Size = new System.Drawing.Size(172, 22);
            this.SaveDomainMenuItem.Text = "Save Domains Info";
            this.SaveDomainMenuItem.Click += new System.EventHandler(this.toolbutton_save_Click);
            // 
            // quitMenuItem
            // 
            this.quitMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.Exit32;
            this.quitMenuItem.Name = "quitMenuItem";
            this.quitMenuItem.Size = new System.Drawing.Size(172, 22);
            this.quitMenuItem.Text = "Quit";
            this.quitMenuItem.Click += new System.EventHandler(this.quitMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LiveupdateMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // LiveupdateMenuItem
            // 
            this.LiveupdateMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.update;
            this.LiveupdateMenuItem.Name = "LiveupdateMenuItem";
            this.LiveupdateMenuItem.Size = new System.Drawing.Size(139, 22);
            this.LiveupdateMenuItem.Text = "Live Update";
            this.LiveupdateMenuItem.Click += new System.EventHandler(this.LiveupdateMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.RegisterMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.help13;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::Whois_Extractor_v2._8.Properties.Resources.search_engine3;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "Website";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // RegisterMenuItem
            // 
            this.RegisterMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.buy1;
            this.RegisterMenuItem.Name = "RegisterMenuItem";
            this.RegisterMenuItem.Size = new System.Drawing.Size(148, 22);
            this.RegisterMenuItem.Text = "Register Now";
            this.RegisterMenuItem.Visible = false;
            this.RegisterMenuItem.Click += new System.EventHandler(this.RegisterMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.aboutus;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.aboutToolStripMenuItem.Text = "About Us";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.DarkGray;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbutton_open,
            this.toolStripSeparator4,
            this.SearchtoolButton,
            this.StoptoolButton,
            this.toolStripSeparator1,
            this.toolbutton_save,
            this.LiveUpdatetoolButton,
            this.toolStripSeparator5,
            this.ToolQuitButton,
            this.toolbuyButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(708, 43);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbutton_open
            // 
            this.toolbutton_open.AutoSize = false;
            this.toolbutton_open.BackColor = System.Drawing.Color.DarkGray;
            this.toolbutton_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbutton_open.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbutton_open.Image = global::Whois_Extractor_v2._8.Properties.Resources.import21;
            this.toolbutton_open.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbutton_open.Name = "toolbutton_open";
            this.toolbutton_open.Size = new System.Drawing.Size(97, 40);
            this.toolbutton_open.Text = "  Import";
            this.toolbutton_open.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolbutton_open.ToolTipText = "Import Domains from Local  Files";
            this.toolbutton_open.Click += new System.EventHandler(this.toolbutton_open_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AutoSize = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 45);
            // 
            // SearchtoolButton
            // 
            this.SearchtoolButton.AutoSize = false;
            this.SearchtoolButton.BackColor = System.Drawing.Color.DarkGray;
            this.SearchtoolButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SearchtoolButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchtoolButton.Image = global::Whois_Extractor_v2._8.Properties.Resources.Search24;
            this.SearchtoolButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.SearchtoolButton.Name = "SearchtoolButton";
            this.SearchtoolButton.Size = new System.Drawing.Size(97, 40);
            this.SearchtoolButton.Text = "  Start";
            this.SearchtoolButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SearchtoolButton.Click += new System.EventHandler(this.SearchtoolButton_Click);
            // 
            // StoptoolButton
            // 
            this.StoptoolButton.AutoSize = false;
            this.StoptoolButton.BackColor = System.Drawing.Color.DarkGray;
            this.StoptoolButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StoptoolButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StoptoolButton.Image = global::Whois_Extractor_v2._8.Properties.Resources.stop;
            this.StoptoolButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.StoptoolButton.Name = "StoptoolButton";
            this.StoptoolButton.Size = new System.Drawing.Size(97, 40);
            this.StoptoolButton.Text = "  Stop";
            this.StoptoolButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.StoptoolButton.Click += new System.EventHandler(this.StoptoolButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // toolbutton_save
            // 
            this.toolbutton_save.AutoSize = false;
            this.toolbutton_save.BackColor = System.Drawing.Color.DarkGray;
            this.toolbutton_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbutton_save.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbutton_save.Image = global::Whois_Extractor_v2._8.Properties.Resources.save;
            this.toolbutton_save.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbutton_save.Name = "toolbutton_save";
            this.toolbutton_save.Size = new System.Drawing.Size(97, 40);
            this.toolbutton_save.Text = "  Save";
            this.toolbutton_save.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolbutton_save.Click += new System.EventHandler(this.toolbutton_save_Click);
            // 
            // LiveUpdatetoolButton
            // 
            this.LiveUpdatetoolButton.AutoSize = false;
            this.LiveUpdatetoolButton.BackColor = System.Drawing.Color.DarkGray;
            this.LiveUpdatetoolButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LiveUpdatetoolButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LiveUpdatetoolButton.Image = global::Whois_Extractor_v2._8.Properties.Resources.update;
            this.LiveUpdatetoolButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.LiveUpdatetoolButton.Name = "LiveUpdatetoolButton";
            this.LiveUpdatetoolButton.Size = new System.Drawing.Size(97, 40);
            this.LiveUpdatetoolButton.Text = "  Update";
            this.LiveUpdatetoolButton.Click += new System.EventHandler(this.LiveUpdatetoolButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 45);
            // 
            // ToolQuitButton
            // 
            this.ToolQuitButton.AutoSize = false;
            this.ToolQuitButton.BackColor = System.Drawing.Color.DarkGray;
            this.ToolQuitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolQuitButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolQuitButton.Image = global::Whois_Extractor_v2._8.Properties.Resources.Exit32;
            this.ToolQuitButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolQuitButton.Name = "ToolQuitButton";
            this.ToolQuitButton.Size = new System.Drawing.Size(97, 40);
            this.ToolQuitButton.Text = "  Quit";
            this.ToolQuitButton.Click += new System.EventHandler(this.ToolQuitButton_Click);
            // 
            // toolbuyButton
            // 
            this.toolbuyButton.AutoSize = false;
            this.toolbuyButton.Image = global::Whois_Extractor_v2._8.Properties.Resources.buy;
            this.toolbuyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbuyButton.Name = "toolbuyButton";
            this.toolbuyButton.Size = new System.Drawing.Size(97, 40);
            this.toolbuyButton.Text = "  Buy Now";
            this.toolbuyButton.Visible = false;
            this.toolbuyButton.Click += new System.EventHandler(this.toolbuyButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.LightGray;
            this.statusStrip1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.DomainExeLabel,
            this.StatusProgressBar,
            this.TimeStatusLabel});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 421);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(708, 20);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(91, 16);
            this.toolStripStatusLabel1.Text = "Current Domain :";
            // 
            // DomainExeLabel
            // 
            this.DomainExeLabel.AutoSize = false;
            this.DomainExeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.DomainExeLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DomainExeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomainExeLabel.Name = "DomainExeLabel";
            this.DomainExeLabel.Size = new System.Drawing.Size(356, 16);
            this.DomainExeLabel.Spring = true;
            this.DomainExeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusProgressBar
            // 
            this.StatusProgressBar.AutoSize = false;
            this.StatusProgressBar.Name = "StatusProgressBar";
            this.StatusProgressBar.Size = new System.Drawing.Size(120, 16);
            // 
            // TimeStatusLabel
            // 
            this.TimeStatusLabel.AutoSize = false;
            this.TimeStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TimeStatusLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeStatusLabel.Name = "TimeStatusLabel";
            this.TimeStatusLabel.Size = new System.Drawing.Size(85, 16);
            this.TimeStatusLabel.Spring = true;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Numbercolumn,
            this.columndomain,
            this.columnexstatus,
            this.columnactivestatus,
            this.columndomainexdate,
            this.columndomaincrdate,
            this.columnupdatedate,
            this.columnadminname,
            this.columnadminadd,
            this.columnadmincity,
            this.columnadminemail,
            this.columnnameserver});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(708, 324);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // Numbercolumn
            // 
            this.Numbercolumn.Text = "S. No.";
            this.Numbercolumn.Width = 80;
            // 
            // columndomain
            // 
            this.columndomain.Text = "Domain Name";
            this.columndomain.Width = 212;
            // 
            // columnexstatus
            // 
            this.columnexstatus.Text = "Execute Status";
            this.columnexstatus.Width = 114;
            // 
            // columnactivestatus
            // 
            this.columnactivestatus.Text = "Active Status";
            this.columnactivestatus.Width = 100;
            // 
            // columndomainexdate
            // 
            this.columndomainexdate.Text = "Expire Date";
            this.columndomainexdate.Width = 90;
            // 
            // columndomaincrdate
            // 
            this.columndomaincrdate.Text = "Creation Date";
            this.columndomaincrdate.Width = 85;
            // 
            // columnupdatedate
            // 
            this.columnupdatedate.Text = "Recent Update";
            this.columnupdatedate.Width = 100;
            // 
            // columnadminname
            // 
            this.columnadminname.Text = "Admin Name";
            this.columnadminname.Width = 100;
            // 
            // columnadminadd
            // 
            this.columnadminadd.Text = "Admin Address";
            this.columnadminadd.Width = 100;
            // 
            // columnadmincity
            // 
            this.columnadmincity.Text = "Admin City/State";
            this.columnadmincity.Width = 120;
            // 
            // columnadminemail
            // 
            this.columnadminemail.Text = "Contact Email";
            this.columnadminemail.Width = 100;
            // 
            // columnnameserver
            // 
            this.columnnameserver.Text = "Name Servers";
            this.columnnameserver.Width = 160;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editDomainToolStripMenuItem,
            this.toolStripSeparator2,
            this.refreshtoolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteDomainToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(155, 104);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.add;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.addToolStripMenuItem.Text = "Add Domain";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editDomainToolStripMenuItem
            // 
            this.editDomainToolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.edit1;
            this.editDomainToolStripMenuItem.Name = "editDomainToolStripMenuItem";
            this.editDomainToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.editDomainToolStripMenuItem.Text = "Edit Domain";
            this.editDomainToolStripMenuItem.Click += new System.EventHandler(this.editDomainToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // refreshtoolStripMenuItem
            // 
            this.refreshtoolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.refresh;
            this.refreshtoolStripMenuItem.Name = "refreshtoolStripMenuItem";
            this.refreshtoolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.refreshtoolStripMenuItem.Text = "Refresh List";
            this.refreshtoolStripMenuItem.Click += new System.EventHandler(this.refreshtoolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(151, 6);
            // 
            // deleteDomainToolStripMenuItem
            // 
            this.deleteDomainToolStripMenuItem.Image = global::Whois_Extractor_v2._8.Properties.Resources.No;
            this.deleteDomainToolStripMenuItem.Name = "deleteDomainToolStripMenuItem";
            this.deleteDomainToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.deleteDomainToolStripMenuItem.Text = "Delete Domain";
            this.deleteDomainToolStripMenuItem.Click += new System.EventHandler(this.deleteDomainToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "CSV Files (*.csv)|*.csv| Text Files(*.txt)|*.txt";
            this.openFileDialog1.Multiselect = true;
            // 
            // axInet1
            // 
            this.axInet1.Enabled = true;
            this.axInet1.Location = new System.Drawing.Point(423, 343);
            this.axInet1.Name = "axInet1";
            this.axInet1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axInet1.OcxState")));
            this.axInet1.Size = new System.Drawing.Size(38, 38);
            this.axInet1.TabIndex = 4;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 27);
            this.label1.TabIndex = 5;
            this.label1.Text = "Enter Domain: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(90, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(527, 20);
            this.textBox1.TabIndex = 4;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            
            // 
            // Adddomainbutton
            // 
            this.Adddomainbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Adddomainbutton.Location = new System.Drawing.Point(623, 3);
            this.Adddomainbutton.Name = "Adddomainbutton";
            this.Adddomainbutton.Size = new System.Drawing.Size(82, 21);
            this.Adddomainbutton.TabIndex = 3;
            this.Adddomainbutton.Text = "Add";
            this.Adddomainbutton.UseVisualStyleBackColor = true;
            this.Adddomainbutton.Click += new System.EventHandler(this.Adddomainbutton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(708, 324);
            this.panel2.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.40658F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.4858F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.2571F));
            this.tableLayoutPanel1.Controls.Add(this.Adddomainbutton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 69);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(708, 27);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "CSV Files|*.csv";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(6, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 441);
            this.panel1.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::Whois_Extractor_v2._8.Properties.Resources.No;
            this.button1.Location = new System.Drawing.Point(689, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(21, 19);
            this.button1.TabIndex = 10;
            this.toolTip1.SetToolTip(this.button1, "Close");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Image = global::Whois_Extractor_v2._8.Properties.Resources.hypen;
            this.button2.Location = new System.Drawing.Point(668, 11);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(20, 19);
            this.button2.TabIndex = 10;
            this.button2.Text = "_";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.button2, "Minimize");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(719, 500);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.axInet1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axInet1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
