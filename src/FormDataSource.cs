/*
 * Lets the user pick a data file and shows its contents in the public dataGridView1, which a
 * caller reads after the dialog closes with OK. For an .xls, .mdb or .accdb file, OLE DB schema
 * queries list its sheets or tables in comboBox1, and choosing an entry reloads the grid with
 * every row of that table. A .txt file skips the list and fills a single grid column with its
 * non-empty lines. Both paths leave one empty row after the data. The fields extension, excelPath
 * and strFilePath carry the picked file from the open handler to the selection handler.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Data.SqlClient;

namespace TelmeNex
{
    public partial class FormDataSource : Form
    {
        #region 数据成员
            /// <summary>
            /// Name of the table last loaded into the grid, taken from the combo entry's text.
            /// </summary>
            private String sheetname = null;
            private OpenFileDialog op = null;
            /// <summary>
            /// Path of the last picked file, set for .xls, .mdb and .accdb; the selection handler
            /// uses it for the two Access kinds.
            /// </summary>
            private string strFilePath = null;
            /// <summary>
            /// Lower-case extension with its leading dot; the selection handler chooses its
            /// connection string from it.
            /// </summary>
            private String extension = null;
            /// <summary>
            /// Set only when an .xls is picked; GetExcelSheetNames and the .xls connection in the
            /// selection handler both read it.
            /// </summary>
            private String excelPath;
        #endregion
            
        public FormDataSource()
        {
            InitializeComponent();
        }

        #region 方法
        private void FormDataSource_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Disposing right after ending the dialog means this instance cannot be shown again, so
        /// another pick needs a new form.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Clears the table list, asks for a file, then branches on its extension. A file with any
        /// other extension leaves the list empty and the grid unchanged. Only ArgumentException is
        /// caught here; the schema helpers show and handle their own errors.
        /// </summary>
        private void 打开文件_Click(object sender, EventArgs e)
        {
            try
            {
                comboBox1.Items.Clear();
                op = new OpenFileDialog();
                op.RestoreDirectory = true;
                // The checked type button puts its own filter first, so the dialog opens showing
                // that file type; "all files" stays last in every order.
                if (TxtBt.Checked)
                    op.Filter = "Txt文件(*.txt)|*.txt|Excel文件(*.xls)|*.xls|Access文件(*.mdb)|*.mdb|Access文件(*.accdb)|*.accdb|所有文件(*.*)|*.*";
                else if (AccessBt1.Checked)
                    op.Filter = "Access文件(*.mdb)|*.mdb|Excel文件(*.xls)|*.xls|Access文件(*.accdb)|*.accdb|Txt文件(*.txt)|*.txt|所有文件(*.*)|*.*";
                else if (AccessBt2.Checked)
                    op.Filter = "Access文件(*.accdb)|*.accdb|Access文件(*.mdb)|*.mdb|Excel文件(*.xls)|*.xls|Txt文件(*.txt)|*.txt|所有文件(*.*)|*.*";
                else if(ExcelBt.Checked)
                    op.Filter = "Excel文件(*.xls)|*.xls|Access文件(*.mdb)|*.mdb|Access文件(*.accdb)|*.accdb|Txt文件(*.txt)|*.txt|所有文件(*.*)|*.*";
                else
                    op.Filter = "Excel文件(*.xls)|*.xls|Access文件(*.mdb)|*.mdb|Access文件(*.accdb)|*.accdb|Txt文件(*.txt)|*.txt|所有文件(*.*)|*.*";
                if (op.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                // GetExtension keeps the leading dot; lower case lets "Data.XLS" match ".xls".
                extension = Path.GetExtension(op.FileName).ToLowerInvariant();
                int i;
                if (extension == ".xls")
                {
                    excelPath = op.FileName;
                    strFilePath = op.FileName;
                    // An unreadable workbook or a missing provider gives no sheet names.
                    if (GetExcelSheetNames() == null)
                    {
                        MessageBox.Show("请正确选择数据库!");
                        return;
                    }

                    for (i = 0; i < GetExcelSheetNames().Length; i++)
                    {
                        // Value is stored as a single space and is not read in this form; the list
                        // shows Text and hands it back through ToString.
                        ComboBoxItem coboitem = new ComboBoxItem();
                        coboitem.Text = GetExcelSheetNames()[i];
                        coboitem.Value = " ";
                        comboBox1.Items.Add(coboitem);
                    }
                    // Moving the index from -1 to 0 raises SelectedIndexChanged, which loads the
                    // first table into the grid. With zero sheets this index is out of range, and
                    // because ArgumentOutOfRangeException derives from ArgumentException, the
                    // outer catch shows its message.
                    comboBox1.SelectedIndex = 0;
                }
                else if (extension == ".accdb")
                {
                    strFilePath = op.FileName;
                    if (GetShemaTableName(strFilePath) == null)//已提示错误
                        return;

                    for (i = 0; i < GetShemaTableName(strFilePath).Length; i++)
                    {
                        ComboBoxItem coboitem = new ComboBoxItem();
                        coboitem.Text = GetShemaTableName(strFilePath)[i];
                        coboitem.Value = " ";
                        comboBox1.Items.Add(coboitem);
                    }
                    comboBox1.SelectedIndex = 0;
                }
                else if (extension == ".mdb")
                {
                    strFilePath = op.FileName;
                    if (GetShemaTableName1(strFilePath) == null)//已提示错误
                        return;

                    for (i = 0; i < GetShemaTableName1(strFilePath).Length; i++)
                    {
                        ComboBoxItem coboitem = new ComboBoxItem();
                        coboitem.Text = GetShemaTableName1(strFilePath)[i];
                        coboitem.Value = " ";
                        comboBox1.Items.Add(coboitem);
                    }
                    comboBox1.SelectedIndex = 0;
                }
                else if (extension == ".txt")
                {
                    // Read with Encoding.Default, the system's ANSI code page under .NET
                    // Framework, unless a byte-order mark in the file names another encoding.
                    string[] lines = System.IO.File.ReadAllLines(op.FileName, System.Text.Encoding.Default);
                    FileInfo fileInfo = new FileInfo(op.FileName);
                    // The test is on byte length, so a file holding only a line break passes and
                    // yields a grid with just the closing empty row.
                    if (fileInfo.Length == 0)
                        MessageBox.Show("文本文档为空");
                    else
                    {
                        // The grid must be unbound before RowCount and ColumnCount are set,
                        // because a table bound earlier through DataSource would make those
                        // setters throw.
                        this.dataGridView1.DataSource = null;
                        // One row for each line plus one for the closing empty row, and each blank
                        // line removes a row again. For lines "a", "", "b": 4 rows drop back to 3,
                        // rows 0 and 1 get a and b, and row 2 gets the empty string below.
                        dataGridView1.RowCount = lines.Length+1;
                        dataGridView1.ColumnCount = 1;
                        int v=0;
                        for (i = 0; i < lines.Length; i++)
                        {
                            if (lines[i].Length != 0)
                            {
                                dataGridView1[0, v].Value = lines[i];
                                // v counts only non-empty lines, so it is both the next free row
                                // and, after the loop, the index of the extra row.
                                v++;
                            }
                            else
                            {
                                
                                dataGridView1.RowCount = dataGridView1.RowCount-1;
                            }
                        }
                        dataGridView1[0, v].Value = "";
                        
                    }
                }
                
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns table names from the OLE DB schema, or null after showing the error when the
        /// provider is missing (InvalidOperationException) or raises OleDbException.
        /// </summary>
        public String[] GetShemaTableName1(String strFilePath)
        {
            OleDbConnection cn = null;
            DataTable dt = null;
            try
            {
                cn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFilePath);
                cn.Open();
                // The restriction array filters the fourth schema column, TABLE_TYPE, to "TABLE",
                // which leaves out system tables and views.
                dt = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });
                int count;
                count = dt.Rows.Count;
                String[] tableNames = new string[count];
                int tableIndex = dt.Columns.IndexOf("TABLE_NAME");
                for (int i = 0; i < count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    tableNames[i] = dr.ItemArray.GetValue(tableIndex).ToString();
                }
                // The finally block still runs before the caller gets the array, closing the
                // connection and disposing the schema table; the names have already been copied
                // out as strings.
                return tableNames;
            }
            catch (Exception e)
            {
                MessageBox.Show("指定的限制集无效:\n" + e.Message);
                return null;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }  

        /// <summary>
        /// Same steps as GetShemaTableName1, but through the ACE 12.0 provider used for .accdb
        /// files; a missing provider or an unreadable file is reported in a message box and gives
        /// null.
        /// </summary>
        public String[] GetShemaTableName(String strFilePath)
        {
            OleDbConnection cn = null;
            DataTable dt = null;
            try
            {
                cn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFilePath);
                cn.Open();
                dt = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });
                int count;
                count = dt.Rows.Count;
                String[] tableNames = new string[count];
                int tableIndex = dt.Columns.IndexOf("TABLE_NAME");
                for (int i = 0; i < count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    tableNames[i] = dr.ItemArray.GetValue(tableIndex).ToString();
                }
            return tableNames;
            }
            catch (Exception e)
            {
                MessageBox.Show("指定的限制集无效:\n" + e.Message);
                return null;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
    }

        /// <summary>
        /// Lists every schema row of the workbook named by excelPath, with no restriction on table
        /// type. Any exception, including a missing provider, gives null without a message, so the
        /// caller shows its own.
        /// </summary>
        private String[] GetExcelSheetNames()
        {
            OleDbConnection objConn = null;
            DataTable dt = null; 
            try
            {
                string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=False;Data Source =" + excelPath + ";Extended Properties=Excel 8.0";
                objConn = new OleDbConnection(strConn);
                objConn.Open();
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                if (dt == null)
                {
                    return null;
                }
                String[] excelSheets = new String[dt.Rows.Count];
                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }
                return excelSheets;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (objConn != null)
                {
                    objConn.Close();
                    objConn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }
 
        /// <summary>
        /// The selected table is read from the file last opened, with the provider for its kind.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Excel 8.0 string is built first and replaced for every other extension: ACE
                // for .accdb, and Jet for anything else, which is how .mdb arrives.
                string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=False;Data Source =" + excelPath + ";Extended Properties=Excel 8.0";
                if (extension != ".xls")
                    strConn = (extension == ".accdb" ? "Provider=Microsoft.ACE.OLEDB.12.0" : "Provider=Microsoft.Jet.OLEDB.4.0") + ";Data Source=" + strFilePath;
                OleDbConnection objConn = new OleDbConnection(strConn);
                // SelectedItem is a ComboBoxItem, so ToString gives its Text; the brackets in the
                // query keep a name with spaces valid.
                sheetname = comboBox1.SelectedItem.ToString();
                OleDbDataAdapter oda = new OleDbDataAdapter("select * from [" + sheetname + "]", objConn);
                DataTable dt = new DataTable();
                oda.Fill(dt);
                // A trailing empty row, as the .txt path adds: the board keeps all rows but the last.
                dt.Rows.Add(dt.NewRow());
                // Columns left over from a .txt load or an earlier table are removed before
                // binding, so the new table's columns appear alone.
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dt.DefaultView;
                dataGridView1.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Accepts only when the grid has at least one row and one column. Setting DialogResult
        /// ends the modal dialog without disposing it, so the caller can still read the public grid.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // For a one-line .txt the grid has 2 rows and 1 column, 2 × 1 = 2, so it is accepted;
            // a grid never filled gives 0.
            if (dataGridView1.RowCount * dataGridView1.ColumnCount > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("请正确选择数据库!");
            }
        }


        #endregion

        public class ComboBoxItem
        {
            private string _text = null;
            private object _value = null;

            public string Text
            {
                set { _text = value; }
                get { return _text; }
            }

            public object Value
            {
                set { _value = value; }
                get { return _value; }
            }
            /// <summary>
            /// Returning _text makes the combo box show the name and lets the selection handler
            /// read it back through SelectedItem.ToString().
            /// </summary>
            public override string ToString()
            {
                return _text;
            }
        }

        /// <summary>
        /// Wired to AccessBt1.CheckedChanged; the open handler reads the checked buttons when a
        /// file is picked instead.
        /// </summary>
        private void AccessBt1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ODBCBt_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
