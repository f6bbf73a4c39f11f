namespace JALBETIX.CALMEZA81
{
    partial class ProgramForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramForm));
            this.ProgramPGBar = new System.Windows.Forms.ProgressBar();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ProgramLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ProgramBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ProgramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgramPGBar
            // 
            this.ProgramPGBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ProgramPGBar.Location = new System.Drawing.Point(0, 76);
            this.ProgramPGBar.Name = "ProgramPGBar";
            this.ProgramPGBar.Size = new System.Drawing.Size(460, 23);
            this.ProgramPGBar.Step = 1;
            this.ProgramPGBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgramPGBar.TabIndex = 1;
            // 
            // OKBtn
            // 
            this.OKBtn.AutoSize = true;
            this.OKBtn.Location = new System.Drawing.Point(282, 47);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "确定(&O)";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(363, 47);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "取消(&C)";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ProgramLayoutPanel
            // 
            this.ProgramLayoutPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ProgramLayoutPanel.BackgroundImage")));
            this.ProgramLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ProgramLayoutPanel.ColumnCount = 4;
            this.ProgramLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProgramLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ProgramLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ProgramLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.ProgramLayoutPanel.Controls.Add(this.CancelBtn, 2, 2);
            this.ProgramLayoutPanel.Controls.Add(this.OKBtn, 1, 2);
            this.ProgramLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.ProgramLayoutPanel.Name = "ProgramLayoutPanel";
            this.ProgramLayoutPanel.RowCount = 3;
            this.ProgramLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.90909F));
            this.ProgramLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.09091F));
            this.ProgramLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.ProgramLayoutPanel.Size = new System.Drawing.Size(461, 76);
            this.ProgramLayoutPanel.TabIndex = 6;
            // 
            // ProgramBackgroundWorker
            // 
            this.ProgramBackgroundWorker.WorkerReportsProgress = true;
            this.ProgramBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ProgramBackgroundWorker_DoWork);
            this.ProgramBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ProgramBackgroundWorker_RunWorkerCompleted);
            this.ProgramBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ProgramBackgroundWorker_ProgressChanged);
            // 
            // ProgramForm
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(460, 99);
            this.Controls.Add(this.ProgramLayoutPanel);
            this.Controls.Add(this.ProgramPGBar);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Name = "ProgramForm";
            this.Text = "读取数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgramForm_FormClosing);
            this.ProgramLayoutPanel.ResumeLayout(false);
            this.ProgramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.ProgressBar ProgramPGBar;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.TableLayoutPanel ProgramLayoutPanel;
        private System.ComponentModel.BackgroundWorker ProgramBackgroundWorker;

    }
}
