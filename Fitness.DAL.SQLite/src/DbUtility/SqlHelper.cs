/*
 * Keeps one SQLite connection for the whole process, built lazily from the "Fitness" connection
 * string, and runs commands on whatever connection the caller passes. Every execute method goes
 * through CreateCommand, which opens the connection when needed and never closes it, so the
 * connection stays open across calls and any transaction begun on it remains in effect. Each
 * command is disposed after its call, but the connection is not.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;

namespace Fitness.DAL.SQLite.DbUtility
{
    /// <summary>
    /// SQLite 访问帮助类：全程序共用一个连接，连接串为配置文件中的 "Fitness"
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Guards only the lazy creation in Connection; commands run afterwards are not serialized
        /// by it.
        /// </summary>
        private static readonly object locker = new object();
        private static SQLiteConnection _connection;

        /// <summary>
        /// 共用的数据库连接
        /// </summary>
        public static SQLiteConnection Connection
        {
            get
            {
                lock (locker)
                {
                    // The first access creates the instance without opening it, and later accesses
                    // return that same object.
                    if (_connection == null)
                    {
                        // If the "Fitness" entry is absent, the indexer yields null and reading
                        // ConnectionString throws, so the configuration file must define it.
                        _connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["Fitness"].ConnectionString);
                    }
                    return _connection;
                }
            }
        }

        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(SQLiteConnection connection, string commandText, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand command = CreateCommand(connection, commandText, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行命令，返回第一行第一列的整数值；没有值时返回 0
        /// </summary>
        public static int ExecuteNonQueryValue(SQLiteConnection connection, string commandText, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand command = CreateCommand(connection, commandText, parameters))
            {
                object value = command.ExecuteScalar();
                // A missing row or SQL NULL becomes 0; otherwise the value is converted, e.g.
                // SQLite's long 5 becomes 5, and a value beyond int range makes Convert.ToInt32
                // throw an OverflowException.
                return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// 执行查询，返回结果表
        /// </summary>
        public static DataTable ExecuteDataTable(SQLiteConnection connection, string commandText, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand command = CreateCommand(connection, commandText, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            {
                DataTable table = new DataTable();
                // The connection is already open at this point, so Fill leaves it open instead of
                // closing it.
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 创建命令；连接未打开时打开，执行后保持打开（可能有未完成的事务）
        /// </summary>
        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string commandText, SQLiteParameter[] parameters)
        {
            // Opening happens on first use; after that the state stays Open because nothing here
            // closes it.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            SQLiteCommand command = new SQLiteCommand(commandText, connection);
            // A params call with no parameters arrives as an empty array; null arrives only when a
            // caller passes null explicitly.
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            return command;
        }
    }
}
