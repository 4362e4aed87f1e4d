namespace TelmeNex
{
    partial class FormPicturePro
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.打开图片 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.keepSizeButton = new System.Windows.Forms.RadioButton();
            this.keepScaleButton = new System.Windows.Forms.RadioButton();
            this.autoCropButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.mirrorBox = new System.Windows.Forms.ComboBox();
            this.showBorderBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.segNameBox = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.rotationAngleBox = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.rotateBaseBox = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationAngleBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK.Location = new System.Drawing.Point(236, 270);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(80, 32);
            this.OK.TabIndex = 1;
            this.OK.Text = "确 定";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cancel.Location = new System.Drawing.Point(330, 270);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(80, 32);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "取 消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(404, 254);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.打开图片);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.mirrorBox);
            this.tabPage1.Controls.Add(this.showBorderBox);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.segNameBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(396, 226);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "图片";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 160);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // 打开图片
            // 
            this.打开图片.Location = new System.Drawing.Point(10, 182);
            this.打开图片.Name = "打开图片";
            this.打开图片.Size = new System.Drawing.Size(160, 28);
            this.打开图片.TabIndex = 0;
            this.打开图片.Text = "打开图片";
            this.打开图片.UseVisualStyleBackColor = true;
            this.打开图片.Click += new System.EventHandler(this.打开图片_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.keepSizeButton);
            this.groupBox1.Controls.Add(this.keepScaleButton);
            this.groupBox1.Controls.Add(this.autoCropButton);
            this.groupBox1.Location = new System.Drawing.Point(184, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "尺寸";
            // 
            // keepSizeButton
            // 
            this.keepSizeButton.AutoSize = true;
            this.keepSizeButton.Location = new System.Drawing.Point(12, 22);
            this.keepSizeButton.Name = "keepSizeButton";
            this.keepSizeButton.Size = new System.Drawing.Size(109, 18);
            this.keepSizeButton.TabIndex = 0;
            this.keepSizeButton.Text = "保持原始大小";
            this.keepSizeButton.UseVisualStyleBackColor = true;
            // 
            // keepScaleButton
            // 
            this.keepScaleButton.AutoSize = true;
            this.keepScaleButton.Location = new System.Drawing.Point(12, 46);
            this.keepScaleButton.Name = "keepScaleButton";
            this.keepScaleButton.Size = new System.Drawing.Size(109, 18);
            this.keepScaleButton.TabIndex = 1;
            this.keepScaleButton.Text = "保持原始比例";
            this.keepScaleButton.UseVisualStyleBackColor = true;
            // 
            // autoCropButton
            // 
            this.autoCropButton.AutoSize = true;
            this.autoCropButton.Location = new System.Drawing.Point(12, 70);
            this.autoCropButton.Name = "autoCropButton";
            this.autoCropButton.Size = new System.Drawing.Size(81, 18);
            this.autoCropButton.TabIndex = 2;
            this.autoCropButton.Text = "自动裁切";
            this.autoCropButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(184, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.Text = "镜像";
            // 
            // mirrorBox
            // 
            this.mirrorBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mirrorBox.Items.AddRange(new object[] { "无", "纵向镜像", "横向镜像" });
            this.mirrorBox.Location = new System.Drawing.Point(264, 114);
            this.mirrorBox.Name = "mirrorBox";
            this.mirrorBox.Size = new System.Drawing.Size(120, 22);
            this.mirrorBox.TabIndex = 2;
            // 
            // showBorderBox
            // 
            this.showBorderBox.AutoSize = true;
            this.showBorderBox.Location = new System.Drawing.Point(186, 148);
            this.showBorderBox.Name = "showBorderBox";
            this.showBorderBox.Size = new System.Drawing.Size(82, 18);
            this.showBorderBox.TabIndex = 3;
            this.showBorderBox.Text = "显示边框";
            this.showBorderBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(184, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.Text = "数据源字段";
            // 
            // segNameBox
            // 
            this.segNameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.segNameBox.Items.AddRange(new object[] { "无" });
            this.segNameBox.Location = new System.Drawing.Point(264, 182);
            this.segNameBox.Name = "segNameBox";
            this.segNameBox.Size = new System.Drawing.Size(120, 22);
            this.segNameBox.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.rotationAngleBox);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.rotateBaseBox);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(396, 226);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "旋转";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.Text = "角度";
            // 
            // rotationAngleBox
            // 
            this.rotationAngleBox.Location = new System.Drawing.Point(96, 20);
            this.rotationAngleBox.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.rotationAngleBox.Name = "rotationAngleBox";
            this.rotationAngleBox.Size = new System.Drawing.Size(120, 23);
            this.rotationAngleBox.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.Text = "旋转基点";
            // 
            // rotateBaseBox
            // 
            this.rotateBaseBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotateBaseBox.Items.AddRange(new object[] { "左上", "右上", "中心", "左下", "右下" });
            this.rotateBaseBox.Location = new System.Drawing.Point(96, 54);
            this.rotateBaseBox.Name = "rotateBaseBox";
            this.rotateBaseBox.Size = new System.Drawing.Size(120, 22);
            this.rotateBaseBox.TabIndex = 1;
            // 
            // FormPicturePro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 332);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPicturePro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图片编辑器";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationAngleBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button 打开图片;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton keepSizeButton;
        private System.Windows.Forms.RadioButton keepScaleButton;
        private System.Windows.Forms.RadioButton autoCropButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mirrorBox;
        private System.Windows.Forms.CheckBox showBorderBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox segNameBox;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown rotationAngleBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox rotateBaseBox;
    }
}
