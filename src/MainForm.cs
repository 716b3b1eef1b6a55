using System;
using System.Windows.Forms;
using SW_Seed_Calculator.Properties;

namespace SeedSearch
{
    public class MainForm : Form
    {
        public bool IsOpen = false;

        private System.ComponentModel.IContainer components;

        private TabControl tabControl;
        private TabPage preparationPage;
        private TabPage denSearchPage;
        private TabPage seedSearchPage;
        private TabPage introPage;
        private WebBrowser preparationBrowser;
        private WebBrowser introBrowser;
        private WebBrowser denSearchBrowser;
        private WebBrowser seedSearchBrowser;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.introBrowser.DocumentText = Resources.はじめに;
            this.preparationBrowser.DocumentText = Resources.準備;
            this.denSearchBrowser.DocumentText = Resources.巣穴検索;
            this.seedSearchBrowser.DocumentText = Resources.Seed検索;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.IsOpen = false;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.IsOpen = true;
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
            this.tabControl = new TabControl();
            this.introPage = new TabPage();
            this.introBrowser = new WebBrowser();
            this.preparationPage = new TabPage();
            this.preparationBrowser = new WebBrowser();
            this.denSearchPage = new TabPage();
            this.denSearchBrowser = new WebBrowser();
            this.seedSearchPage = new TabPage();
            this.seedSearchBrowser = new WebBrowser();
            this.tabControl.SuspendLayout();
            this.introPage.SuspendLayout();
            this.preparationPage.SuspendLayout();
            this.denSearchPage.SuspendLayout();
            this.seedSearchPage.SuspendLayout();
            base.SuspendLayout();
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.introPage);
            this.tabControl.Controls.Add(this.preparationPage);
            this.tabControl.Controls.Add(this.denSearchPage);
            this.tabControl.Controls.Add(this.seedSearchPage);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = StringDecoder.avm("h`wb{{'OvpvaVqg}zkw");
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(675, 685);
            this.tabControl.TabIndex = 0;
            this.introPage.Controls.Add(this.introBrowser);
            this.introPage.Location = new System.Drawing.Point(4, 22);
            this.introPage.Name = StringDecoder.avm("b|topVtpzoOvpvaV");
            this.introPage.Padding = new Padding(3);
            this.introPage.Size = new System.Drawing.Size(667, 659);
            this.introPage.TabIndex = 3;
            this.introPage.Text = StringDecoder.avm("Fdzp");
            this.introPage.UseVisualStyleBackColor = true;
            this.introBrowser.Dock = DockStyle.Fill;
            this.introBrowser.Location = new System.Drawing.Point(3, 3);
            this.introBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.introBrowser.Name = StringDecoder.avm("e`egvbVdbbOfiik}");
            this.introBrowser.Size = new System.Drawing.Size(661, 653);
            this.introBrowser.TabIndex = 0;
            this.preparationPage.Controls.Add(this.preparationBrowser);
            this.preparationPage.Location = new System.Drawing.Point(4, 22);
            this.preparationPage.Name = StringDecoder.avm("dv{VVdbbOfiik}");
            this.preparationPage.Padding = new Padding(3);
            this.preparationPage.Size = new System.Drawing.Size(667, 659);
            this.preparationPage.TabIndex = 0;
            this.preparationPage.Text = StringDecoder.avm("U|~}k|");
            this.preparationPage.UseVisualStyleBackColor = true;
            this.preparationBrowser.Dock = DockStyle.Fill;
            this.preparationBrowser.Location = new System.Drawing.Point(3, 3);
            this.preparationBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.preparationBrowser.Name = StringDecoder.avm("e~bVe`egvb");
            this.preparationBrowser.Size = new System.Drawing.Size(661, 653);
            this.preparationBrowser.TabIndex = 2;
            this.denSearchPage.Controls.Add(this.denSearchBrowser);
            this.denSearchPage.Location = new System.Drawing.Point(4, 22);
            this.denSearchPage.Name = StringDecoder.avm("dv{f`og");
            this.denSearchPage.Padding = new Padding(3);
            this.denSearchPage.Size = new System.Drawing.Size(667, 659);
            this.denSearchPage.TabIndex = 1;
            this.denSearchPage.Text = StringDecoder.avm("RzwhgVOfkfp");
            this.denSearchPage.UseVisualStyleBackColor = true;
            this.denSearchBrowser.Dock = DockStyle.Fill;
            this.denSearchBrowser.Location = new System.Drawing.Point(3, 3);
            this.denSearchBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.denSearchBrowser.Name = StringDecoder.avm("e~bjbzhq");
            this.denSearchBrowser.Size = new System.Drawing.Size(661, 653);
            this.denSearchBrowser.TabIndex = 0;
            this.seedSearchPage.Controls.Add(this.seedSearchBrowser);
            this.seedSearchPage.Location = new System.Drawing.Point(4, 22);
            this.seedSearchPage.Name = StringDecoder.avm("dv{SVghbQvf`g");
            this.seedSearchPage.Padding = new Padding(3);
            this.seedSearchPage.Size = new System.Drawing.Size(667, 659);
            this.seedSearchPage.TabIndex = 2;
            this.seedSearchPage.Text = StringDecoder.avm("Qvf`gVf~jq");
            this.seedSearchPage.UseVisualStyleBackColor = true;
            this.seedSearchBrowser.Dock = DockStyle.Fill;
            this.seedSearchBrowser.Location = new System.Drawing.Point(3, 3);
            this.seedSearchBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.seedSearchBrowser.Name = StringDecoder.avm("e~bq~b");
            this.seedSearchBrowser.Size = new System.Drawing.Size(661, 653);
            this.seedSearchBrowser.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(699, 709);
            base.Controls.Add(this.tabControl);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = StringDecoder.avm("[Kkrb~|}k|;Vafpb");
            this.Text = StringDecoder.avm("Kkrb~|}k|;Vafpb");
            base.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            base.Load += new EventHandler(MainForm_Load);
            base.Shown += new EventHandler(MainForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.introPage.ResumeLayout(false);
            this.preparationPage.ResumeLayout(false);
            this.denSearchPage.ResumeLayout(false);
            this.seedSearchPage.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
