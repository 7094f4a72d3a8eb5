// Stand-in of the service framework's data access (Welranor.Framework.DAL), handing on to MySqlConnector.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace Welranor.Framework.DAL
{
    public class DataDML
    {
        // Values of the last MakeSearch, bound by the next query as positional parameters.
        private readonly List<object> searchValues = new List<object>();

        public DataDML(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public DbProviderFactory DbProviderFactory => MySqlConnectorFactory.Instance;

        public string ConnectionString { get; }

        public DbConnection GetConnection()
        {
            DbConnection connection = DbProviderFactory.CreateConnection();
            connection.ConnectionString = ConnectionString;
            connection.Open();
            return connection;
        }

        public DataSet ExeQueryDs(string sql, string table)
        {
            using (DbConnection connection = GetConnection())
            {
                return ExeQueryDs(sql, table, connection, null);
            }
        }

        public DataSet ExeQueryDs(string sql, string table, DbConnection conn, DbTransaction tran)
        {
            DbDataAdapter adapter = DbProviderFactory.CreateDataAdapter();
            adapter.SelectCommand = CreateCommand(sql, conn, tran);
            adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, table);
            return dataSet;
        }

        public int ExeNonQuery(string sql)
        {
            using (DbConnection connection = GetConnection())
            {
                return ExeNonQuery(sql, connection, null);
            }
        }

        public int ExeNonQuery(string sql, DbConnection conn, DbTransaction tran)
        {
            return CreateCommand(sql, conn, tran).ExecuteNonQuery();
        }

        /// <summary>The value as an SQL literal.</summary>
        public string ToDbf(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return "'" + Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// One " and field oper ?" (or " and field between ? and ?") per drillsearch row whose field
        /// and value are set; the values are bound by the next query of this DataDML.
        /// </summary>
        public string MakeSearch(DataSet dsSearch)
        {
            if (dsSearch == null) return "";
            StringBuilder search = new StringBuilder();
            foreach (DataRow row in dsSearch.Tables["drillsearch"].Rows)
            {
                string field = Convert.ToString(row["drsfieldname"]);
                string valueFrom = Convert.ToString(row["drsvaluefrom"]);
                if (field == "" || valueFrom == "") continue;
                string oper = Convert.ToString(row["drsoperator"]);
                searchValues.Add(valueFrom);
                if (string.Equals(oper, "between", StringComparison.OrdinalIgnoreCase))
                {
                    searchValues.Add(Convert.ToString(row["drsvalueto"]));
                    search.Append(" and " + field + " between ? and ?");
                }
                else
                {
                    search.Append(" and " + field + " " + oper + " ?");
                }
            }
            return search.ToString();
        }

        private DbCommand CreateCommand(string sql, DbConnection conn, DbTransaction tran)
        {
            DbCommand command = conn.CreateCommand();
            command.CommandText = sql;
            command.Transaction = tran;
            foreach (object value in searchValues)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.Value = value;
                command.Parameters.Add(parameter);
            }
            searchValues.Clear();
            return command;
        }
    }
}
