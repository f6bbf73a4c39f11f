namespace JALBETIX.CALMEZA81
{
    partial class ChannelForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ChannelDgv = new System.Windows.Forms.DataGridView();
            this.ChannelNoDgvC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RXFrequencyDgvC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TXFrequencyDgvC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DecodeDgvC = new ZalriLinControl.DataGridViewComboEditBoxColumn();
            this.EncodeDgvC = new ZalriLinControl.DataGridViewComboEditBoxColumn();
            this.ScanAddDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BCLockDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BandwidthDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BeatShiftDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelDgv)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChannelDgv
            // 
            this.ChannelDgv.AllowUserToAddRows = false;
            this.ChannelDgv.AllowUserToDeleteRows = false;
            this.ChannelDgv.AllowUserToResizeRows = false;
            this.ChannelDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.ChannelDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChannelDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelNoDgvC,
            this.RXFrequencyDgvC,
            this.TXFrequencyDgvC,
            this.DecodeDgvC,
            this.EncodeDgvC,
            this.ScanAddDgvC,
            this.BCLockDgvC,
            this.BandwidthDgvC,
            this.BeatShiftDgvC});
            this.ChannelDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChannelDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ChannelDgv.Location = new System.Drawing.Point(0, 0);
            this.ChannelDgv.MultiSelect = false;
            this.ChannelDgv.Name = "ChannelDgv";
            this.ChannelDgv.RowHeadersVisible = false;
            this.ChannelDgv.RowTemplate.Height = 18;
            this.ChannelDgv.Size = new System.Drawing.Size(605, 362);
            this.ChannelDgv.TabIndex = 16;
            this.ChannelDgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelDgv_CellValueChanged);
            this.ChannelDgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelDgv_CellClick);
            this.ChannelDgv.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ChannelDgv_DataError);
            // 
            // ChannelNoDgvC
            // 
            this.ChannelNoDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ChannelNoDgvC.DefaultCellStyle = dataGridViewCellStyle1;
            this.ChannelNoDgvC.FillWeight = 38.57868F;
            this.ChannelNoDgvC.Frozen = true;
            this.ChannelNoDgvC.HeaderText = "信道编号";
            this.ChannelNoDgvC.MaxInputLength = 2;
            this.ChannelNoDgvC.MinimumWidth = 38;
            this.ChannelNoDgvC.Name = "ChannelNoDgvC";
            this.ChannelNoDgvC.ReadOnly = true;
            this.ChannelNoDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ChannelNoDgvC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChannelNoDgvC.Width = 59;
            // 
            // RXFrequencyDgvC
            // 
            this.RXFrequencyDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RXFrequencyDgvC.FillWeight = 70.70707F;
            this.RXFrequencyDgvC.HeaderText = "接收频率";
            this.RXFrequencyDgvC.MaxInputLength = 9;
            this.RXFrequencyDgvC.MinimumWidth = 80;
            this.RXFrequencyDgvC.Name = "RXFrequencyDgvC";
            this.RXFrequencyDgvC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RXFrequencyDgvC.Width = 80;
            // 
            // TXFrequencyDgvC
            // 
            this.TXFrequencyDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.TXFrequencyDgvC.FillWeight = 70.70707F;
            this.TXFrequencyDgvC.HeaderText = "发射频率";
            this.TXFrequencyDgvC.MaxInputLength = 9;
            this.TXFrequencyDgvC.MinimumWidth = 80;
            this.TXFrequencyDgvC.Name = "TXFrequencyDgvC";
            this.TXFrequencyDgvC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TXFrequencyDgvC.Width = 80;
            // 
            // DecodeDgvC
            // 
            this.DecodeDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DecodeDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.DecodeDgvC.FillWeight = 70.70707F;
            this.DecodeDgvC.HeaderText = "QT/DQT解码";
            this.DecodeDgvC.MinimumWidth = 80;
            this.DecodeDgvC.Name = "DecodeDgvC";
            this.DecodeDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DecodeDgvC.Width = 80;
            // 
            // EncodeDgvC
            // 
            this.EncodeDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.EncodeDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.EncodeDgvC.FillWeight = 70.70707F;
            this.EncodeDgvC.HeaderText = "QT/DQT编码";
            this.EncodeDgvC.MinimumWidth = 80;
            this.EncodeDgvC.Name = "EncodeDgvC";
            this.EncodeDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EncodeDgvC.Width = 80;
            // 
            // ScanAddDgvC
            // 
            this.ScanAddDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.ScanAddDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ScanAddDgvC.FillWeight = 70.70707F;
            this.ScanAddDgvC.HeaderText = "添加扫描";
            this.ScanAddDgvC.MinimumWidth = 46;
            this.ScanAddDgvC.Name = "ScanAddDgvC";
            this.ScanAddDgvC.Width = 59;
            // 
            // BCLockDgvC
            // 
            this.BCLockDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.BCLockDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BCLockDgvC.FillWeight = 70.70707F;
            this.BCLockDgvC.HeaderText = "繁忙信道锁定";
            this.BCLockDgvC.MinimumWidth = 50;
            this.BCLockDgvC.Name = "BCLockDgvC";
            this.BCLockDgvC.Width = 53;
            // 
            // BandwidthDgvC
            // 
            this.BandwidthDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.BandwidthDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BandwidthDgvC.HeaderText = "宽窄设置";
            this.BandwidthDgvC.MinimumWidth = 46;
            this.BandwidthDgvC.Name = "BandwidthDgvC";
            this.BandwidthDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BandwidthDgvC.Width = 46;
            // 
            // BeatShiftDgvC
            // 
            this.BeatShiftDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.BeatShiftDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BeatShiftDgvC.FillWeight = 70.70707F;
            this.BeatShiftDgvC.HeaderText = "拍频偏移";
            this.BeatShiftDgvC.MinimumWidth = 46;
            this.BeatShiftDgvC.Name = "BeatShiftDgvC";
            this.BeatShiftDgvC.Width = 46;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CloseBtn.Location = new System.Drawing.Point(518, 6);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 17;
            this.CloseBtn.Text = "关闭(&C)";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CloseBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 362);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(605, 36);
            this.panel1.TabIndex = 18;
            // 
            // ChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(605, 398);
            this.Controls.Add(this.ChannelDgv);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "ChannelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "信道信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChannelForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelDgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView ChannelDgv;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelNoDgvC;
        private System.Windows.Forms.DataGridViewTextBoxColumn RXFrequencyDgvC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TXFrequencyDgvC;
        private ZalriLinControl.DataGridViewComboEditBoxColumn DecodeDgvC;
        private ZalriLinControl.DataGridViewComboEditBoxColumn EncodeDgvC;
        private System.Windows.Forms.DataGridViewComboBoxColumn ScanAddDgvC;
        private System.Windows.Forms.DataGridViewComboBoxColumn BCLockDgvC;
        private System.Windows.Forms.DataGridViewComboBoxColumn BandwidthDgvC;
        private System.Windows.Forms.DataGridViewComboBoxColumn BeatShiftDgvC;

        private bool onRefreshChannelData = false;
        private string strON = "";
        private string strOFF = "";
        private string strNone = "";
        private string strCarrier = "";
        private string strQTDQT = "";
        private string strWide = "";
        private string strNarrow = "";
        private string strDataErrorMsg;
        private string[] subAudioParameters;    //亚音频列表
    }
}
