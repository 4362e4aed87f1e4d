namespace TelmeNex
{
    partial class FormPrintWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.PrinterNameCb = new System.Windows.Forms.ComboBox();
            this.PrintBt = new System.Windows.Forms.Button();
            this.ViewBt = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印机";
            // 
            // PrinterNameCb
            // 
            this.PrinterNameCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterNameCb.FormattingEnabled = true;
            this.PrinterNameCb.Location = new System.Drawing.Point(76, 18);
            this.PrinterNameCb.Name = "PrinterNameCb";
            this.PrinterNameCb.Size = new System.Drawing.Size(246, 22);
            this.PrinterNameCb.TabIndex = 1;
            // 
            // PrintBt
            // 
            this.PrintBt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PrintBt.Location = new System.Drawing.Point(14, 58);
            this.PrintBt.Name = "PrintBt";
            this.PrintBt.Size = new System.Drawing.Size(80, 32);
            this.PrintBt.TabIndex = 2;
            this.PrintBt.Text = "打 印";
            this.PrintBt.UseVisualStyleBackColor = true;
            this.PrintBt.Click += new System.EventHandler(this.PrintBt_Click);
            // 
            // ViewBt
            // 
            this.ViewBt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ViewBt.Location = new System.Drawing.Point(128, 58);
            this.ViewBt.Name = "ViewBt";
            this.ViewBt.Size = new System.Drawing.Size(80, 32);
            this.ViewBt.TabIndex = 3;
            this.ViewBt.Text = "预 览";
            this.ViewBt.UseVisualStyleBackColor = true;
            this.ViewBt.Click += new System.EventHandler(this.ViewBt_Click);
            // 
            // Cancel
            // 
            this.Cancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cancel.Location = new System.Drawing.Point(242, 58);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(80, 32);
            this.Cancel.TabIndex = 4;
            this.Cancel.Text = "取 消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FormPrintWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 124);
            this.ControlBox = false;
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ViewBt);
            this.Controls.Add(this.PrintBt);
            this.Controls.Add(this.PrinterNameCb);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.VisibleChanged += new System.EventHandler(this.FormPrintWizard_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PrinterNameCb;
        private System.Windows.Forms.Button PrintBt;
        private System.Windows.Forms.Button ViewBt;
        private System.Windows.Forms.Button Cancel;
    }
}
