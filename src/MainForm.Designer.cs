using System.ComponentModel;

namespace DummyFileMaker
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupSize;
        private System.Windows.Forms.RadioButton rbTB;
        private System.Windows.Forms.RadioButton rbGB;
        private System.Windows.Forms.RadioButton rbMB;
        private System.Windows.Forms.RadioButton rbKB;
        private System.Windows.Forms.RadioButton rbB;
        private System.Windows.Forms.TextBox txtSize;

        private System.Windows.Forms.GroupBox groupData;
        private System.Windows.Forms.RadioButton rbRandom;
        private System.Windows.Forms.RadioButton rbFixed;
        private System.Windows.Forms.TextBox txtFixedHex;

        private System.Windows.Forms.Panel panelFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFolder;

        private System.Windows.Forms.Panel panelNaming;
        private System.Windows.Forms.TextBox txtBaseName;
        private System.Windows.Forms.Label lblBaseName;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtNumberFormat;
        private System.Windows.Forms.Label lblNumberFormat;
        private System.Windows.Forms.TextBox txtExtension;
        private System.Windows.Forms.Label lblExtension;

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox cbNoOverwrite;
        private System.Windows.Forms.Button btnDeleteFiles;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            this.groupSize = new System.Windows.Forms.GroupBox();
            this.rbTB = new System.Windows.Forms.RadioButton();
            this.rbGB = new System.Windows.Forms.RadioButton();
            this.rbMB = new System.Windows.Forms.RadioButton();
            this.rbKB = new System.Windows.Forms.RadioButton();
            this.rbB = new System.Windows.Forms.RadioButton();
            this.txtSize = new System.Windows.Forms.TextBox();

            this.groupData = new System.Windows.Forms.GroupBox();
            this.rbRandom = new System.Windows.Forms.RadioButton();
            this.rbFixed = new System.Windows.Forms.RadioButton();
            this.txtFixedHex = new System.Windows.Forms.TextBox();

            this.panelFolder = new System.Windows.Forms.Panel();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFolder = new System.Windows.Forms.Label();

            this.panelNaming = new System.Windows.Forms.Panel();
            this.cbNoOverwrite = new System.Windows.Forms.CheckBox();
            this.txtBaseName = new System.Windows.Forms.TextBox();
            this.lblBaseName = new System.Windows.Forms.Label();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtNumberFormat = new System.Windows.Forms.TextBox();
            this.lblNumberFormat = new System.Windows.Forms.Label();
            this.txtExtension = new System.Windows.Forms.TextBox();
            this.lblExtension = new System.Windows.Forms.Label();

            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnDeleteFiles = new System.Windows.Forms.Button();

            this.groupSize.SuspendLayout();
            this.groupData.SuspendLayout();
            this.panelFolder.SuspendLayout();
            this.panelNaming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSize
            // 
            this.groupSize.Controls.Add(this.rbTB);
            this.groupSize.Controls.Add(this.rbGB);
            this.groupSize.Controls.Add(this.rbMB);
            this.groupSize.Controls.Add(this.rbKB);
            this.groupSize.Controls.Add(this.rbB);
            this.groupSize.Controls.Add(this.txtSize);
            this.groupSize.Location = new System.Drawing.Point(15, 15);
            this.groupSize.Margin = new System.Windows.Forms.Padding(4);
            this.groupSize.Name = "groupSize";
            this.groupSize.Padding = new System.Windows.Forms.Padding(4);
            this.groupSize.Size = new System.Drawing.Size(720, 88);
            this.groupSize.TabIndex = 0;
            this.groupSize.TabStop = false;
            this.groupSize.Text = "ファイルサイズ／個";
            // 
            // rbTB
            // 
            this.rbTB.AutoSize = true;
            this.rbTB.Location = new System.Drawing.Point(358, 35);
            this.rbTB.Margin = new System.Windows.Forms.Padding(4);
            this.rbTB.Name = "rbTB";
            this.rbTB.Size = new System.Drawing.Size(47, 19);
            this.rbTB.TabIndex = 5;
            this.rbTB.Text = "TB";
            this.rbTB.UseVisualStyleBackColor = true;
            // 
            // rbGB
            // 
            this.rbGB.AutoSize = true;
            this.rbGB.Location = new System.Drawing.Point(299, 35);
            this.rbGB.Margin = new System.Windows.Forms.Padding(4);
            this.rbGB.Name = "rbGB";
            this.rbGB.Size = new System.Drawing.Size(48, 19);
            this.rbGB.TabIndex = 4;
            this.rbGB.Text = "GB";
            this.rbGB.UseVisualStyleBackColor = true;
            // 
            // rbMB
            // 
            this.rbMB.AutoSize = true;
            this.rbMB.Location = new System.Drawing.Point(240, 35);
            this.rbMB.Margin = new System.Windows.Forms.Padding(4);
            this.rbMB.Name = "rbMB";
            this.rbMB.Size = new System.Drawing.Size(49, 19);
            this.rbMB.TabIndex = 3;
            this.rbMB.Text = "MB";
            this.rbMB.UseVisualStyleBackColor = true;
            // 
            // rbKB
            // 
            this.rbKB.AutoSize = true;
            this.rbKB.Location = new System.Drawing.Point(182, 35);
            this.rbKB.Margin = new System.Windows.Forms.Padding(4);
            this.rbKB.Name = "rbKB";
            this.rbKB.Size = new System.Drawing.Size(47, 19);
            this.rbKB.TabIndex = 2;
            this.rbKB.Text = "KB";
            this.rbKB.UseVisualStyleBackColor = true;
            // 
            // rbB
            // 
            this.rbB.AutoSize = true;
            this.rbB.Location = new System.Drawing.Point(135, 35);
            this.rbB.Margin = new System.Windows.Forms.Padding(4);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(38, 19);
            this.rbB.TabIndex = 1;
            this.rbB.Text = "B";
            this.rbB.UseVisualStyleBackColor = true;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(14, 32);
            this.txtSize.Margin = new System.Windows.Forms.Padding(4);
            this.txtSize.MaxLength = 3;
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(99, 22);
            this.txtSize.TabIndex = 0;
            this.txtSize.Text = "1";
            this.txtSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupData
            // 
            this.groupData.Controls.Add(this.rbRandom);
            this.groupData.Controls.Add(this.rbFixed);
            this.groupData.Controls.Add(this.txtFixedHex);
            this.groupData.Location = new System.Drawing.Point(15, 110);
            this.groupData.Margin = new System.Windows.Forms.Padding(4);
            this.groupData.Name = "groupData";
            this.groupData.Padding = new System.Windows.Forms.Padding(4);
            this.groupData.Size = new System.Drawing.Size(720, 88);
            this.groupData.TabIndex = 1;
            this.groupData.TabStop = false;
            this.groupData.Text = "データパターン";
            // 
            // rbRandom
            // 
            this.rbRandom.AutoSize = true;
            this.rbRandom.Location = new System.Drawing.Point(18, 39);
            this.rbRandom.Margin = new System.Windows.Forms.Padding(4);
            this.rbRandom.Name = "rbRandom";
            this.rbRandom.Size = new System.Drawing.Size(72, 19);
            this.rbRandom.TabIndex = 0;
            this.rbRandom.Text = "ランダム";
            this.rbRandom.UseVisualStyleBackColor = true;
            // 
            // rbFixed
            // 
            this.rbFixed.AutoSize = true;
            this.rbFixed.Location = new System.Drawing.Point(130, 39);
            this.rbFixed.Margin = new System.Windows.Forms.Padding(4);
            this.rbFixed.Name = "rbFixed";
            this.rbFixed.Size = new System.Drawing.Size(154, 19);
            this.rbFixed.TabIndex = 1;
            this.rbFixed.Text = "固定値16進(00-FF)";
            this.rbFixed.UseVisualStyleBackColor = true;
            this.rbFixed.CheckedChanged += new System.EventHandler(this.rbFixed_CheckedChanged);
            // 
            // txtFixedHex
            // 
            this.txtFixedHex.Location = new System.Drawing.Point(285, 38);
            this.txtFixedHex.Margin = new System.Windows.Forms.Padding(4);
            this.txtFixedHex.MaxLength = 2;
            this.txtFixedHex.Name = "txtFixedHex";
            this.txtFixedHex.Size = new System.Drawing.Size(49, 22);
            this.txtFixedHex.TabIndex = 2;
            this.txtFixedHex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFixedHex.Leave += new System.EventHandler(this.txtFixedHex_Leave);
            // 
            // panelFolder
            // 
            this.panelFolder.Controls.Add(this.txtFolder);
            this.panelFolder.Controls.Add(this.btnBrowse);
            this.panelFolder.Controls.Add(this.lblFolder);
            this.panelFolder.Location = new System.Drawing.Point(15, 205);
            this.panelFolder.Margin = new System.Windows.Forms.Padding(4);
            this.panelFolder.Name = "panelFolder";
            this.panelFolder.Size = new System.Drawing.Size(720, 50);
            this.panelFolder.TabIndex = 2;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(120, 11);
            this.txtFolder.Margin = new System.Windows.Forms.Padding(4);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(506, 22);
            this.txtFolder.TabIndex = 0;
            this.txtFolder.Leave += new System.EventHandler(this.txtFolder_Leave);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(635, 8);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(81, 29);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "参照...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 15);
            this.lblFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(80, 15);
            this.lblFolder.TabIndex = 0;
            this.lblFolder.Text = "出力フォルダ";
            // 
            // panelNaming
            // 
            this.panelNaming.Controls.Add(this.cbNoOverwrite);
            this.panelNaming.Controls.Add(this.txtBaseName);
            this.panelNaming.Controls.Add(this.lblBaseName);
            this.panelNaming.Controls.Add(this.nudStart);
            this.panelNaming.Controls.Add(this.nudCount);
            this.panelNaming.Controls.Add(this.lblStart);
            this.panelNaming.Controls.Add(this.lblCount);
            this.panelNaming.Controls.Add(this.txtNumberFormat);
            this.panelNaming.Controls.Add(this.lblNumberFormat);
            this.panelNaming.Controls.Add(this.txtExtension);
            this.panelNaming.Controls.Add(this.lblExtension);
            this.panelNaming.Location = new System.Drawing.Point(15, 262);
            this.panelNaming.Margin = new System.Windows.Forms.Padding(4);
            this.panelNaming.Name = "panelNaming";
            this.panelNaming.Size = new System.Drawing.Size(720, 125);
            this.panelNaming.TabIndex = 3;
            // 
            // cbNoOverwrite
            // 
            this.cbNoOverwrite.AutoSize = true;
            this.cbNoOverwrite.Location = new System.Drawing.Point(18, 90);
            this.cbNoOverwrite.Margin = new System.Windows.Forms.Padding(4);
            this.cbNoOverwrite.Name = "cbNoOverwrite";
            this.cbNoOverwrite.Size = new System.Drawing.Size(100, 19);
            this.cbNoOverwrite.TabIndex = 5;
            this.cbNoOverwrite.Text = "上書き禁止";
            this.cbNoOverwrite.UseVisualStyleBackColor = true;
            // 
            // txtBaseName
            // 
            this.txtBaseName.Location = new System.Drawing.Point(146, 11);
            this.txtBaseName.Margin = new System.Windows.Forms.Padding(4);
            this.txtBaseName.Name = "txtBaseName";
            this.txtBaseName.Size = new System.Drawing.Size(420, 22);
            this.txtBaseName.TabIndex = 0;
            this.txtBaseName.Text = "File";
            // 
            // lblBaseName
            // 
            this.lblBaseName.AutoSize = true;
            this.lblBaseName.Location = new System.Drawing.Point(12, 15);
            this.lblBaseName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBaseName.Name = "lblBaseName";
            this.lblBaseName.Size = new System.Drawing.Size(99, 15);
            this.lblBaseName.TabIndex = 0;
            this.lblBaseName.Text = "ベースファイル名";
            // 
            // nudStart
            // 
            this.nudStart.Location = new System.Drawing.Point(372, 50);
            this.nudStart.Margin = new System.Windows.Forms.Padding(4);
            this.nudStart.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(72, 22);
            this.nudStart.TabIndex = 3;
            this.nudStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(532, 50);
            this.nudCount.Margin = new System.Windows.Forms.Padding(4);
            this.nudCount.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(72, 22);
            this.nudCount.TabIndex = 4;
            this.nudCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(306, 55);
            this.lblStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(67, 15);
            this.lblStart.TabIndex = 3;
            this.lblStart.Text = "開始番号";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(488, 55);
            this.lblCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(37, 15);
            this.lblCount.TabIndex = 8;
            this.lblCount.Text = "個数";
            // 
            // txtNumberFormat
            // 
            this.txtNumberFormat.Location = new System.Drawing.Point(146, 50);
            this.txtNumberFormat.Margin = new System.Windows.Forms.Padding(4);
            this.txtNumberFormat.MaxLength = 10;
            this.txtNumberFormat.Name = "txtNumberFormat";
            this.txtNumberFormat.Size = new System.Drawing.Size(136, 22);
            this.txtNumberFormat.TabIndex = 2;
            this.txtNumberFormat.Text = "0000";
            // 
            // lblNumberFormat
            // 
            this.lblNumberFormat.AutoSize = true;
            this.lblNumberFormat.Location = new System.Drawing.Point(12, 55);
            this.lblNumberFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumberFormat.Name = "lblNumberFormat";
            this.lblNumberFormat.Size = new System.Drawing.Size(67, 15);
            this.lblNumberFormat.TabIndex = 4;
            this.lblNumberFormat.Text = "連番書式";
            // 
            // txtExtension
            // 
            this.txtExtension.Location = new System.Drawing.Point(641, 11);
            this.txtExtension.Margin = new System.Windows.Forms.Padding(4);
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.Size = new System.Drawing.Size(74, 22);
            this.txtExtension.TabIndex = 1;
            this.txtExtension.Text = "dat";
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new System.Drawing.Point(575, 16);
            this.lblExtension.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(52, 15);
            this.lblExtension.TabIndex = 1;
            this.lblExtension.Text = "拡張子";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(140, 464);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(144, 38);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 464);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(144, 38);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(18, 419);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(720, 38);
            this.progressBar.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(15, 400);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 15);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "待機中";
            // 
            // btnDeleteFiles
            // 
            this.btnDeleteFiles.Location = new System.Drawing.Point(460, 464);
            this.btnDeleteFiles.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteFiles.Name = "btnDeleteFiles";
            this.btnDeleteFiles.Size = new System.Drawing.Size(144, 38);
            this.btnDeleteFiles.TabIndex = 6;
            this.btnDeleteFiles.Text = "生成ファイル消去";
            this.btnDeleteFiles.UseVisualStyleBackColor = true;
            this.btnDeleteFiles.Click += new System.EventHandler(this.btnDeleteFiles_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(748, 511);
            this.Controls.Add(this.btnDeleteFiles);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.panelNaming);
            this.Controls.Add(this.panelFolder);
            this.Controls.Add(this.groupData);
            this.Controls.Add(this.groupSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dummy File Maker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);

            this.groupSize.ResumeLayout(false);
            this.groupSize.PerformLayout();
            this.groupData.ResumeLayout(false);
            this.groupData.PerformLayout();
            this.panelFolder.ResumeLayout(false);
            this.panelFolder.PerformLayout();
            this.panelNaming.ResumeLayout(false);
            this.panelNaming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
