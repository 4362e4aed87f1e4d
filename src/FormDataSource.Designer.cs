namespace TelmeNex
{
    partial class FormDataSource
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
            this.label7 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.打开文件 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TxtBt = new System.Windows.Forms.RadioButton();
            this.ExcelBt = new System.Windows.Forms.RadioButton();
            this.AccessBt1 = new System.Windows.Forms.RadioButton();
            this.AccessBt2 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK.Location = new System.Drawing.Point(328, 353);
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
            this.Cancel.Location = new System.Drawing.Point(437, 353);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(80, 32);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "取 消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(325, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 14);
            this.label7.TabIndex = 30;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(9, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(500, 240);
            this.dataGridView1.TabIndex = 33;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(15, 57);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(168, 22);
            this.comboBox1.TabIndex = 31;
            this.comboBox1.Text = "数据表选择";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // 打开文件
            // 
            this.打开文件.Location = new System.Drawing.Point(15, 16);
            this.打开文件.Name = "打开文件";
            this.打开文件.Size = new System.Drawing.Size(168, 27);
            this.打开文件.TabIndex = 18;
            this.打开文件.Text = "选择数据库源文件";
            this.打开文件.UseVisualStyleBackColor = true;
            this.打开文件.Click += new System.EventHandler(this.打开文件_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Location = new System.Drawing.Point(8, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(523, 270);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.TxtBt);
            this.groupBox3.Controls.Add(this.ExcelBt);
            this.groupBox3.Controls.Add(this.AccessBt1);
            this.groupBox3.Controls.Add(this.AccessBt2);
            this.groupBox3.Location = new System.Drawing.Point(189, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(342, 76);
            this.groupBox3.TabIndex = 49;
            this.groupBox3.TabStop = false;
            // 
            // TxtBt
            // 
            this.TxtBt.AutoSize = true;
            this.TxtBt.Location = new System.Drawing.Point(197, 45);
            this.TxtBt.Name = "TxtBt";
            this.TxtBt.Size = new System.Drawing.Size(83, 16);
            this.TxtBt.TabIndex = 43;
            this.TxtBt.Text = "Txt(*.txt)";
            this.TxtBt.UseVisualStyleBackColor = true;
            // 
            // ExcelBt
            // 
            this.ExcelBt.AutoSize = true;
            this.ExcelBt.Checked = true;
            this.ExcelBt.Location = new System.Drawing.Point(28, 45);
            this.ExcelBt.Name = "ExcelBt";
            this.ExcelBt.Size = new System.Drawing.Size(95, 16);
            this.ExcelBt.TabIndex = 41;
            this.ExcelBt.TabStop = true;
            this.ExcelBt.Text = "Excel(*.xls)";
            this.ExcelBt.UseVisualStyleBackColor = true;
            // 
            // AccessBt1
            // 
            this.AccessBt1.AutoSize = true;
            this.AccessBt1.Location = new System.Drawing.Point(197, 20);
            this.AccessBt1.Name = "AccessBt1";
            this.AccessBt1.Size = new System.Drawing.Size(101, 16);
            this.AccessBt1.TabIndex = 39;
            this.AccessBt1.Text = "Access(*.mdb)";
            this.AccessBt1.UseVisualStyleBackColor = true;
            this.AccessBt1.CheckedChanged += new System.EventHandler(this.AccessBt1_CheckedChanged);
            // 
            // AccessBt2
            // 
            this.AccessBt2.AutoSize = true;
            this.AccessBt2.Location = new System.Drawing.Point(28, 20);
            this.AccessBt2.Name = "AccessBt2";
            this.AccessBt2.Size = new System.Drawing.Size(113, 16);
            this.AccessBt2.TabIndex = 42;
            this.AccessBt2.Text = "Access(*.accdb)";
            this.AccessBt2.UseVisualStyleBackColor = true;
            // 
            // FormDataSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 413);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.打开文件);
            this.Controls.Add(this.label7);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataSource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据源编辑";
            this.Load += new System.EventHandler(this.FormDataSource_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button 打开文件;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton TxtBt;
        private System.Windows.Forms.RadioButton ExcelBt;
        private System.Windows.Forms.RadioButton AccessBt1;
        private System.Windows.Forms.RadioButton AccessBt2;
        public System.Windows.Forms.DataGridView dataGridView1;
    }
}
