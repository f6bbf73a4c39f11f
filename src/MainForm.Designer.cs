namespace JALBETIX.CALMEZA81
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainTopPanel = new System.Windows.Forms.Panel();
            this.MainToolStrp = new System.Windows.Forms.ToolStrip();
            this.NewBtn = new System.Windows.Forms.ToolStripButton();
            this.OpenBtn = new System.Windows.Forms.ToolStripButton();
            this.SaveBtn = new System.Windows.Forms.ToolStripButton();
            this.PrintBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ReadBtn = new System.Windows.Forms.ToolStripButton();
            this.WriteBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpsBtn = new System.Windows.Forms.ToolStripButton();
            this.MainMenuStrp = new System.Windows.Forms.MenuStrip();
            this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectModelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChannelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.FunctionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProgramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChineseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CascadeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TileHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TileVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArrangeIconsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.CloseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainBtmPanel = new System.Windows.Forms.Panel();
            this.MainStatusStrp = new System.Windows.Forms.StatusStrip();
            this.PortsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ModelsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.BandsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CompanyStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ClockStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            this.MainTopPanel.SuspendLayout();
            this.MainToolStrp.SuspendLayout();
            this.MainMenuStrp.SuspendLayout();
            this.MainBtmPanel.SuspendLayout();
            this.MainStatusStrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTopPanel
            // 
            this.MainTopPanel.AutoSize = true;
            this.MainTopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainTopPanel.Controls.Add(this.MainToolStrp);
            this.MainTopPanel.Controls.Add(this.MainMenuStrp);
            this.MainTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainTopPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTopPanel.Name = "MainTopPanel";
            this.MainTopPanel.Size = new System.Drawing.Size(769, 49);
            this.MainTopPanel.TabIndex = 0;
            // 
            // MainToolStrp
            // 
            this.MainToolStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewBtn,
            this.OpenBtn,
            this.SaveBtn,
            this.PrintBtn,
            this.toolStripSeparator7,
            this.ReadBtn,
            this.WriteBtn,
            this.toolStripSeparator6,
            this.HelpsBtn});
            this.MainToolStrp.Location = new System.Drawing.Point(0, 24);
            this.MainToolStrp.Name = "MainToolStrp";
            this.MainToolStrp.Size = new System.Drawing.Size(769, 25);
            this.MainToolStrp.TabIndex = 1;
            this.MainToolStrp.Text = "toolStrip1";
            // 
            // NewBtn
            // 
            this.NewBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NewBtn.Image = ((System.Drawing.Image)(resources.GetObject("NewBtn.Image")));
            this.NewBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewBtn.Name = "NewBtn";
            this.NewBtn.Size = new System.Drawing.Size(23, 22);
            this.NewBtn.Text = "新建(&N)";
            this.NewBtn.Click += new System.EventHandler(this.NewMenuItem_Click);
            // 
            // OpenBtn
            // 
            this.OpenBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenBtn.Image = ((System.Drawing.Image)(resources.GetObject("OpenBtn.Image")));
            this.OpenBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenBtn.Name = "OpenBtn";
            this.OpenBtn.Size = new System.Drawing.Size(23, 22);
            this.OpenBtn.Text = "打开(&O)";
            this.OpenBtn.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveBtn.Image = ((System.Drawing.Image)(resources.GetObject("SaveBtn.Image")));
            this.SaveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(23, 22);
            this.SaveBtn.Text = "保存(&S)";
            this.SaveBtn.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // PrintBtn
            // 
            this.PrintBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PrintBtn.Image = ((System.Drawing.Image)(resources.GetObject("PrintBtn.Image")));
            this.PrintBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new System.Drawing.Size(23, 22);
            this.PrintBtn.Text = "打印(&P)";
            this.PrintBtn.Click += new System.EventHandler(this.PrintMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // ReadBtn
            // 
            this.ReadBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ReadBtn.Font = new System.Drawing.Font("Times New Roman", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadBtn.Name = "ReadBtn";
            this.ReadBtn.Size = new System.Drawing.Size(23, 22);
            this.ReadBtn.Text = "R";
            this.ReadBtn.ToolTipText = "读取数据(R)";
            this.ReadBtn.Click += new System.EventHandler(this.ReadMenuItem_Click);
            // 
            // WriteBtn
            // 
            this.WriteBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.WriteBtn.Font = new System.Drawing.Font("Times New Roman", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WriteBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteBtn.Name = "WriteBtn";
            this.WriteBtn.Size = new System.Drawing.Size(26, 22);
            this.WriteBtn.Text = "W";
            this.WriteBtn.ToolTipText = "写入数据(W)";
            this.WriteBtn.Click += new System.EventHandler(this.WriteMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // HelpsBtn
            // 
            this.HelpsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HelpsBtn.Image = ((System.Drawing.Image)(resources.GetObject("HelpsBtn.Image")));
            this.HelpsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelpsBtn.Name = "HelpsBtn";
            this.HelpsBtn.Size = new System.Drawing.Size(23, 22);
            this.HelpsBtn.Text = "帮助(&L)";
            this.HelpsBtn.Click += new System.EventHandler(this.HelpsMenuItem_Click);
            // 
            // MainMenuStrp
            // 
            this.MainMenuStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.ModelMenuItem,
            this.EditMenuItem,
            this.ProgramMenuItem,
            this.OptionMenuItem,
            this.ViewMenuItem,
            this.WindowsMenuItem,
            this.HelpMenuItem});
            this.MainMenuStrp.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrp.MdiWindowListItem = this.WindowsMenuItem;
            this.MainMenuStrp.Name = "MainMenuStrp";
            this.MainMenuStrp.Size = new System.Drawing.Size(769, 24);
            this.MainMenuStrp.TabIndex = 0;
            this.MainMenuStrp.TabStop = true;
            this.MainMenuStrp.Text = "menuStrip1";
            // 
            // FileMenuItem
            // 
            this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMenuItem,
            this.OpenMenuItem,
            this.toolStripSeparator1,
            this.SaveMenuItem,
            this.SaveAsMenuItem,
            this.toolStripSeparator2,
            this.PrintMenuItem,
            this.PreviewMenuItem,
            this.toolStripSeparator3,
            this.ExitMenuItem});
            this.FileMenuItem.Name = "FileMenuItem";
            this.FileMenuItem.Size = new System.Drawing.Size(59, 20);
            this.FileMenuItem.Text = "文件(&F)";
            // 
            // NewMenuItem
            // 
            this.NewMenuItem.Name = "NewMenuItem";
            this.NewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.NewMenuItem.Size = new System.Drawing.Size(153, 22);
            this.NewMenuItem.Text = "新建(&N)";
            this.NewMenuItem.Click += new System.EventHandler(this.NewMenuItem_Click);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Name = "OpenMenuItem";
            this.OpenMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OpenMenuItem.Size = new System.Drawing.Size(153, 22);
            this.OpenMenuItem.Text = "打开(&O)";
            this.OpenMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveMenuItem.Size = new System.Drawing.Size(153, 22);
            this.SaveMenuItem.Text = "保存(&S)";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // SaveAsMenuItem
            // 
            this.SaveAsMenuItem.Name = "SaveAsMenuItem";
            this.SaveAsMenuItem.Size = new System.Drawing.Size(153, 22);
            this.SaveAsMenuItem.Text = "另存为(&A)...";
            this.SaveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // PrintMenuItem
            // 
            this.PrintMenuItem.Name = "PrintMenuItem";
            this.PrintMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.PrintMenuItem.Size = new System.Drawing.Size(153, 22);
            this.PrintMenuItem.Text = "打印(&P)";
            this.PrintMenuItem.Click += new System.EventHandler(this.PrintMenuItem_Click);
            // 
            // PreviewMenuItem
            // 
            this.PreviewMenuItem.Name = "PreviewMenuItem";
            this.PreviewMenuItem.Size = new System.Drawing.Size(153, 22);
            this.PreviewMenuItem.Text = "打印预览(&V)";
            this.PreviewMenuItem.Click += new System.EventHandler(this.PreviewMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(150, 6);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(153, 22);
            this.ExitMenuItem.Text = "退出(&X)";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // ModelMenuItem
            // 
            this.ModelMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectModelMenuItem});
            this.ModelMenuItem.Name = "ModelMenuItem";
            this.ModelMenuItem.Size = new System.Drawing.Size(59, 20);
            this.ModelMenuItem.Text = "机型(&M)";
            // 
            // SelectModelMenuItem
            // 
            this.SelectModelMenuItem.Name = "SelectModelMenuItem";
            this.SelectModelMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SelectModelMenuItem.Text = "选择机型(&S)";
            this.SelectModelMenuItem.Click += new System.EventHandler(this.SelectModelMenuItem_Click);
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChannelMenuItem,
            this.toolStripSeparator10,
            this.FunctionMenuItem});
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new System.Drawing.Size(59, 20);
            this.EditMenuItem.Text = "编辑(&E)";
            // 
            // ChannelMenuItem
            // 
            this.ChannelMenuItem.Name = "ChannelMenuItem";
            this.ChannelMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ChannelMenuItem.Text = "信道信息(&C)";
            this.ChannelMenuItem.Click += new System.EventHandler(this.ChannelMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(149, 6);
            // 
            // FunctionMenuItem
            // 
            this.FunctionMenuItem.Name = "FunctionMenuItem";
            this.FunctionMenuItem.Size = new System.Drawing.Size(152, 22);
            this.FunctionMenuItem.Text = "可选功能(&O)";
            this.FunctionMenuItem.Click += new System.EventHandler(this.FunctionMenuItem_Click);
            // 
            // ProgramMenuItem
            // 
            this.ProgramMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadMenuItem,
            this.WriteMenuItem});
            this.ProgramMenuItem.Name = "ProgramMenuItem";
            this.ProgramMenuItem.Size = new System.Drawing.Size(59, 20);
            this.ProgramMenuItem.Text = "编程(&P)";
            // 
            // ReadMenuItem
            // 
            this.ReadMenuItem.Name = "ReadMenuItem";
            this.ReadMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.ReadMenuItem.Size = new System.Drawing.Size(177, 22);
            this.ReadMenuItem.Text = "读取数据(&R)";
            this.ReadMenuItem.Click += new System.EventHandler(this.ReadMenuItem_Click);
            // 
            // WriteMenuItem
            // 
            this.WriteMenuItem.Name = "WriteMenuItem";
            this.WriteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.WriteMenuItem.Size = new System.Drawing.Size(177, 22);
            this.WriteMenuItem.Text = "写入数据(&W)";
            this.WriteMenuItem.Click += new System.EventHandler(this.WriteMenuItem_Click);
            // 
            // OptionMenuItem
            // 
            this.OptionMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PortMenuItem,
            this.LanguageMenuItem});
            this.OptionMenuItem.Name = "OptionMenuItem";
            this.OptionMenuItem.Size = new System.Drawing.Size(59, 20);
            this.OptionMenuItem.Text = "设置(&O)";
            // 
            // PortMenuItem
            // 
            this.PortMenuItem.Name = "PortMenuItem";
            this.PortMenuItem.Size = new System.Drawing.Size(152, 22);
            this.PortMenuItem.Text = "选择端口(&P)";
            // 
            // LanguageMenuItem
            // 
            this.LanguageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChineseMenuItem,
            this.EnglishMenuItem});
            this.LanguageMenuItem.Name = "LanguageMenuItem";
            this.LanguageMenuItem.Size = new System.Drawing.Size(152, 22);
            this.LanguageMenuItem.Text = "选择语言(&L)";
            // 
            // ChineseMenuItem
            // 
            this.ChineseMenuItem.Name = "ChineseMenuItem";
            this.ChineseMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ChineseMenuItem.Text = "中文";
            this.ChineseMenuItem.Click += new System.EventHandler(this.ChineseMenuItem_Click);
            // 
            // EnglishMenuItem
            // 
            this.EnglishMenuItem.Name = "EnglishMenuItem";
            this.EnglishMenuItem.Size = new System.Drawing.Size(152, 22);
            this.EnglishMenuItem.Text = "英文";
            this.EnglishMenuItem.Click += new System.EventHandler(this.EnglishMenuItem_Click);
            // 
            // ViewMenuItem
            // 
            this.ViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMenuItem,
            this.StatusMenuItem});
            this.ViewMenuItem.Name = "ViewMenuItem";
            this.ViewMenuItem.Size = new System.Drawing.Size(59, 20);
            this.ViewMenuItem.Text = "视图(&V)";
            // 
            // ToolMenuItem
            // 
            this.ToolMenuItem.Checked = true;
            this.ToolMenuItem.CheckOnClick = true;
            this.ToolMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolMenuItem.Name = "ToolMenuItem";
            this.ToolMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ToolMenuItem.Text = "工具栏(&T)";
            this.ToolMenuItem.Click += new System.EventHandler(this.ToolMenuItem_Click);
            // 
            // StatusMenuItem
            // 
            this.StatusMenuItem.Checked = true;
            this.StatusMenuItem.CheckOnClick = true;
            this.StatusMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StatusMenuItem.Name = "StatusMenuItem";
            this.StatusMenuItem.Size = new System.Drawing.Size(152, 22);
            this.StatusMenuItem.Text = "状态栏(&S)";
            this.StatusMenuItem.Click += new System.EventHandler(this.StatusMenuItem_Click);
            // 
            // WindowsMenuItem
            // 
            this.WindowsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CascadeMenuItem,
            this.TileHorizontalMenuItem,
            this.TileVerticalMenuItem,
            this.ArrangeIconsMenuItem,
            this.toolStripSeparator8,
            this.CloseAllMenuItem,
            this.toolStripSeparator9});
            this.WindowsMenuItem.Name = "WindowsMenuItem";
            this.WindowsMenuItem.Size = new System.Drawing.Size(59, 20);
            this.WindowsMenuItem.Text = "窗口(&W)";
            // 
            // CascadeMenuItem
            // 
            this.CascadeMenuItem.Name = "CascadeMenuItem";
            this.CascadeMenuItem.Size = new System.Drawing.Size(160, 22);
            this.CascadeMenuItem.Text = "层叠(&C)";
            this.CascadeMenuItem.Click += new System.EventHandler(this.CascadeMenuItem_Click);
            // 
            // TileHorizontalMenuItem
            // 
            this.TileHorizontalMenuItem.Name = "TileHorizontalMenuItem";
            this.TileHorizontalMenuItem.Size = new System.Drawing.Size(160, 22);
            this.TileHorizontalMenuItem.Text = "水平平铺(&H)";
            this.TileHorizontalMenuItem.Click += new System.EventHandler(this.TileHorizontalMenuItem_Click);
            // 
            // TileVerticalMenuItem
            // 
            this.TileVerticalMenuItem.Name = "TileVerticalMenuItem";
            this.TileVerticalMenuItem.Size = new System.Drawing.Size(160, 22);
            this.TileVerticalMenuItem.Text = "垂直平铺(&V)";
            this.TileVerticalMenuItem.Click += new System.EventHandler(this.TileVerticalMenuItem_Click);
            // 
            // ArrangeIconsMenuItem
            // 
            this.ArrangeIconsMenuItem.Name = "ArrangeIconsMenuItem";
            this.ArrangeIconsMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ArrangeIconsMenuItem.Text = "排列图标(&A)";
            this.ArrangeIconsMenuItem.Click += new System.EventHandler(this.ArrangeIconsMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(157, 6);
            // 
            // CloseAllMenuItem
            // 
            this.CloseAllMenuItem.Name = "CloseAllMenuItem";
            this.CloseAllMenuItem.Size = new System.Drawing.Size(160, 22);
            this.CloseAllMenuItem.Text = "关闭所有窗口(&X)";
            this.CloseAllMenuItem.Click += new System.EventHandler(this.CloseAllMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(157, 6);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpsMenuItem,
            this.AboutMenuItem});
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.Size = new System.Drawing.Size(59, 20);
            this.HelpMenuItem.Text = "帮助(&H)";
            // 
            // HelpsMenuItem
            // 
            this.HelpsMenuItem.Name = "HelpsMenuItem";
            this.HelpsMenuItem.Size = new System.Drawing.Size(152, 22);
            this.HelpsMenuItem.Text = "帮助主题(&H)";
            this.HelpsMenuItem.Click += new System.EventHandler(this.HelpsMenuItem_Click);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AboutMenuItem.Text = "关于BFDX.CALMEZA81(&A)";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // MainBtmPanel
            // 
            this.MainBtmPanel.AutoSize = true;
            this.MainBtmPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainBtmPanel.Controls.Add(this.MainStatusStrp);
            this.MainBtmPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MainBtmPanel.Location = new System.Drawing.Point(0, 433);
            this.MainBtmPanel.Name = "MainBtmPanel";
            this.MainBtmPanel.Size = new System.Drawing.Size(769, 22);
            this.MainBtmPanel.TabIndex = 1;
            // 
            // MainStatusStrp
            // 
            this.MainStatusStrp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.MainStatusStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PortsStatusLabel,
            this.ModelsStatusLabel,
            this.BandsStatusLabel,
            this.CompanyStatusLabel,
            this.ClockStatusLabel});
            this.MainStatusStrp.Location = new System.Drawing.Point(0, 0);
            this.MainStatusStrp.Name = "MainStatusStrp";
            this.MainStatusStrp.Size = new System.Drawing.Size(769, 22);
            this.MainStatusStrp.SizingGrip = false;
            this.MainStatusStrp.Stretch = false;
            this.MainStatusStrp.TabIndex = 0;
            this.MainStatusStrp.Text = "statusStrip1";
            // 
            // PortsStatusLabel
            // 
            this.PortsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.PortsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.PortsStatusLabel.Name = "PortsStatusLabel";
            this.PortsStatusLabel.Size = new System.Drawing.Size(33, 17);
            this.PortsStatusLabel.Text = "端口";
            // 
            // ModelsStatusLabel
            // 
            this.ModelsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ModelsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.ModelsStatusLabel.Name = "ModelsStatusLabel";
            this.ModelsStatusLabel.Size = new System.Drawing.Size(33, 17);
            this.ModelsStatusLabel.Text = "机型";
            // 
            // BandsStatusLabel
            // 
            this.BandsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.BandsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.BandsStatusLabel.Name = "BandsStatusLabel";
            this.BandsStatusLabel.Size = new System.Drawing.Size(33, 17);
            this.BandsStatusLabel.Text = "频段";
            // 
            // CompanyStatusLabel
            // 
            this.CompanyStatusLabel.AutoSize = false;
            this.CompanyStatusLabel.Name = "CompanyStatusLabel";
            this.CompanyStatusLabel.Size = new System.Drawing.Size(622, 17);
            this.CompanyStatusLabel.Spring = true;
            // 
            // ClockStatusLabel
            // 
            this.ClockStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ClockStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.ClockStatusLabel.Name = "ClockStatusLabel";
            this.ClockStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ClockStatusLabel.Size = new System.Drawing.Size(33, 17);
            this.ClockStatusLabel.Text = "时钟";
            // 
            // MainTimer
            // 
            this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(769, 455);
            this.Controls.Add(this.MainBtmPanel);
            this.Controls.Add(this.MainTopPanel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenuStrp;
            this.Name = "MainForm";
            this.Text = "远航电讯";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ChannelMenuItem_Click);
            this.MainTopPanel.ResumeLayout(false);
            this.MainTopPanel.PerformLayout();
            this.MainToolStrp.ResumeLayout(false);
            this.MainToolStrp.PerformLayout();
            this.MainMenuStrp.ResumeLayout(false);
            this.MainMenuStrp.PerformLayout();
            this.MainBtmPanel.ResumeLayout(false);
            this.MainBtmPanel.PerformLayout();
            this.MainStatusStrp.ResumeLayout(false);
            this.MainStatusStrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel MainTopPanel;
        private System.Windows.Forms.Panel MainBtmPanel;
        private System.Windows.Forms.ToolStrip MainToolStrp;
        private System.Windows.Forms.MenuStrip MainMenuStrp;
        private System.Windows.Forms.StatusStrip MainStatusStrp;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProgramMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem PrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PreviewMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SelectModelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FunctionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WriteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChineseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnglishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PortMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StatusMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripButton NewBtn;
        private System.Windows.Forms.ToolStripButton OpenBtn;
        private System.Windows.Forms.ToolStripButton SaveBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton PrintBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton HelpsBtn;
        private System.Windows.Forms.ToolStripButton WriteBtn;
        private System.Windows.Forms.ToolStripStatusLabel PortsStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel ModelsStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel BandsStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel CompanyStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel ClockStatusLabel;
        private System.Windows.Forms.ToolStripButton ReadBtn;
        private System.Windows.Forms.ToolStripMenuItem WindowsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CascadeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TileHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TileVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ArrangeIconsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem CloseAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Timer MainTimer;
        private System.Windows.Forms.ToolStripMenuItem ChannelMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    }
}
