using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace JALBETIX.CALMEZA81 {
    partial class OptFeaturesForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.OptFeaturesPanel = new System.Windows.Forms.Panel();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.OptFeaturesLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SquelchLvlLab = new System.Windows.Forms.Label();
            this.VOXLvlLab = new System.Windows.Forms.Label();
            this.SquelchLvl = new System.Windows.Forms.ComboBox();
            this.VOXLvl = new System.Windows.Forms.ComboBox();
            this.OptFeaturesPanel.SuspendLayout();
            this.OptFeaturesLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OptFeaturesPanel
            // 
            this.OptFeaturesPanel.AutoScroll = true;
            this.OptFeaturesPanel.AutoSize = true;
            this.OptFeaturesPanel.Controls.Add(this.CloseBtn);
            this.OptFeaturesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.OptFeaturesPanel.Location = new System.Drawing.Point(0, 102);
            this.OptFeaturesPanel.Name = "OptFeaturesPanel";
            this.OptFeaturesPanel.Size = new System.Drawing.Size(269, 32);
            this.OptFeaturesPanel.TabIndex = 0;
            // 
            // CloseBtn
            // 
            this.CloseBtn.AutoSize = true;
            this.CloseBtn.Location = new System.Drawing.Point(88, 6);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 0;
            this.CloseBtn.Text = "关闭(&C)";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // OptFeaturesLayoutPanel
            // 
            this.OptFeaturesLayoutPanel.AutoScroll = true;
            this.OptFeaturesLayoutPanel.ColumnCount = 4;
            this.OptFeaturesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptFeaturesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.OptFeaturesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.OptFeaturesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.OptFeaturesLayoutPanel.Controls.Add(this.SquelchLvlLab, 1, 1);
            this.OptFeaturesLayoutPanel.Controls.Add(this.VOXLvlLab, 1, 2);
            this.OptFeaturesLayoutPanel.Controls.Add(this.SquelchLvl, 2, 1);
            this.OptFeaturesLayoutPanel.Controls.Add(this.VOXLvl, 2, 2);
            this.OptFeaturesLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptFeaturesLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.OptFeaturesLayoutPanel.Name = "OptFeaturesLayoutPanel";
            this.OptFeaturesLayoutPanel.RowCount = 4;
            this.OptFeaturesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptFeaturesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.OptFeaturesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.OptFeaturesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.OptFeaturesLayoutPanel.Size = new System.Drawing.Size(269, 102);
            this.OptFeaturesLayoutPanel.TabIndex = 1;
            // 
            // SquelchLvlLab
            // 
            this.SquelchLvlLab.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SquelchLvlLab.AutoSize = true;
            this.SquelchLvlLab.Location = new System.Drawing.Point(23, 27);
            this.SquelchLvlLab.Name = "SquelchLvlLab";
            this.SquelchLvlLab.Size = new System.Drawing.Size(59, 12);
            this.SquelchLvlLab.TabIndex = 0;
            this.SquelchLvlLab.Text = "静噪电平:";
            // 
            // VOXLvlLab
            // 
            this.VOXLvlLab.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.VOXLvlLab.AutoSize = true;
            this.VOXLvlLab.Location = new System.Drawing.Point(23, 53);
            this.VOXLvlLab.Name = "VOXLvlLab";
            this.VOXLvlLab.Size = new System.Drawing.Size(59, 12);
            this.VOXLvlLab.TabIndex = 1;
            this.VOXLvlLab.Text = "VOX 电平:";
            // 
            // SquelchLvl
            // 
            this.SquelchLvl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SquelchLvl.FormattingEnabled = true;
            this.SquelchLvl.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.SquelchLvl.Location = new System.Drawing.Point(88, 23);
            this.SquelchLvl.Name = "SquelchLvl";
            this.SquelchLvl.Size = new System.Drawing.Size(100, 20);
            this.SquelchLvl.TabIndex = 1;
            this.SquelchLvl.Validated += new System.EventHandler(this.SquelchLvl_Validated);
            // 
            // VOXLvl
            // 
            this.VOXLvl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VOXLvl.FormattingEnabled = true;
            this.VOXLvl.Items.AddRange(new object[] {
            "OFF",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.VOXLvl.Location = new System.Drawing.Point(88, 49);
            this.VOXLvl.Name = "VOXLvl";
            this.VOXLvl.Size = new System.Drawing.Size(100, 20);
            this.VOXLvl.TabIndex = 2;
            this.VOXLvl.Validated += new System.EventHandler(this.VOXLvl_Validated);
            // 
            // OptFeaturesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 134);
            this.Controls.Add(this.OptFeaturesLayoutPanel);
            this.Controls.Add(this.OptFeaturesPanel);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "OptFeaturesForm";
            this.Text = "可选功能";
            this.OptFeaturesPanel.ResumeLayout(false);
            this.OptFeaturesPanel.PerformLayout();
            this.OptFeaturesLayoutPanel.ResumeLayout(false);
            this.OptFeaturesLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel OptFeaturesPanel;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.TableLayoutPanel OptFeaturesLayoutPanel;
        private System.Windows.Forms.Label SquelchLvlLab;
        private System.Windows.Forms.Label VOXLvlLab;
        private System.Windows.Forms.ComboBox SquelchLvl;
        private System.Windows.Forms.ComboBox VOXLvl;
    }
}
