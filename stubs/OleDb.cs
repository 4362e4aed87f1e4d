// Stand-in for System.Data.OleDb (the OLE DB providers are Windows components; under Mono the
// namespace has none), compiled only when not building on Windows (see src/TelmeNex.csproj).
// It holds only the members FormDataSource calls. An "Excel 8.0" connection reads the .xls file
// through ExcelDataReader: the tables are the sheets, named as Jet names them ("Sheet1$"), the
// first row gives the column names, and "select * from [Sheet1$]" fills that sheet. Any other
// provider throws OleDbException: the provider is not available on this machine.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message) : base(message) { }
    }

    public sealed class OleDbConnection : IDisposable
    {
        private readonly DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
        private List<DataTable> sheets;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            builder.ConnectionString = connectionString;
        }

        private string Get(string key)
        {
            object v;
            return builder.TryGetValue(key, out v) ? v.ToString() : "";
        }

        public void Open()
        {
            string provider = Get("Provider");
            if (!provider.Equals("Microsoft.Jet.OLEDB.4.0", StringComparison.OrdinalIgnoreCase)
                || !Get("Extended Properties").Equals("Excel 8.0", StringComparison.OrdinalIgnoreCase))
                throw new OleDbException("The '" + provider + "' provider is not available on this machine.");
            sheets = new List<DataTable>();
            using (FileStream stream = File.OpenRead(Get("Data Source")))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    DataTable sheet = new DataTable(reader.Name + "$");
                    bool header = true;
                    while (reader.Read())
                    {
                        if (header)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                object name = reader.GetValue(i);
                                // Every column is typed object here. The Jet provider instead
                                // types each column from the sheet's contents.
                                sheet.Columns.Add(name == null ? "F" + (i + 1) : name.ToString(), typeof(object));
                            }
                            header = false;
                            continue;
                        }
                        object[] values = new object[sheet.Columns.Count];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.GetValue(i);
                        sheet.Rows.Add(values);
                    }
                    sheets.Add(sheet);
                } while (reader.NextResult());
            }
        }

        public void Close()
        {
            sheets = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// The schema Guid and restrictions are ignored in this stub, so any request lists the
        /// sheets. The real OleDbConnection returns the schema the Guid names, filtered by the
        /// restrictions.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (sheets == null)
                throw new InvalidOperationException("The connection is not open.");
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("TABLE_TYPE");
            foreach (DataTable sheet in sheets)
                dt.Rows.Add(sheet.TableName, "TABLE");
            return dt;
        }

        internal DataTable Sheet(string name)
        {
            foreach (DataTable sheet in sheets)
                if (sheet.TableName == name)
                    return sheet;
            throw new OleDbException("The object '" + name + "' could not be found.");
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            connection = selectConnection;
        }

        public int Fill(DataTable dataTable)
        {
            int start = selectCommandText.IndexOf('[') + 1;
            string name = selectCommandText.Substring(start, selectCommandText.LastIndexOf(']') - start);
            // This Fill always opens and then closes the connection, rereading the file and
            // dropping the sheets even if the caller had it open. The real DbDataAdapter.Fill
            // leaves an already open connection open.
            connection.Open();
            try
            {
                DataTable sheet = connection.Sheet(name);
                foreach (DataColumn column in sheet.Columns)
                    dataTable.Columns.Add(column.ColumnName, column.DataType);
                foreach (DataRow row in sheet.Rows)
                    dataTable.Rows.Add(row.ItemArray);
                return sheet.Rows.Count;
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
