namespace SeedSearch
{
    partial class AboutForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            pictureBox = new System.Windows.Forms.PictureBox();
            headerPanel = new System.Windows.Forms.Panel();
            titleLabel = new System.Windows.Forms.Label();
            copyrightLabel = new System.Windows.Forms.Label();
            frameworkGroupBox = new System.Windows.Forms.GroupBox();
            cefSharpWpfVersionLabel = new System.Windows.Forms.Label();
            cefSharpCoreVersionLabel = new System.Windows.Forms.Label();
            cefSharpVersionLabel = new System.Windows.Forms.Label();
            cefSharpLabel = new System.Windows.Forms.Label();
            clooLabel = new System.Windows.Forms.Label();
            dotNetLabel = new System.Windows.Forms.Label();
            openClLabel = new System.Windows.Forms.Label();
            openClVersionLabel = new System.Windows.Forms.Label();
            openGlLabel = new System.Windows.Forms.Label();
            openGlLinkLabel = new System.Windows.Forms.LinkLabel();
            openTkLabel = new System.Windows.Forms.Label();
            openTkLinkLabel = new System.Windows.Forms.LinkLabel();
            creditGroupBox = new System.Windows.Forms.GroupBox();
            thanksLabel5 = new System.Windows.Forms.Label();
            thanksLabel3 = new System.Windows.Forms.Label();
            thanksLabel2 = new System.Windows.Forms.Label();
            thanksLabel1 = new System.Windows.Forms.Label();
            creditLabel9 = new System.Windows.Forms.Label();
            creditLabel8 = new System.Windows.Forms.Label();
            creditLabel7 = new System.Windows.Forms.Label();
            creditLabel6 = new System.Windows.Forms.Label();
            creditLabel5 = new System.Windows.Forms.Label();
            creditLabel4 = new System.Windows.Forms.Label();
            creditLabel3 = new System.Windows.Forms.Label();
            creditLabel2 = new System.Windows.Forms.Label();
            creditLabel1 = new System.Windows.Forms.Label();
            thanksLabel4 = new System.Windows.Forms.Label();
            specialThanksLabel = new System.Windows.Forms.Label();
            releaseLinkLabel = new System.Windows.Forms.LinkLabel();
            closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();
            headerPanel.SuspendLayout();
            frameworkGroupBox.SuspendLayout();
            creditGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.Image = global::SW_Seed_Calculator.Properties.Resources.pati;
            pictureBox.Location = new System.Drawing.Point(13, 6);
            pictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new System.Drawing.Size(52, 52);
            pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            // 
            // panel1
            // 
            headerPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Controls.Add(pictureBox);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Location = new System.Drawing.Point(0, 0);
            headerPanel.Margin = new System.Windows.Forms.Padding(0);
            headerPanel.Name = "panel1";
            headerPanel.Size = new System.Drawing.Size(471, 62);
            headerPanel.TabIndex = 1;
            // 
            // Label2
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            titleLabel.ForeColor = System.Drawing.Color.White;
            titleLabel.Location = new System.Drawing.Point(75, 18);
            titleLabel.Name = "Label2";
            titleLabel.Size = new System.Drawing.Size(147, 26);
            titleLabel.TabIndex = 1;
            titleLabel.Text = "Credit / About";
            // 
            // Label1
            // 
            copyrightLabel.AutoSize = true;
            copyrightLabel.Location = new System.Drawing.Point(9, 590);
            copyrightLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            copyrightLabel.Name = "Label1";
            copyrightLabel.Size = new System.Drawing.Size(184, 15);
            copyrightLabel.TabIndex = 7;
            copyrightLabel.Text = "(C) 2024 Example Author";
            // 
            // GroupBox1
            // 
            frameworkGroupBox.Controls.Add(cefSharpWpfVersionLabel);
            frameworkGroupBox.Controls.Add(cefSharpCoreVersionLabel);
            frameworkGroupBox.Controls.Add(cefSharpVersionLabel);
            frameworkGroupBox.Controls.Add(cefSharpLabel);
            frameworkGroupBox.Controls.Add(clooLabel);
            frameworkGroupBox.Controls.Add(dotNetLabel);
            frameworkGroupBox.Location = new System.Drawing.Point(12, 474);
            frameworkGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            frameworkGroupBox.Name = "GroupBox1";
            frameworkGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            frameworkGroupBox.Size = new System.Drawing.Size(447, 100);
            frameworkGroupBox.TabIndex = 2;
            frameworkGroupBox.TabStop = false;
            frameworkGroupBox.Text = "Framework";
            // 
            // label5
            // 
            cefSharpWpfVersionLabel.AutoSize = true;
            cefSharpWpfVersionLabel.Location = new System.Drawing.Point(82, 68);
            cefSharpWpfVersionLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cefSharpWpfVersionLabel.Name = "label5";
            cefSharpWpfVersionLabel.Size = new System.Drawing.Size(141, 15);
            cefSharpWpfVersionLabel.TabIndex = 6;
            cefSharpWpfVersionLabel.Text = "CefSharp WPF version 120.1.100";
            // 
            // label3
            // 
            cefSharpCoreVersionLabel.AutoSize = true;
            cefSharpCoreVersionLabel.Location = new System.Drawing.Point(83, 45);
            cefSharpCoreVersionLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cefSharpCoreVersionLabel.Name = "label3";
            cefSharpCoreVersionLabel.Size = new System.Drawing.Size(187, 15);
            cefSharpCoreVersionLabel.TabIndex = 5;
            cefSharpCoreVersionLabel.Text = "CefSharp.Wpf.NETCore.dll version 120.1.100";
            // 
            // ｌabel4
            // 
            cefSharpVersionLabel.AutoSize = true;
            cefSharpVersionLabel.Location = new System.Drawing.Point(83, 22);
            cefSharpVersionLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cefSharpVersionLabel.Name = "ｌabel4";
            cefSharpVersionLabel.Size = new System.Drawing.Size(131, 15);
            cefSharpVersionLabel.TabIndex = 4;
            cefSharpVersionLabel.Text = "CefSharp version 120.1.100";
            // 
            // label20
            // 
            cefSharpLabel.AutoSize = true;
            cefSharpLabel.Location = new System.Drawing.Point(12, 68);
            cefSharpLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cefSharpLabel.Name = "label20";
            cefSharpLabel.Size = new System.Drawing.Size(61, 15);
            cefSharpLabel.TabIndex = 3;
            cefSharpLabel.Text = "CefSharp ";
            // 
            // label18
            // 
            clooLabel.AutoSize = true;
            clooLabel.Location = new System.Drawing.Point(12, 45);
            clooLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            clooLabel.Name = "label18";
            clooLabel.Size = new System.Drawing.Size(41, 15);
            clooLabel.TabIndex = 2;
            clooLabel.Text = "Cloo";
            // 
            // label16
            // 
            dotNetLabel.AutoSize = true;
            dotNetLabel.Location = new System.Drawing.Point(12, 22);
            dotNetLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dotNetLabel.Name = "label16";
            dotNetLabel.Size = new System.Drawing.Size(48, 15);
            dotNetLabel.TabIndex = 1;
            dotNetLabel.Text = ".NET 8";
            // 
            // label21
            // 
            openClLabel.AutoSize = true;
            openClLabel.Location = new System.Drawing.Point(12, 90);
            openClLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            openClLabel.Name = "label21";
            openClLabel.Size = new System.Drawing.Size(48, 15);
            openClLabel.TabIndex = 0;
            openClLabel.Text = "OpenCL";
            // 
            // Label6
            // 
            openClVersionLabel.AutoSize = true;
            openClVersionLabel.Location = new System.Drawing.Point(83, 90);
            openClVersionLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            openClVersionLabel.Name = "Label6";
            openClVersionLabel.Size = new System.Drawing.Size(72, 15);
            openClVersionLabel.TabIndex = 1;
            openClVersionLabel.Text = "version 3.0";
            // 
            // label32
            // 
            openGlLabel.AutoSize = true;
            openGlLabel.Location = new System.Drawing.Point(12, 112);
            openGlLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            openGlLabel.Name = "label32";
            openGlLabel.Size = new System.Drawing.Size(48, 15);
            openGlLabel.TabIndex = 2;
            openGlLabel.Text = "OpenGL";
            // 
            // LinkLabel4
            // 
            openGlLinkLabel.AutoSize = true;
            openGlLinkLabel.Location = new System.Drawing.Point(83, 112);
            openGlLinkLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            openGlLinkLabel.Name = "LinkLabel4";
            openGlLinkLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            openGlLinkLabel.Size = new System.Drawing.Size(152, 15);
            openGlLinkLabel.TabIndex = 4;
            openGlLinkLabel.TabStop = true;
            openGlLinkLabel.Text = "Open Graphics Library";
            openGlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);
            // 
            // label33
            // 
            openTkLabel.AutoSize = true;
            openTkLabel.Location = new System.Drawing.Point(12, 135);
            openTkLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            openTkLabel.Name = "label33";
            openTkLabel.Size = new System.Drawing.Size(64, 15);
            openTkLabel.TabIndex = 5;
            openTkLabel.Text = "OpenTK ";
            // 
            // LinkLabel5
            // 
            openTkLinkLabel.AutoSize = true;
            openTkLinkLabel.Location = new System.Drawing.Point(83, 135);
            openTkLinkLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            openTkLinkLabel.Name = "LinkLabel5";
            openTkLinkLabel.Size = new System.Drawing.Size(165, 15);
            openTkLinkLabel.TabIndex = 6;
            openTkLinkLabel.TabStop = true;
            openTkLinkLabel.Text = "Open Toolkit Library 4.8.2";
            openTkLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);
            // 
            // GroupBox2
            // 
            creditGroupBox.Controls.Add(specialThanksLabel);
            creditGroupBox.Controls.Add(thanksLabel4);
            creditGroupBox.Controls.Add(thanksLabel5);
            creditGroupBox.Controls.Add(thanksLabel3);
            creditGroupBox.Controls.Add(thanksLabel2);
            creditGroupBox.Controls.Add(thanksLabel1);
            creditGroupBox.Controls.Add(creditLabel9);
            creditGroupBox.Controls.Add(creditLabel8);
            creditGroupBox.Controls.Add(creditLabel7);
            creditGroupBox.Controls.Add(creditLabel6);
            creditGroupBox.Controls.Add(creditLabel5);
            creditGroupBox.Controls.Add(creditLabel4);
            creditGroupBox.Controls.Add(openTkLinkLabel);
            creditGroupBox.Controls.Add(creditLabel3);
            creditGroupBox.Controls.Add(openTkLabel);
            creditGroupBox.Controls.Add(creditLabel2);
            creditGroupBox.Controls.Add(openGlLinkLabel);
            creditGroupBox.Controls.Add(creditLabel1);
            creditGroupBox.Controls.Add(openGlLabel);
            creditGroupBox.Controls.Add(openClVersionLabel);
            creditGroupBox.Controls.Add(openClLabel);
            creditGroupBox.Location = new System.Drawing.Point(12, 66);
            creditGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditGroupBox.Name = "GroupBox2";
            creditGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditGroupBox.Size = new System.Drawing.Size(447, 400);
            creditGroupBox.TabIndex = 3;
            creditGroupBox.TabStop = false;
            creditGroupBox.Text = "Seed Calcurator";
            // 
            // Label9
            // 
            specialThanksLabel.AutoSize = true;
            specialThanksLabel.Location = new System.Drawing.Point(12, 248);
            specialThanksLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            specialThanksLabel.Name = "Label9";
            specialThanksLabel.Size = new System.Drawing.Size(113, 15);
            specialThanksLabel.TabIndex = 19;
            specialThanksLabel.Text = "Special Thanks";
            // 
            // Label10
            // 
            thanksLabel4.AutoSize = true;
            thanksLabel4.Location = new System.Drawing.Point(12, 353);
            thanksLabel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            thanksLabel4.Name = "Label10";
            thanksLabel4.Size = new System.Drawing.Size(53, 15);
            thanksLabel4.TabIndex = 18;
            thanksLabel4.Text = "Contributor Q";
            // 
            // Label11
            // 
            thanksLabel5.AutoSize = true;
            thanksLabel5.Location = new System.Drawing.Point(12, 376);
            thanksLabel5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            thanksLabel5.Name = "Label11";
            thanksLabel5.Size = new System.Drawing.Size(88, 15);
            thanksLabel5.TabIndex = 16;
            thanksLabel5.Text = "Contributor R";
            // 
            // label29
            // 
            thanksLabel3.AutoSize = true;
            thanksLabel3.Location = new System.Drawing.Point(12, 330);
            thanksLabel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            thanksLabel3.Name = "label29";
            thanksLabel3.Size = new System.Drawing.Size(73, 15);
            thanksLabel3.TabIndex = 15;
            thanksLabel3.Text = "Contributor P";
            // 
            // label27
            // 
            thanksLabel2.AutoSize = true;
            thanksLabel2.Location = new System.Drawing.Point(12, 307);
            thanksLabel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            thanksLabel2.Name = "label27";
            thanksLabel2.Size = new System.Drawing.Size(63, 15);
            thanksLabel2.TabIndex = 14;
            thanksLabel2.Text = "Contributor O";
            // 
            // label25
            // 
            thanksLabel1.AutoSize = true;
            thanksLabel1.Location = new System.Drawing.Point(12, 285);
            thanksLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            thanksLabel1.Name = "label25";
            thanksLabel1.Size = new System.Drawing.Size(60, 15);
            thanksLabel1.TabIndex = 13;
            thanksLabel1.Text = "Contributor N";
            // 
            // label23
            // 
            creditLabel9.AutoSize = true;
            creditLabel9.Location = new System.Drawing.Point(12, 225);
            creditLabel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel9.Name = "label23";
            creditLabel9.Size = new System.Drawing.Size(185, 15);
            creditLabel9.TabIndex = 11;
            creditLabel9.Text = "Contributor K / Contributor L / Contributor M";
            // 
            // label22
            // 
            creditLabel8.AutoSize = true;
            creditLabel8.Location = new System.Drawing.Point(12, 202);
            creditLabel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel8.Name = "label22";
            creditLabel8.Size = new System.Drawing.Size(243, 15);
            creditLabel8.TabIndex = 10;
            creditLabel8.Text = "Contributor H / Contributor I / Contributor J";
            // 
            // label15
            // 
            creditLabel7.AutoSize = true;
            creditLabel7.Location = new System.Drawing.Point(12, 180);
            creditLabel7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel7.Name = "label15";
            creditLabel7.Size = new System.Drawing.Size(60, 15);
            creditLabel7.TabIndex = 9;
            creditLabel7.Text = "Contributor G";
            // 
            // Label5
            // 
            creditLabel6.AutoSize = true;
            creditLabel6.Location = new System.Drawing.Point(12, 158);
            creditLabel6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel6.Name = "Label5";
            creditLabel6.Size = new System.Drawing.Size(39, 15);
            creditLabel6.TabIndex = 8;
            creditLabel6.Text = "Contributor F";
            // 
            // Label4
            // 
            creditLabel5.AutoSize = true;
            creditLabel5.Location = new System.Drawing.Point(12, 68);
            creditLabel5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel5.Name = "Label4";
            creditLabel5.Size = new System.Drawing.Size(39, 15);
            creditLabel5.TabIndex = 7;
            creditLabel5.Text = "Contributor E";
            // 
            // Label3
            // 
            creditLabel4.AutoSize = true;
            creditLabel4.Location = new System.Drawing.Point(83, 45);
            creditLabel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel4.Name = "Label3";
            creditLabel4.Size = new System.Drawing.Size(32, 15);
            creditLabel4.TabIndex = 4;
            creditLabel4.Text = "Contributor D";
            // 
            // Label1
            // 
            creditLabel3.AutoSize = true;
            creditLabel3.Location = new System.Drawing.Point(12, 45);
            creditLabel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel3.Name = "Label1";
            creditLabel3.Size = new System.Drawing.Size(54, 15);
            creditLabel3.TabIndex = 3;
            creditLabel3.Text = "Contributor C";
            // 
            // Label2
            // 
            creditLabel2.AutoSize = true;
            creditLabel2.Location = new System.Drawing.Point(83, 22);
            creditLabel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel2.Name = "Label2";
            creditLabel2.Size = new System.Drawing.Size(122, 15);
            creditLabel2.TabIndex = 2;
            creditLabel2.Text = "Contributor B";
            // 
            // lbl_Krt_Credit
            // 
            creditLabel1.AutoSize = true;
            creditLabel1.Location = new System.Drawing.Point(12, 22);
            creditLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            creditLabel1.Name = "lbl_Krt_Credit";
            creditLabel1.Size = new System.Drawing.Size(53, 15);
            creditLabel1.TabIndex = 1;
            creditLabel1.Text = "Contributor A";
            // 
            // LinkLabel6
            // 
            releaseLinkLabel.AutoSize = true;
            releaseLinkLabel.Location = new System.Drawing.Point(9, 612);
            releaseLinkLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            releaseLinkLabel.Name = "LinkLabel6";
            releaseLinkLabel.Size = new System.Drawing.Size(287, 15);
            releaseLinkLabel.TabIndex = 8;
            releaseLinkLabel.TabStop = true;
            releaseLinkLabel.Text = "downloads.example/seed-calculator/releases";
            releaseLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);
            // 
            // CloseButton
            // 
            closeButton.Location = new System.Drawing.Point(344, 582);
            closeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            closeButton.Name = "CloseButton";
            closeButton.Size = new System.Drawing.Size(115, 48);
            closeButton.TabIndex = 9;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(CloseButton_Click);
            // 
            // frm_Credit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(471, 639);
            this.Controls.Add(closeButton);
            this.Controls.Add(releaseLinkLabel);
            this.Controls.Add(copyrightLabel);
            this.Controls.Add(creditGroupBox);
            this.Controls.Add(frameworkGroupBox);
            this.Controls.Add(headerPanel);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "frm_Credit";
            Text = "SW SeedCalcurator";
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            frameworkGroupBox.ResumeLayout(false);
            frameworkGroupBox.PerformLayout();
            creditGroupBox.ResumeLayout(false);
            creditGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.GroupBox frameworkGroupBox;
        private System.Windows.Forms.Label cefSharpWpfVersionLabel;
        private System.Windows.Forms.Label cefSharpCoreVersionLabel;
        private System.Windows.Forms.Label cefSharpVersionLabel;
        private System.Windows.Forms.Label cefSharpLabel;
        private System.Windows.Forms.Label clooLabel;
        private System.Windows.Forms.Label dotNetLabel;
        private System.Windows.Forms.Label openClLabel;
        private System.Windows.Forms.Label openClVersionLabel;
        private System.Windows.Forms.Label openGlLabel;
        private System.Windows.Forms.LinkLabel openGlLinkLabel;
        private System.Windows.Forms.Label openTkLabel;
        private System.Windows.Forms.LinkLabel openTkLinkLabel;
        private System.Windows.Forms.GroupBox creditGroupBox;
        private System.Windows.Forms.Label thanksLabel5;
        private System.Windows.Forms.Label thanksLabel3;
        private System.Windows.Forms.Label thanksLabel2;
        private System.Windows.Forms.Label thanksLabel1;
        private System.Windows.Forms.Label creditLabel9;
        private System.Windows.Forms.Label creditLabel8;
        private System.Windows.Forms.Label creditLabel7;
        private System.Windows.Forms.Label creditLabel6;
        private System.Windows.Forms.Label creditLabel5;
        private System.Windows.Forms.Label creditLabel4;
        private System.Windows.Forms.Label creditLabel3;
        private System.Windows.Forms.Label creditLabel2;
        private System.Windows.Forms.Label creditLabel1;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.LinkLabel releaseLinkLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label specialThanksLabel;
        private System.Windows.Forms.Label thanksLabel4;
    }
}
