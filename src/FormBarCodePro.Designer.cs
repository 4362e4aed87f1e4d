using System.Windows.Forms;

namespace TelmeNex
{
    partial class FormBarCodePro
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
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox1 = new RichTextBox();
            this.dataSourcePage1 = new TelmeNex.UCtrl.DataSourcePage();
            this.label3 = new System.Windows.Forms.Label();
            this.cbReadable = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudAccuracy = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cbMirror = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.nudXScale = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nudYScale = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.nudEccLevel = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudScale = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.cbAngle = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbRotateBase = new System.Windows.Forms.ComboBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccuracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEccLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(444, 290);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbBType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.richTextBox1);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(436, 262);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "条码";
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
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.cbReadable);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.nudHeight);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.nudAccuracy);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.nudZoom);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.cbMirror);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.nudRows);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.nudCols);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.nudXScale);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.nudYScale);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.nudEccLevel);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.nudScale);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(436, 262);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "条码设置";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.cbAngle);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.cbRotateBase);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(436, 262);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "旋转";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 5;
            this.label1.Text = "条码类型";
            // 
            // cbBType
            // 
            this.cbBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBType.FormattingEnabled = true;
            this.cbBType.Items.AddRange(new object[] {
            "39码(全ASCII)",
            "QR码",
            "DataMatrix码",
            "PDF417码"});
            this.cbBType.Location = new System.Drawing.Point(90, 12);
            this.cbBType.Name = "cbBType";
            this.cbBType.Size = new System.Drawing.Size(160, 22);
            this.cbBType.TabIndex = 6;
            this.cbBType.SelectedIndexChanged += new System.EventHandler(this.cbBType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.TabIndex = 7;
            this.label2.Text = "条码数据";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 68);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(410, 120);
            this.richTextBox1.TabIndex = 8;
            this.richTextBox1.Text = "";
            // 
            // dataSourcePage1
            // 
            this.dataSourcePage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSourcePage1.Name = "dataSourcePage1";
            this.dataSourcePage1.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 20);
            this.label3.Name = "label3";
            this.label3.TabIndex = 10;
            this.label3.Text = "可读字符";
            // 
            // cbReadable
            // 
            this.cbReadable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReadable.FormattingEnabled = true;
            this.cbReadable.Items.AddRange(new object[] {
            "下方",
            "上方",
            "上下都有"});
            this.cbReadable.Location = new System.Drawing.Point(90, 16);
            this.cbReadable.Name = "cbReadable";
            this.cbReadable.Size = new System.Drawing.Size(110, 22);
            this.cbReadable.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 56);
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            this.label4.Text = "条码高度";
            // 
            // nudHeight
            // 
            this.nudHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHeight.Location = new System.Drawing.Point(90, 52);
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(110, 23);
            this.nudHeight.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 92);
            this.label5.Name = "label5";
            this.label5.TabIndex = 14;
            this.label5.Text = "线条宽度";
            // 
            // nudAccuracy
            // 
            this.nudAccuracy.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudAccuracy.Location = new System.Drawing.Point(90, 88);
            this.nudAccuracy.Name = "nudAccuracy";
            this.nudAccuracy.Size = new System.Drawing.Size(110, 23);
            this.nudAccuracy.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 128);
            this.label6.Name = "label6";
            this.label6.TabIndex = 16;
            this.label6.Text = "放大倍数";
            // 
            // nudZoom
            // 
            this.nudZoom.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudZoom.Location = new System.Drawing.Point(90, 124);
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(110, 23);
            this.nudZoom.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 164);
            this.label7.Name = "label7";
            this.label7.TabIndex = 18;
            this.label7.Text = "镜像";
            // 
            // cbMirror
            // 
            this.cbMirror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMirror.FormattingEnabled = true;
            this.cbMirror.Items.AddRange(new object[] {
            "无",
            "纵向镜像",
            "横向镜像"});
            this.cbMirror.Location = new System.Drawing.Point(90, 160);
            this.cbMirror.Name = "cbMirror";
            this.cbMirror.Size = new System.Drawing.Size(110, 22);
            this.cbMirror.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 200);
            this.label8.Name = "label8";
            this.label8.TabIndex = 20;
            this.label8.Text = "行数";
            // 
            // nudRows
            // 
            this.nudRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudRows.Location = new System.Drawing.Point(90, 196);
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(110, 23);
            this.nudRows.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(230, 20);
            this.label9.Name = "label9";
            this.label9.TabIndex = 22;
            this.label9.Text = "列数";
            // 
            // nudCols
            // 
            this.nudCols.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCols.Location = new System.Drawing.Point(308, 16);
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(110, 23);
            this.nudCols.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(230, 56);
            this.label10.Name = "label10";
            this.label10.TabIndex = 24;
            this.label10.Text = "横向比例";
            // 
            // nudXScale
            // 
            this.nudXScale.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudXScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudXScale.Location = new System.Drawing.Point(308, 52);
            this.nudXScale.Name = "nudXScale";
            this.nudXScale.Size = new System.Drawing.Size(110, 23);
            this.nudXScale.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(230, 92);
            this.label11.Name = "label11";
            this.label11.TabIndex = 26;
            this.label11.Text = "纵向比例";
            // 
            // nudYScale
            // 
            this.nudYScale.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudYScale.Location = new System.Drawing.Point(308, 88);
            this.nudYScale.Name = "nudYScale";
            this.nudYScale.Size = new System.Drawing.Size(110, 23);
            this.nudYScale.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(230, 128);
            this.label12.Name = "label12";
            this.label12.TabIndex = 28;
            this.label12.Text = "纠错等级";
            // 
            // nudEccLevel
            // 
            this.nudEccLevel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudEccLevel.Location = new System.Drawing.Point(308, 124);
            this.nudEccLevel.Name = "nudEccLevel";
            this.nudEccLevel.Size = new System.Drawing.Size(110, 23);
            this.nudEccLevel.TabIndex = 29;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(230, 164);
            this.label13.Name = "label13";
            this.label13.TabIndex = 30;
            this.label13.Text = "精度等级";
            // 
            // nudScale
            // 
            this.nudScale.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudScale.Location = new System.Drawing.Point(308, 160);
            this.nudScale.Name = "nudScale";
            this.nudScale.Size = new System.Drawing.Size(110, 23);
            this.nudScale.TabIndex = 31;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 20);
            this.label14.Name = "label14";
            this.label14.TabIndex = 32;
            this.label14.Text = "旋转角度";
            // 
            // cbAngle
            // 
            this.cbAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAngle.FormattingEnabled = true;
            this.cbAngle.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.cbAngle.Location = new System.Drawing.Point(90, 16);
            this.cbAngle.Name = "cbAngle";
            this.cbAngle.Size = new System.Drawing.Size(120, 22);
            this.cbAngle.TabIndex = 33;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 56);
            this.label15.Name = "label15";
            this.label15.TabIndex = 34;
            this.label15.Text = "旋转基点";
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
            this.cbRotateBase.TabIndex = 35;
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.Location = new System.Drawing.Point(260, 308);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(80, 32);
            this.OK.TabIndex = 36;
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
            this.Cancel.TabIndex = 37;
            this.Cancel.Text = "取 消";
            // 
            // FormBarCodePro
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
            this.Name = "FormBarCodePro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "条码属性";
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccuracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEccLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBType;
        private System.Windows.Forms.Label label2;
        private RichTextBox richTextBox1;
        private TelmeNex.UCtrl.DataSourcePage dataSourcePage1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbReadable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudAccuracy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbMirror;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nudXScale;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudYScale;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudEccLevel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudScale;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbAngle;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbRotateBase;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
    }
}
