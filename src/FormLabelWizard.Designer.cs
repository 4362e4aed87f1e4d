namespace TelmeNex
{
    partial class FormLabelWizard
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
            this.MyNameTb = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PaperNameCb = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PaperWidthNud = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.PaperHeightNud = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PaperLeftNud = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.PaperRightNud = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.PaperTopNud = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.PaperBottomNud = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.LabelNumXNud = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.LabelNumYNud = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.LabelDisXNud = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.LabelDisYNud = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.LabelWidthTb = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.LabelHeightTb = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.IsGridOnCk = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.GridSizeNud = new System.Windows.Forms.NumericUpDown();
            this.IsSnapOnCk = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.SnapSizeNud = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.LabelShapeTypeCb = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.LabelRadiusNud = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.LabelHeadToCb = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.NumOfEveryLabelNud = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.PrinterNameCb = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaperWidthNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperHeightNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperLeftNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperRightNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperTopNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperBottomNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelNumXNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelNumYNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelDisXNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelDisYNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSizeNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapSizeNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelRadiusNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumOfEveryLabelNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Text = "标签名称";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // MyNameTb
            // 
            this.MyNameTb.Location = new System.Drawing.Point(90, 11);
            this.MyNameTb.Size = new System.Drawing.Size(218, 23);
            this.MyNameTb.Name = "MyNameTb";
            this.MyNameTb.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.PaperNameCb);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PaperWidthNud);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.PaperHeightNud);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Size = new System.Drawing.Size(300, 110);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "纸张";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Text = "纸张名称";
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // PaperNameCb
            // 
            this.PaperNameCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperNameCb.FormattingEnabled = true;
            this.PaperNameCb.Location = new System.Drawing.Point(100, 21);
            this.PaperNameCb.Size = new System.Drawing.Size(190, 22);
            this.PaperNameCb.Name = "PaperNameCb";
            this.PaperNameCb.TabIndex = 4;
            this.PaperNameCb.SelectedIndexChanged += new System.EventHandler(this.PaperNameCb_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 55);
            this.label3.Text = "宽度(mm)";
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            // 
            // PaperWidthNud
            // 
            this.PaperWidthNud.Location = new System.Drawing.Point(100, 51);
            this.PaperWidthNud.Size = new System.Drawing.Size(90, 23);
            this.PaperWidthNud.DecimalPlaces = 1;
            this.PaperWidthNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.PaperWidthNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.PaperWidthNud.Name = "PaperWidthNud";
            this.PaperWidthNud.TabIndex = 6;
            this.PaperWidthNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 85);
            this.label4.Text = "高度(mm)";
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            // 
            // PaperHeightNud
            // 
            this.PaperHeightNud.Location = new System.Drawing.Point(100, 81);
            this.PaperHeightNud.Size = new System.Drawing.Size(90, 23);
            this.PaperHeightNud.DecimalPlaces = 1;
            this.PaperHeightNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.PaperHeightNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.PaperHeightNud.Name = "PaperHeightNud";
            this.PaperHeightNud.TabIndex = 8;
            this.PaperHeightNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.PaperLeftNud);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.PaperRightNud);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.PaperTopNud);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.PaperBottomNud);
            this.groupBox2.Location = new System.Drawing.Point(8, 155);
            this.groupBox2.Size = new System.Drawing.Size(300, 80);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "页边距(mm)";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 25);
            this.label5.Text = "左";
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            // 
            // PaperLeftNud
            // 
            this.PaperLeftNud.Location = new System.Drawing.Point(40, 21);
            this.PaperLeftNud.Size = new System.Drawing.Size(90, 23);
            this.PaperLeftNud.DecimalPlaces = 1;
            this.PaperLeftNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.PaperLeftNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.PaperLeftNud.Name = "PaperLeftNud";
            this.PaperLeftNud.TabIndex = 11;
            this.PaperLeftNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(160, 25);
            this.label6.Text = "右";
            this.label6.Name = "label6";
            this.label6.TabIndex = 12;
            // 
            // PaperRightNud
            // 
            this.PaperRightNud.Location = new System.Drawing.Point(190, 21);
            this.PaperRightNud.Size = new System.Drawing.Size(90, 23);
            this.PaperRightNud.DecimalPlaces = 1;
            this.PaperRightNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.PaperRightNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.PaperRightNud.Name = "PaperRightNud";
            this.PaperRightNud.TabIndex = 13;
            this.PaperRightNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 55);
            this.label7.Text = "上";
            this.label7.Name = "label7";
            this.label7.TabIndex = 14;
            // 
            // PaperTopNud
            // 
            this.PaperTopNud.Location = new System.Drawing.Point(40, 51);
            this.PaperTopNud.Size = new System.Drawing.Size(90, 23);
            this.PaperTopNud.DecimalPlaces = 1;
            this.PaperTopNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.PaperTopNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.PaperTopNud.Name = "PaperTopNud";
            this.PaperTopNud.TabIndex = 15;
            this.PaperTopNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(160, 55);
            this.label8.Text = "下";
            this.label8.Name = "label8";
            this.label8.TabIndex = 16;
            // 
            // PaperBottomNud
            // 
            this.PaperBottomNud.Location = new System.Drawing.Point(190, 51);
            this.PaperBottomNud.Size = new System.Drawing.Size(90, 23);
            this.PaperBottomNud.DecimalPlaces = 1;
            this.PaperBottomNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.PaperBottomNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.PaperBottomNud.Name = "PaperBottomNud";
            this.PaperBottomNud.TabIndex = 17;
            this.PaperBottomNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.LabelNumXNud);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.LabelNumYNud);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.LabelDisXNud);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.LabelDisYNud);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.LabelWidthTb);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.LabelHeightTb);
            this.groupBox3.Location = new System.Drawing.Point(8, 240);
            this.groupBox3.Size = new System.Drawing.Size(300, 115);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "标签排列";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Text = "横向个数";
            this.label9.Name = "label9";
            this.label9.TabIndex = 19;
            // 
            // LabelNumXNud
            // 
            this.LabelNumXNud.Location = new System.Drawing.Point(90, 21);
            this.LabelNumXNud.Size = new System.Drawing.Size(55, 23);
            this.LabelNumXNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.LabelNumXNud.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.LabelNumXNud.Name = "LabelNumXNud";
            this.LabelNumXNud.TabIndex = 20;
            this.LabelNumXNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(155, 25);
            this.label10.Text = "纵向个数";
            this.label10.Name = "label10";
            this.label10.TabIndex = 21;
            // 
            // LabelNumYNud
            // 
            this.LabelNumYNud.Location = new System.Drawing.Point(235, 21);
            this.LabelNumYNud.Size = new System.Drawing.Size(55, 23);
            this.LabelNumYNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.LabelNumYNud.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.LabelNumYNud.Name = "LabelNumYNud";
            this.LabelNumYNud.TabIndex = 22;
            this.LabelNumYNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 55);
            this.label11.Text = "横向间距";
            this.label11.Name = "label11";
            this.label11.TabIndex = 23;
            // 
            // LabelDisXNud
            // 
            this.LabelDisXNud.Location = new System.Drawing.Point(90, 51);
            this.LabelDisXNud.Size = new System.Drawing.Size(55, 23);
            this.LabelDisXNud.DecimalPlaces = 1;
            this.LabelDisXNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.LabelDisXNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.LabelDisXNud.Name = "LabelDisXNud";
            this.LabelDisXNud.TabIndex = 24;
            this.LabelDisXNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(155, 55);
            this.label12.Text = "纵向间距";
            this.label12.Name = "label12";
            this.label12.TabIndex = 25;
            // 
            // LabelDisYNud
            // 
            this.LabelDisYNud.Location = new System.Drawing.Point(235, 51);
            this.LabelDisYNud.Size = new System.Drawing.Size(55, 23);
            this.LabelDisYNud.DecimalPlaces = 1;
            this.LabelDisYNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.LabelDisYNud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.LabelDisYNud.Name = "LabelDisYNud";
            this.LabelDisYNud.TabIndex = 26;
            this.LabelDisYNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 85);
            this.label13.Text = "标签宽";
            this.label13.Name = "label13";
            this.label13.TabIndex = 27;
            // 
            // LabelWidthTb
            // 
            this.LabelWidthTb.Location = new System.Drawing.Point(90, 81);
            this.LabelWidthTb.Size = new System.Drawing.Size(55, 23);
            this.LabelWidthTb.ReadOnly = true;
            this.LabelWidthTb.Name = "LabelWidthTb";
            this.LabelWidthTb.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(155, 85);
            this.label14.Text = "标签高";
            this.label14.Name = "label14";
            this.label14.TabIndex = 29;
            // 
            // LabelHeightTb
            // 
            this.LabelHeightTb.Location = new System.Drawing.Point(235, 81);
            this.LabelHeightTb.Size = new System.Drawing.Size(55, 23);
            this.LabelHeightTb.ReadOnly = true;
            this.LabelHeightTb.Name = "LabelHeightTb";
            this.LabelHeightTb.TabIndex = 30;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.IsGridOnCk);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.GridSizeNud);
            this.groupBox5.Controls.Add(this.IsSnapOnCk);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.SnapSizeNud);
            this.groupBox5.Location = new System.Drawing.Point(8, 360);
            this.groupBox5.Size = new System.Drawing.Size(300, 80);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "网格";
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 31;
            // 
            // IsGridOnCk
            // 
            this.IsGridOnCk.AutoSize = true;
            this.IsGridOnCk.Location = new System.Drawing.Point(10, 23);
            this.IsGridOnCk.Text = "显示网格";
            this.IsGridOnCk.UseVisualStyleBackColor = true;
            this.IsGridOnCk.Name = "IsGridOnCk";
            this.IsGridOnCk.TabIndex = 32;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(130, 25);
            this.label19.Text = "网格(mm)";
            this.label19.Name = "label19";
            this.label19.TabIndex = 33;
            // 
            // GridSizeNud
            // 
            this.GridSizeNud.Location = new System.Drawing.Point(220, 21);
            this.GridSizeNud.Size = new System.Drawing.Size(70, 23);
            this.GridSizeNud.DecimalPlaces = 1;
            this.GridSizeNud.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.GridSizeNud.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.GridSizeNud.Name = "GridSizeNud";
            this.GridSizeNud.TabIndex = 34;
            // 
            // IsSnapOnCk
            // 
            this.IsSnapOnCk.AutoSize = true;
            this.IsSnapOnCk.Location = new System.Drawing.Point(10, 53);
            this.IsSnapOnCk.Text = "对齐网格";
            this.IsSnapOnCk.UseVisualStyleBackColor = true;
            this.IsSnapOnCk.Name = "IsSnapOnCk";
            this.IsSnapOnCk.TabIndex = 35;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(130, 55);
            this.label20.Text = "对齐(mm)";
            this.label20.Name = "label20";
            this.label20.TabIndex = 36;
            // 
            // SnapSizeNud
            // 
            this.SnapSizeNud.Location = new System.Drawing.Point(220, 51);
            this.SnapSizeNud.Size = new System.Drawing.Size(70, 23);
            this.SnapSizeNud.DecimalPlaces = 1;
            this.SnapSizeNud.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.SnapSizeNud.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.SnapSizeNud.Name = "SnapSizeNud";
            this.SnapSizeNud.TabIndex = 37;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.LabelShapeTypeCb);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.LabelRadiusNud);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.LabelHeadToCb);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.NumOfEveryLabelNud);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.PrinterNameCb);
            this.groupBox4.Location = new System.Drawing.Point(316, 5);
            this.groupBox4.Size = new System.Drawing.Size(310, 110);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "标签";
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 38;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 25);
            this.label15.Text = "形状";
            this.label15.Name = "label15";
            this.label15.TabIndex = 39;
            // 
            // LabelShapeTypeCb
            // 
            this.LabelShapeTypeCb.Items.AddRange(new object[] {
            "椭圆形",
            "矩形",
            "圆角矩形"});
            this.LabelShapeTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LabelShapeTypeCb.FormattingEnabled = true;
            this.LabelShapeTypeCb.Location = new System.Drawing.Point(80, 21);
            this.LabelShapeTypeCb.Size = new System.Drawing.Size(90, 22);
            this.LabelShapeTypeCb.Name = "LabelShapeTypeCb";
            this.LabelShapeTypeCb.TabIndex = 40;
            this.LabelShapeTypeCb.SelectedIndexChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(180, 25);
            this.label16.Text = "圆角(mm)";
            this.label16.Name = "label16";
            this.label16.TabIndex = 41;
            // 
            // LabelRadiusNud
            // 
            this.LabelRadiusNud.Location = new System.Drawing.Point(250, 21);
            this.LabelRadiusNud.Size = new System.Drawing.Size(50, 23);
            this.LabelRadiusNud.DecimalPlaces = 1;
            this.LabelRadiusNud.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.LabelRadiusNud.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.LabelRadiusNud.Name = "LabelRadiusNud";
            this.LabelRadiusNud.TabIndex = 42;
            this.LabelRadiusNud.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 55);
            this.label17.Text = "标签头";
            this.label17.Name = "label17";
            this.label17.TabIndex = 43;
            // 
            // LabelHeadToCb
            // 
            this.LabelHeadToCb.Items.AddRange(new object[] {
            "上",
            "左",
            "右",
            "下"});
            this.LabelHeadToCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LabelHeadToCb.FormattingEnabled = true;
            this.LabelHeadToCb.Location = new System.Drawing.Point(80, 51);
            this.LabelHeadToCb.Size = new System.Drawing.Size(90, 22);
            this.LabelHeadToCb.Name = "LabelHeadToCb";
            this.LabelHeadToCb.TabIndex = 44;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(180, 55);
            this.label18.Text = "份数";
            this.label18.Name = "label18";
            this.label18.TabIndex = 45;
            // 
            // NumOfEveryLabelNud
            // 
            this.NumOfEveryLabelNud.Location = new System.Drawing.Point(250, 51);
            this.NumOfEveryLabelNud.Size = new System.Drawing.Size(50, 23);
            this.NumOfEveryLabelNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumOfEveryLabelNud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NumOfEveryLabelNud.Name = "NumOfEveryLabelNud";
            this.NumOfEveryLabelNud.TabIndex = 46;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 85);
            this.label21.Text = "打印机";
            this.label21.Name = "label21";
            this.label21.TabIndex = 47;
            // 
            // PrinterNameCb
            // 
            this.PrinterNameCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrinterNameCb.FormattingEnabled = true;
            this.PrinterNameCb.Location = new System.Drawing.Point(80, 81);
            this.PrinterNameCb.Size = new System.Drawing.Size(220, 22);
            this.PrinterNameCb.Name = "PrinterNameCb";
            this.PrinterNameCb.TabIndex = 48;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(316, 120);
            this.pictureBox1.Size = new System.Drawing.Size(310, 320);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 49;
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK.Location = new System.Drawing.Point(440, 450);
            this.OK.Size = new System.Drawing.Size(80, 32);
            this.OK.Text = "确 定";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Name = "OK";
            this.OK.TabIndex = 50;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cancel.Location = new System.Drawing.Point(546, 450);
            this.Cancel.Size = new System.Drawing.Size(80, 32);
            this.Cancel.Text = "取 消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Name = "Cancel";
            this.Cancel.TabIndex = 51;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FormLabelWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 520);
            this.ControlBox = false;
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.MyNameTb);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLabelWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签设置";
            this.VisibleChanged += new System.EventHandler(this.FormLabelWizard_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PaperWidthNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperHeightNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperLeftNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperRightNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperTopNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PaperBottomNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelNumXNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelNumYNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelDisXNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelDisYNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSizeNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapSizeNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelRadiusNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumOfEveryLabelNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox MyNameTb;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox PaperNameCb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown PaperWidthNud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown PaperHeightNud;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown PaperLeftNud;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown PaperRightNud;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown PaperTopNud;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown PaperBottomNud;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown LabelNumXNud;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown LabelNumYNud;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown LabelDisXNud;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown LabelDisYNud;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox LabelWidthTb;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox LabelHeightTb;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox IsGridOnCk;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown GridSizeNud;
        private System.Windows.Forms.CheckBox IsSnapOnCk;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown SnapSizeNud;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox LabelShapeTypeCb;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown LabelRadiusNud;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox LabelHeadToCb;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown NumOfEveryLabelNud;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox PrinterNameCb;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
    }
}
