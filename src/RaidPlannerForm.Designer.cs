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
            this.kakutei_button = new System.Windows.Forms.Button();
            this.addbutton = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.plus_button = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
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
            // kakutei_button
            // 
            this.kakutei_button.Location = new System.Drawing.Point(12, 12);
            this.kakutei_button.Name = "kakutei_button";
            this.kakutei_button.Size = new System.Drawing.Size(307, 23);
            this.kakutei_button.TabIndex = 2;
            this.kakutei_button.Text = StringDecoder.Decode("誩ㅼ趾㍾");
            this.kakutei_button.UseVisualStyleBackColor = true;
            this.kakutei_button.Click += new System.EventHandler(this.JsonRead);
            // 
            // addbutton
            // 
            this.addbutton.Location = new System.Drawing.Point(330, 12);
            this.addbutton.Name = "addbutton";
            this.addbutton.Size = new System.Drawing.Size(307, 23);
            this.addbutton.TabIndex = 3;
            this.addbutton.Text = "出力";
            this.addbutton.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "☆",
            "☆☆",
            "☆☆☆",
            "☆☆☆☆",
            "☆☆☆☆☆"});
            this.comboBox1.Location = new System.Drawing.Point(491, 45);
            this.comboBox1.Name = StringDecoder.Decode("Wŷɣͳ");
            this.comboBox1.Size = new System.Drawing.Size(146, 20);
            this.comboBox1.TabIndex = 5;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.ArrayChange);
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
            this.plus_button.Click += new System.EventHandler(this.PokemonAdd_Button);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            StringDecoder.Decode("ゾㇾ㋈"),
            StringDecoder.Decode("コㇿ㋩㏈")});
            this.comboBox2.Location = new System.Drawing.Point(330, 45);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(146, 20);
            this.comboBox2.TabIndex = 7;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.ComboBox2_SelectedIndexChanged);
            // 
            // RaidPlannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 106);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.plus_button);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.addbutton);
            this.Controls.Add(this.kakutei_button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.poltext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.Text = StringDecoder.Decode("ョㆮ㋀㏎㓻㗐㛮䡘樓臞墨");
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox poltext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button kakutei_button;
        private System.Windows.Forms.Button addbutton;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button plus_button;
        private System.Windows.Forms.ComboBox comboBox2;
    }
}
