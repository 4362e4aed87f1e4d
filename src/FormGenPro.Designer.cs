namespace TelmeNex
{
    partial class FormGenPro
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
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.penColorBox = new TelmeNex.MyColorComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.penWidthBox = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.dashStyleBox = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.capStartBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.capEndBox = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.filledBox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fillColorBox = new TelmeNex.MyColorComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.alphaBox = new System.Windows.Forms.NumericUpDown();
            this.showBorderBox = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rotationAngleBox = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.rotateBaseBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.penWidthBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alphaBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationAngleBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK.Location = new System.Drawing.Point(218, 272);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(80, 32);
            this.OK.TabIndex = 4;
            this.OK.Text = "确 定";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cancel.Location = new System.Drawing.Point(318, 272);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(80, 32);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "取 消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.penColorBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.penWidthBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dashStyleBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "线条";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.Text = "颜色";
            // 
            // penColorBox
            // 
            this.penColorBox.Location = new System.Drawing.Point(84, 24);
            this.penColorBox.Name = "penColorBox";
            this.penColorBox.Size = new System.Drawing.Size(96, 22);
            this.penColorBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.Text = "线宽(mm)";
            // 
            // penWidthBox
            // 
            this.penWidthBox.DecimalPlaces = 2;
            this.penWidthBox.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.penWidthBox.Location = new System.Drawing.Point(84, 58);
            this.penWidthBox.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.penWidthBox.Name = "penWidthBox";
            this.penWidthBox.Size = new System.Drawing.Size(96, 23);
            this.penWidthBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.Text = "线型";
            // 
            // dashStyleBox
            // 
            this.dashStyleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dashStyleBox.Items.AddRange(new object[] { "实线", "虚线", "点线", "点划线", "双点划线" });
            this.dashStyleBox.Location = new System.Drawing.Point(84, 92);
            this.dashStyleBox.Name = "dashStyleBox";
            this.dashStyleBox.Size = new System.Drawing.Size(96, 22);
            this.dashStyleBox.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.capStartBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.capEndBox);
            this.groupBox2.Location = new System.Drawing.Point(212, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(190, 150);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "线端";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.Text = "起点";
            // 
            // capStartBox
            // 
            this.capStartBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.capStartBox.Items.AddRange(new object[] { "平头", "方头", "圆头", "三角", "无", "方形", "圆形", "菱形", "箭头" });
            this.capStartBox.Location = new System.Drawing.Point(84, 24);
            this.capStartBox.Name = "capStartBox";
            this.capStartBox.Size = new System.Drawing.Size(96, 22);
            this.capStartBox.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.Text = "终点";
            // 
            // capEndBox
            // 
            this.capEndBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.capEndBox.Items.AddRange(new object[] { "平头", "方头", "圆头", "三角", "无", "方形", "圆形", "菱形", "箭头" });
            this.capEndBox.Location = new System.Drawing.Point(84, 58);
            this.capEndBox.Name = "capEndBox";
            this.capEndBox.Size = new System.Drawing.Size(96, 22);
            this.capEndBox.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.filledBox);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.fillColorBox);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.alphaBox);
            this.groupBox3.Controls.Add(this.showBorderBox);
            this.groupBox3.Location = new System.Drawing.Point(212, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(190, 150);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "填充";
            // 
            // filledBox
            // 
            this.filledBox.AutoSize = true;
            this.filledBox.Location = new System.Drawing.Point(12, 24);
            this.filledBox.Name = "filledBox";
            this.filledBox.Size = new System.Drawing.Size(54, 18);
            this.filledBox.TabIndex = 1;
            this.filledBox.Text = "填充";
            this.filledBox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.Text = "填充色";
            // 
            // fillColorBox
            // 
            this.fillColorBox.Location = new System.Drawing.Point(84, 52);
            this.fillColorBox.Name = "fillColorBox";
            this.fillColorBox.Size = new System.Drawing.Size(96, 22);
            this.fillColorBox.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.Text = "不透明度";
            // 
            // alphaBox
            // 
            this.alphaBox.Location = new System.Drawing.Point(84, 84);
            this.alphaBox.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.alphaBox.Name = "alphaBox";
            this.alphaBox.Size = new System.Drawing.Size(96, 23);
            this.alphaBox.TabIndex = 3;
            // 
            // showBorderBox
            // 
            this.showBorderBox.AutoSize = true;
            this.showBorderBox.Location = new System.Drawing.Point(12, 118);
            this.showBorderBox.Name = "showBorderBox";
            this.showBorderBox.Size = new System.Drawing.Size(82, 18);
            this.showBorderBox.TabIndex = 4;
            this.showBorderBox.Text = "显示边框";
            this.showBorderBox.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.rotationAngleBox);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.rotateBaseBox);
            this.groupBox4.Location = new System.Drawing.Point(12, 166);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(190, 90);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "旋转";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.Text = "角度";
            // 
            // rotationAngleBox
            // 
            this.rotationAngleBox.Location = new System.Drawing.Point(84, 24);
            this.rotationAngleBox.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.rotationAngleBox.Name = "rotationAngleBox";
            this.rotationAngleBox.Size = new System.Drawing.Size(96, 23);
            this.rotationAngleBox.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 14);
            this.label9.Text = "基点";
            // 
            // rotateBaseBox
            // 
            this.rotateBaseBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotateBaseBox.Items.AddRange(new object[] { "左上", "右上", "中心", "左下", "右下" });
            this.rotateBaseBox.Location = new System.Drawing.Point(84, 56);
            this.rotateBaseBox.Name = "rotateBaseBox";
            this.rotateBaseBox.Size = new System.Drawing.Size(96, 22);
            this.rotateBaseBox.TabIndex = 2;
            // 
            // FormGenPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 334);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGenPro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.penWidthBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alphaBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationAngleBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private TelmeNex.MyColorComboBox penColorBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown penWidthBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox dashStyleBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox capStartBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox capEndBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox filledBox;
        private System.Windows.Forms.Label label6;
        private TelmeNex.MyColorComboBox fillColorBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown alphaBox;
        private System.Windows.Forms.CheckBox showBorderBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown rotationAngleBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox rotateBaseBox;
    }
}
