using System;
using System.Windows.Forms;

namespace SeedSearch
{
    public class EmptyPanel : UserControl
    {
        private System.ComponentModel.IContainer components;

        public EmptyPanel()
        {
            InitializeComponent();
        }

        private void EmptyPanel_Load(object sender, EventArgs e)
        {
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
            base.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Name = StringDecoder.avm("dv{VFiqc");
            base.Load += new EventHandler(EmptyPanel_Load);
            base.ResumeLayout(false);
        }
    }
}
