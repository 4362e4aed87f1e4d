/*
 * A user control that only sets its own look (a fixed background colour, zoomed background image
 * layout, 269x150 size) and hooks a Load handler that does nothing.
 */
using System;
using System.Windows.Forms;

namespace TelmeNex
{
    //剪切图片控制器
    public class FormCutImage : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))),((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Name = "FormCutImage";
            this.Size = new System.Drawing.Size(269, 150);
            this.Load += new System.EventHandler(this.FormCutImage_Load);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        public FormCutImage()
        {
            InitializeComponent();
        }

        private void FormCutImage_Load(object sender, EventArgs e)
        {
      
        }
       



    }
}
