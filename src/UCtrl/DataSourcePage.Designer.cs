namespace TelmeNex.UCtrl
{
    partial class DataSourcePage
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbItem1 = new System.Windows.Forms.ComboBox();
            this.cbItem2 = new System.Windows.Forms.ComboBox();
            this.cbItem3 = new System.Windows.Forms.ComboBox();
            this.cbItem4 = new System.Windows.Forms.ComboBox();
            this.cbItem5 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSegName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudNumofSeg = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbType1 = new System.Windows.Forms.ComboBox();
            this.cbRange1 = new System.Windows.Forms.ComboBox();
            this.txtStart1 = new System.Windows.Forms.TextBox();
            this.txtIncre1 = new System.Windows.Forms.TextBox();
            this.txtEnd1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbType2 = new System.Windows.Forms.ComboBox();
            this.cbRange2 = new System.Windows.Forms.ComboBox();
            this.txtStart2 = new System.Windows.Forms.TextBox();
            this.txtIncre2 = new System.Windows.Forms.TextBox();
            this.txtEnd2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbType3 = new System.Windows.Forms.ComboBox();
            this.cbRange3 = new System.Windows.Forms.ComboBox();
            this.txtStart3 = new System.Windows.Forms.TextBox();
            this.txtIncre3 = new System.Windows.Forms.TextBox();
            this.txtEnd3 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumofSeg)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "组成顺序";
            // 
            // cbItem1
            // 
            this.cbItem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem1.FormattingEnabled = true;
            this.cbItem1.Items.AddRange(new object[] {
            "",
            "常规",
            "序列号",
            "数据库",
            "时间",
            "日期"});
            this.cbItem1.Location = new System.Drawing.Point(80, 8);
            this.cbItem1.Name = "cbItem1";
            this.cbItem1.Size = new System.Drawing.Size(64, 22);
            this.cbItem1.TabIndex = 2;
            // 
            // cbItem2
            // 
            this.cbItem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem2.FormattingEnabled = true;
            this.cbItem2.Items.AddRange(new object[] {
            "",
            "常规",
            "序列号",
            "数据库",
            "时间",
            "日期"});
            this.cbItem2.Location = new System.Drawing.Point(148, 8);
            this.cbItem2.Name = "cbItem2";
            this.cbItem2.Size = new System.Drawing.Size(64, 22);
            this.cbItem2.TabIndex = 3;
            // 
            // cbItem3
            // 
            this.cbItem3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem3.FormattingEnabled = true;
            this.cbItem3.Items.AddRange(new object[] {
            "",
            "常规",
            "序列号",
            "数据库",
            "时间",
            "日期"});
            this.cbItem3.Location = new System.Drawing.Point(216, 8);
            this.cbItem3.Name = "cbItem3";
            this.cbItem3.Size = new System.Drawing.Size(64, 22);
            this.cbItem3.TabIndex = 4;
            // 
            // cbItem4
            // 
            this.cbItem4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem4.FormattingEnabled = true;
            this.cbItem4.Items.AddRange(new object[] {
            "",
            "常规",
            "序列号",
            "数据库",
            "时间",
            "日期"});
            this.cbItem4.Location = new System.Drawing.Point(284, 8);
            this.cbItem4.Name = "cbItem4";
            this.cbItem4.Size = new System.Drawing.Size(64, 22);
            this.cbItem4.TabIndex = 5;
            // 
            // cbItem5
            // 
            this.cbItem5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem5.FormattingEnabled = true;
            this.cbItem5.Items.AddRange(new object[] {
            "",
            "常规",
            "序列号",
            "数据库",
            "时间",
            "日期"});
            this.cbItem5.Location = new System.Drawing.Point(352, 8);
            this.cbItem5.Name = "cbItem5";
            this.cbItem5.Size = new System.Drawing.Size(64, 22);
            this.cbItem5.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 7;
            this.label2.Text = "数据字段";
            // 
            // cbSegName
            // 
            this.cbSegName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSegName.FormattingEnabled = true;
            this.cbSegName.Location = new System.Drawing.Point(80, 40);
            this.cbSegName.Name = "cbSegName";
            this.cbSegName.Size = new System.Drawing.Size(200, 22);
            this.cbSegName.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nudNumofSeg);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbType1);
            this.groupBox1.Controls.Add(this.cbRange1);
            this.groupBox1.Controls.Add(this.txtStart1);
            this.groupBox1.Controls.Add(this.txtIncre1);
            this.groupBox1.Controls.Add(this.txtEnd1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cbType2);
            this.groupBox1.Controls.Add(this.cbRange2);
            this.groupBox1.Controls.Add(this.txtStart2);
            this.groupBox1.Controls.Add(this.txtIncre2);
            this.groupBox1.Controls.Add(this.txtEnd2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cbType3);
            this.groupBox1.Controls.Add(this.cbRange3);
            this.groupBox1.Controls.Add(this.txtStart3);
            this.groupBox1.Controls.Add(this.txtIncre3);
            this.groupBox1.Controls.Add(this.txtEnd3);
            this.groupBox1.Location = new System.Drawing.Point(8, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 160);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.Text = "序列号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            this.label3.TabIndex = 10;
            this.label3.Text = "段数";
            // 
            // nudNumofSeg
            // 
            this.nudNumofSeg.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudNumofSeg.Location = new System.Drawing.Point(60, 20);
            this.nudNumofSeg.Name = "nudNumofSeg";
            this.nudNumofSeg.Size = new System.Drawing.Size(50, 23);
            this.nudNumofSeg.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(60, 54);
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            this.label4.Text = "类型";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(140, 54);
            this.label5.Name = "label5";
            this.label5.TabIndex = 13;
            this.label5.Text = "进制";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 54);
            this.label6.Name = "label6";
            this.label6.TabIndex = 14;
            this.label6.Text = "起始";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(290, 54);
            this.label7.Name = "label7";
            this.label7.TabIndex = 15;
            this.label7.Text = "步长";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(350, 54);
            this.label8.Name = "label8";
            this.label8.TabIndex = 16;
            this.label8.Text = "结束";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 78);
            this.label9.Name = "label9";
            this.label9.TabIndex = 17;
            this.label9.Text = "第一段";
            // 
            // cbType1
            // 
            this.cbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType1.FormattingEnabled = true;
            this.cbType1.Items.AddRange(new object[] {
            "固定",
            "递增",
            "递减"});
            this.cbType1.Location = new System.Drawing.Point(60, 74);
            this.cbType1.Name = "cbType1";
            this.cbType1.Size = new System.Drawing.Size(76, 22);
            this.cbType1.TabIndex = 18;
            // 
            // cbRange1
            // 
            this.cbRange1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRange1.FormattingEnabled = true;
            this.cbRange1.Items.AddRange(new object[] {
            "二进制",
            "十六进制",
            "十进制",
            "三十六进制",
            "六十二进制"});
            this.cbRange1.Location = new System.Drawing.Point(140, 74);
            this.cbRange1.Name = "cbRange1";
            this.cbRange1.Size = new System.Drawing.Size(86, 22);
            this.cbRange1.TabIndex = 19;
            // 
            // txtStart1
            // 
            this.txtStart1.Location = new System.Drawing.Point(230, 74);
            this.txtStart1.Name = "txtStart1";
            this.txtStart1.Size = new System.Drawing.Size(56, 23);
            this.txtStart1.TabIndex = 20;
            // 
            // txtIncre1
            // 
            this.txtIncre1.Location = new System.Drawing.Point(290, 74);
            this.txtIncre1.Name = "txtIncre1";
            this.txtIncre1.Size = new System.Drawing.Size(56, 23);
            this.txtIncre1.TabIndex = 21;
            // 
            // txtEnd1
            // 
            this.txtEnd1.Location = new System.Drawing.Point(350, 74);
            this.txtEnd1.Name = "txtEnd1";
            this.txtEnd1.Size = new System.Drawing.Size(56, 23);
            this.txtEnd1.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 106);
            this.label10.Name = "label10";
            this.label10.TabIndex = 23;
            this.label10.Text = "第二段";
            // 
            // cbType2
            // 
            this.cbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType2.FormattingEnabled = true;
            this.cbType2.Items.AddRange(new object[] {
            "固定",
            "递增",
            "递减"});
            this.cbType2.Location = new System.Drawing.Point(60, 102);
            this.cbType2.Name = "cbType2";
            this.cbType2.Size = new System.Drawing.Size(76, 22);
            this.cbType2.TabIndex = 24;
            // 
            // cbRange2
            // 
            this.cbRange2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRange2.FormattingEnabled = true;
            this.cbRange2.Items.AddRange(new object[] {
            "二进制",
            "十六进制",
            "十进制",
            "三十六进制",
            "六十二进制"});
            this.cbRange2.Location = new System.Drawing.Point(140, 102);
            this.cbRange2.Name = "cbRange2";
            this.cbRange2.Size = new System.Drawing.Size(86, 22);
            this.cbRange2.TabIndex = 25;
            // 
            // txtStart2
            // 
            this.txtStart2.Location = new System.Drawing.Point(230, 102);
            this.txtStart2.Name = "txtStart2";
            this.txtStart2.Size = new System.Drawing.Size(56, 23);
            this.txtStart2.TabIndex = 26;
            // 
            // txtIncre2
            // 
            this.txtIncre2.Location = new System.Drawing.Point(290, 102);
            this.txtIncre2.Name = "txtIncre2";
            this.txtIncre2.Size = new System.Drawing.Size(56, 23);
            this.txtIncre2.TabIndex = 27;
            // 
            // txtEnd2
            // 
            this.txtEnd2.Location = new System.Drawing.Point(350, 102);
            this.txtEnd2.Name = "txtEnd2";
            this.txtEnd2.Size = new System.Drawing.Size(56, 23);
            this.txtEnd2.TabIndex = 28;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 134);
            this.label11.Name = "label11";
            this.label11.TabIndex = 29;
            this.label11.Text = "第三段";
            // 
            // cbType3
            // 
            this.cbType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType3.FormattingEnabled = true;
            this.cbType3.Items.AddRange(new object[] {
            "固定",
            "递增",
            "递减"});
            this.cbType3.Location = new System.Drawing.Point(60, 130);
            this.cbType3.Name = "cbType3";
            this.cbType3.Size = new System.Drawing.Size(76, 22);
            this.cbType3.TabIndex = 30;
            // 
            // cbRange3
            // 
            this.cbRange3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRange3.FormattingEnabled = true;
            this.cbRange3.Items.AddRange(new object[] {
            "二进制",
            "十六进制",
            "十进制",
            "三十六进制",
            "六十二进制"});
            this.cbRange3.Location = new System.Drawing.Point(140, 130);
            this.cbRange3.Name = "cbRange3";
            this.cbRange3.Size = new System.Drawing.Size(86, 22);
            this.cbRange3.TabIndex = 31;
            // 
            // txtStart3
            // 
            this.txtStart3.Location = new System.Drawing.Point(230, 130);
            this.txtStart3.Name = "txtStart3";
            this.txtStart3.Size = new System.Drawing.Size(56, 23);
            this.txtStart3.TabIndex = 32;
            // 
            // txtIncre3
            // 
            this.txtIncre3.Location = new System.Drawing.Point(290, 130);
            this.txtIncre3.Name = "txtIncre3";
            this.txtIncre3.Size = new System.Drawing.Size(56, 23);
            this.txtIncre3.TabIndex = 33;
            // 
            // txtEnd3
            // 
            this.txtEnd3.Location = new System.Drawing.Point(350, 130);
            this.txtEnd3.Name = "txtEnd3";
            this.txtEnd3.Size = new System.Drawing.Size(56, 23);
            this.txtEnd3.TabIndex = 34;
            // 
            // DataSourcePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbItem1);
            this.Controls.Add(this.cbItem2);
            this.Controls.Add(this.cbItem3);
            this.Controls.Add(this.cbItem4);
            this.Controls.Add(this.cbItem5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSegName);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "DataSourcePage";
            this.Size = new System.Drawing.Size(430, 240);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumofSeg)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbItem1;
        private System.Windows.Forms.ComboBox cbItem2;
        private System.Windows.Forms.ComboBox cbItem3;
        private System.Windows.Forms.ComboBox cbItem4;
        private System.Windows.Forms.ComboBox cbItem5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSegName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudNumofSeg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbType1;
        private System.Windows.Forms.ComboBox cbRange1;
        private System.Windows.Forms.TextBox txtStart1;
        private System.Windows.Forms.TextBox txtIncre1;
        private System.Windows.Forms.TextBox txtEnd1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbType2;
        private System.Windows.Forms.ComboBox cbRange2;
        private System.Windows.Forms.TextBox txtStart2;
        private System.Windows.Forms.TextBox txtIncre2;
        private System.Windows.Forms.TextBox txtEnd2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbType3;
        private System.Windows.Forms.ComboBox cbRange3;
        private System.Windows.Forms.TextBox txtStart3;
        private System.Windows.Forms.TextBox txtIncre3;
        private System.Windows.Forms.TextBox txtEnd3;
    }
}
