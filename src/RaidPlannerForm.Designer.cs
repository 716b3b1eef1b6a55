namespace SeedSearch
{
    partial class RaidPlannerForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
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
            this.poltext = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.importButton = new System.Windows.Forms.Button();
            this.outputButton = new System.Windows.Forms.Button();
            this.rankComboBox = new System.Windows.Forms.ComboBox();
            this.plus_button = new System.Windows.Forms.Button();
            this.romComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // poltext
            // 
            this.poltext.Location = new System.Drawing.Point(69, 45);
            this.poltext.Name = "poltext";
            this.poltext.Size = new System.Drawing.Size(250, 19);
            this.poltext.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = StringDecoder.Decode("ァ㇝㋰㏊倌");
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(12, 12);
            this.importButton.Name = "kakutei_button";
            this.importButton.Size = new System.Drawing.Size(307, 23);
            this.importButton.TabIndex = 2;
            this.importButton.Text = StringDecoder.Decode("誩ㅼ趾㍾");
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // outputButton
            // 
            this.outputButton.Location = new System.Drawing.Point(330, 12);
            this.outputButton.Name = "addbutton";
            this.outputButton.Size = new System.Drawing.Size(307, 23);
            this.outputButton.TabIndex = 3;
            this.outputButton.Text = "出力";
            this.outputButton.UseVisualStyleBackColor = true;
            // 
            // rankComboBox
            // 
            this.rankComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rankComboBox.FormattingEnabled = true;
            this.rankComboBox.Items.AddRange(new object[] {
            "☆",
            "☆☆",
            "☆☆☆",
            "☆☆☆☆",
            "☆☆☆☆☆"});
            this.rankComboBox.Location = new System.Drawing.Point(491, 45);
            this.rankComboBox.Name = StringDecoder.Decode("Wŷɣͳ");
            this.rankComboBox.Size = new System.Drawing.Size(146, 20);
            this.rankComboBox.TabIndex = 5;
            this.rankComboBox.SelectedIndexChanged += new System.EventHandler(this.RankComboBox_SelectedIndexChanged);
            // 
            // plus_button
            // 
            this.plus_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.plus_button.Location = new System.Drawing.Point(12, 74);
            this.plus_button.Name = "plus_button";
            this.plus_button.Size = new System.Drawing.Size(625, 23);
            this.plus_button.TabIndex = 6;
            this.plus_button.Text = "＋";
            this.plus_button.UseVisualStyleBackColor = true;
            this.plus_button.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // romComboBox
            // 
            this.romComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.romComboBox.FormattingEnabled = true;
            this.romComboBox.Items.AddRange(new object[] {
            StringDecoder.Decode("ゾㇾ㋈"),
            StringDecoder.Decode("コㇿ㋩㏈")});
            this.romComboBox.Location = new System.Drawing.Point(330, 45);
            this.romComboBox.Name = "comboBox2";
            this.romComboBox.Size = new System.Drawing.Size(146, 20);
            this.romComboBox.TabIndex = 7;
            this.romComboBox.SelectedIndexChanged += new System.EventHandler(this.RomComboBox_SelectedIndexChanged);
            // 
            // RaidPlannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 106);
            this.Controls.Add(this.romComboBox);
            this.Controls.Add(this.plus_button);
            this.Controls.Add(this.rankComboBox);
            this.Controls.Add(this.outputButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.poltext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.Text = StringDecoder.Decode("ョㆮ㋀㏎㓻㗐㛮䡘樓臞墨");
            this.Load += new System.EventHandler(this.RaidPlannerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox poltext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Button outputButton;
        private System.Windows.Forms.ComboBox rankComboBox;
        private System.Windows.Forms.Button plus_button;
        private System.Windows.Forms.ComboBox romComboBox;
    }
}
