using System.Windows.Forms;

namespace TelmeNex
{
    partial class FormTextPro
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbColor = new TelmeNex.MyColorComboBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.lbFont = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudWordSpace = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbMirror = new System.Windows.Forms.ComboBox();
            this.chkMultiLine = new System.Windows.Forms.CheckBox();
            this.chkInverse = new System.Windows.Forms.CheckBox();
            this.dataSourcePage1 = new TelmeNex.UCtrl.DataSourcePage();
            this.label5 = new System.Windows.Forms.Label();
            this.nudAngle = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cbRotateBase = new System.Windows.Forms.ComboBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWordSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(444, 290);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.richTextBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cbColor);
            this.tabPage1.Controls.Add(this.btnFont);
            this.tabPage1.Controls.Add(this.lbFont);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.nudWordSpace);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cbMirror);
            this.tabPage1.Controls.Add(this.chkMultiLine);
            this.tabPage1.Controls.Add(this.chkInverse);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(436, 262);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "文本";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataSourcePage1);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(436, 262);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "数据源";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.nudAngle);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.cbRotateBase);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(436, 262);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "旋转";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "文本内容";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 32);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(410, 90);
            this.richTextBox1.TabIndex = 5;
            this.richTextBox1.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 138);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "颜色";
            // 
            // cbColor
            // 
            this.cbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColor.FormattingEnabled = true;
            this.cbColor.Items.AddRange(new object[] {
            "Black",
            "Red",
            "Green",
            "Blue",
            "Yellow",
            "Purple",
            "Gray"});
            this.cbColor.Location = new System.Drawing.Point(70, 134);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(120, 22);
            this.cbColor.SelectedIndexChanged += new System.EventHandler(this.cbColor_SelectedIndexChanged);
            this.cbColor.TabIndex = 7;
            // 
            // btnFont
            // 
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            this.btnFont.Location = new System.Drawing.Point(220, 132);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(80, 26);
            this.btnFont.TabIndex = 8;
            this.btnFont.Text = "字体...";
            // 
            // lbFont
            // 
            this.lbFont.AutoSize = true;
            this.lbFont.Location = new System.Drawing.Point(310, 138);
            this.lbFont.Name = "lbFont";
            this.lbFont.TabIndex = 9;
            this.lbFont.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 174);
            this.label3.Name = "label3";
            this.label3.TabIndex = 10;
            this.label3.Text = "字间距";
            // 
            // nudWordSpace
            // 
            this.nudWordSpace.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudWordSpace.Location = new System.Drawing.Point(70, 170);
            this.nudWordSpace.Name = "nudWordSpace";
            this.nudWordSpace.Size = new System.Drawing.Size(80, 23);
            this.nudWordSpace.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(220, 174);
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            this.label4.Text = "镜像";
            // 
            // cbMirror
            // 
            this.cbMirror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMirror.FormattingEnabled = true;
            this.cbMirror.Items.AddRange(new object[] {
            "无",
            "纵向镜像",
            "横向镜像"});
            this.cbMirror.Location = new System.Drawing.Point(270, 170);
            this.cbMirror.Name = "cbMirror";
            this.cbMirror.Size = new System.Drawing.Size(120, 22);
            this.cbMirror.TabIndex = 13;
            // 
            // chkMultiLine
            // 
            this.chkMultiLine.AutoSize = true;
            this.chkMultiLine.UseVisualStyleBackColor = true;
            this.chkMultiLine.Location = new System.Drawing.Point(12, 210);
            this.chkMultiLine.Name = "chkMultiLine";
            this.chkMultiLine.TabIndex = 14;
            this.chkMultiLine.Text = "多行文本";
            // 
            // chkInverse
            // 
            this.chkInverse.AutoSize = true;
            this.chkInverse.UseVisualStyleBackColor = true;
            this.chkInverse.Location = new System.Drawing.Point(130, 210);
            this.chkInverse.Name = "chkInverse";
            this.chkInverse.TabIndex = 15;
            this.chkInverse.Text = "反白";
            // 
            // dataSourcePage1
            // 
            this.dataSourcePage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSourcePage1.Name = "dataSourcePage1";
            this.dataSourcePage1.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 20);
            this.label5.Name = "label5";
            this.label5.TabIndex = 17;
            this.label5.Text = "旋转角度";
            // 
            // nudAngle
            // 
            this.nudAngle.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.nudAngle.Location = new System.Drawing.Point(90, 16);
            this.nudAngle.Name = "nudAngle";
            this.nudAngle.Size = new System.Drawing.Size(80, 23);
            this.nudAngle.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 56);
            this.label6.Name = "label6";
            this.label6.TabIndex = 19;
            this.label6.Text = "旋转基点";
            // 
            // cbRotateBase
            // 
            this.cbRotateBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRotateBase.FormattingEnabled = true;
            this.cbRotateBase.Items.AddRange(new object[] {
            "左上",
            "右上",
            "中心",
            "左下",
            "右下"});
            this.cbRotateBase.Location = new System.Drawing.Point(90, 52);
            this.cbRotateBase.Name = "cbRotateBase";
            this.cbRotateBase.Size = new System.Drawing.Size(120, 22);
            this.cbRotateBase.TabIndex = 20;
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.Location = new System.Drawing.Point(260, 308);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(80, 32);
            this.OK.TabIndex = 21;
            this.OK.Text = "确 定";
            // 
            // Cancel
            // 
            this.Cancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Cancel.Location = new System.Drawing.Point(360, 308);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(80, 32);
            this.Cancel.TabIndex = 22;
            this.Cancel.Text = "取 消";
            // 
            // FormTextPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 370);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTextPro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本属性";
            this.Load += new System.EventHandler(this.FormTextPro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudWordSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label1;
        private RichTextBox richTextBox1;
        private System.Windows.Forms.Label label2;
        private TelmeNex.MyColorComboBox cbColor;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Label lbFont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudWordSpace;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbMirror;
        private System.Windows.Forms.CheckBox chkMultiLine;
        private System.Windows.Forms.CheckBox chkInverse;
        private TelmeNex.UCtrl.DataSourcePage dataSourcePage1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudAngle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbRotateBase;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
