/*
 * Reads and writes rows of the PluginsConfig table through the shared SqlHelper.Connection and
 * maps each row to a Fitness.Model.PluginsConfig. Every CRUD method binds its values as SQLite
 * parameters and runs one statement through SqlHelper. Any exception becomes a Trace message plus
 * a false or null result. Reads pass each DataRow through ConvertItem. BeginTransaction, Commit
 * and Rollback keep one transaction in a field on that same shared connection, and Commit and
 * Rollback close the connection afterwards, so a caller begins, does its work, then ends with
 * Commit or Rollback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using Fitness.DAL.SQLite.DbUtility;
using Fitness.IDAL;
using Fitness.Model;
namespace Fitness.DAL.SQLite
{
    //插件配置表DAL层的SQLite实现
    public class PluginsConfig : IPluginsConfig
    {

        #region 扩展方法

        /// <summary>
        /// Holds the transaction started by the latest BeginTransaction on this instance. Commit
        /// and Rollback never clear it, so a second Commit or Rollback on the same instance still
        /// finds it non-null.
        /// </summary>
        private SQLiteTransaction _transaction;
        /// <summary>
        /// 开启一个事务
        /// </summary>
        public bool BeginTransaction()
        {
            // The shared connection is opened only when it is not already open, because ADO.NET
            // transactions must start on an open connection. Any failure while opening or
            // beginning is swallowed and reported as false.
            try
            {
                if (SqlHelper.Connection.State != ConnectionState.Open)
                {
                    SqlHelper.Connection.Open();
                }

                this._transaction = SqlHelper.Connection.BeginTransaction();
                return this._transaction != null;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 提交当前事务
        /// </summary>
        public bool Commit()
        {
            // Without a prior successful BeginTransaction there is nothing to commit, so false is
            // returned and the connection is left untouched.
            if (this._transaction != null)
            {
                this._transaction.Commit();
                // After committing, the shared connection is closed, so the next BeginTransaction
                // reopens it. Any other code using SqlHelper.Connection will then find it closed.
                if (SqlHelper.Connection.State != ConnectionState.Closed)
                {
                    SqlHelper.Connection.Close();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 回滚当前事务
        /// </summary>
        public bool Rollback()
        {
            // Mirrors Commit: it rolls back and then closes the shared connection. Exceptions from
            // Rollback are not caught here and reach the caller.
            if (this._transaction != null)
            {
                this._transaction.Rollback();
                if (SqlHelper.Connection.State != ConnectionState.Closed)
                {
                    SqlHelper.Connection.Close();
                }
                return true;
            }
            return false;
        }
        #endregion

        #region IPluginsConfig 成员
        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(Guid PluginsID)
        {
            // Counts rows with the given id through SqlHelper.ExecuteNonQueryValue, and any
            // positive value means the row exists. An exception also yields false, so a failed
            // query looks the same as a missing row.
            try
            {
                SQLiteParameter[] inputParam ={
				    new SQLiteParameter("@PluginsID",DbType.Guid)
				                             };
                inputParam[0].Value = PluginsID;
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM PluginsConfig WHERE PluginsID=@PluginsID", inputParam) > 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.PluginsConfig model)
        {
            try
            {
                // The four parameters match the four INSERT columns in order; 16, 100, 100 and 4
                // are the declared sizes for the Guid, the two strings and the Int32.
                SQLiteParameter[] inputParam ={
				    new SQLiteParameter("@PluginsID",DbType.Guid,16),
				    new SQLiteParameter("@AssemblyName",DbType.String,100),
				    new SQLiteParameter("@PluginsName",DbType.String,100),
				    new SQLiteParameter("@SequenceID",DbType.Int32,4)
				                             };
                inputParam[0].Value = model.PluginsID;
                inputParam[1].Value = model.AssemblyName;
                inputParam[2].Value = model.PluginsName;
                inputParam[3].Value = model.SequenceID;
                // Returns true only when SqlHelper reports at least one affected row. A constraint
                // violation or other database error lands in the catch and yields false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO PluginsConfig (PluginsID,AssemblyName,PluginsName,SequenceID) VALUES (@PluginsID,@AssemblyName,@PluginsName,@SequenceID)", inputParam) > 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Fitness.Model.PluginsConfig model)
        {
            try
            {
                SQLiteParameter[] inputParam = {
				    new SQLiteParameter("@PluginsID",DbType.Guid,16),
				    new SQLiteParameter("@AssemblyName",DbType.String,100),
				    new SQLiteParameter("@PluginsName",DbType.String,100),
				    new SQLiteParameter("@SequenceID",DbType.Int32,4)
				                               };
                inputParam[0].Value = model.PluginsID;
                inputParam[1].Value = model.AssemblyName;
                inputParam[2].Value = model.PluginsName;
                inputParam[3].Value = model.SequenceID;
                // PluginsID appears only in the WHERE clause, so Update never changes the id
                // itself. An id with no matching row affects zero rows and returns false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE PluginsConfig SET AssemblyName=@AssemblyName,PluginsName=@PluginsName,SequenceID=@SequenceID WHERE PluginsID=@PluginsID", inputParam) > 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid PluginsID)
        {
            try
            {
                SQLiteParameter[] inputParam ={
				    new SQLiteParameter("@PluginsID",DbType.Guid)
				                             };
                inputParam[0].Value = PluginsID;
                // Deleting an id that is not present affects no rows, so false covers both "not
                // found" and a failed statement.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM PluginsConfig WHERE PluginsID=@PluginsID", inputParam) > 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.PluginsConfig GetModel(Guid PluginsID)
        {
            try
            {
                SQLiteParameter[] inputParam ={
				    new SQLiteParameter("@PluginsID",DbType.Guid)
				                             };
                inputParam[0].Value = PluginsID;
                // LIMIT 1 keeps at most one row. The table is read without a null check, so a null
                // result throws on Rows and is caught, returning null as for a missing id.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT PluginsID,AssemblyName,PluginsName,SequenceID FROM PluginsConfig WHERE PluginsID=@PluginsID LIMIT 1", inputParam);
                if (dt.Rows.Count > 0)
                {
                    // ConvertItem may itself return null when a column value cannot be parsed.
                    return ConvertItem(dt.Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.PluginsConfig> GetList()
        {
            // An empty filter makes the other overload skip the WHERE clause and return every row.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.PluginsConfig> GetList(string strWhere)
        {
            try
            {
                string strSql = "SELECT PluginsID,AssemblyName,PluginsName,SequenceID FROM PluginsConfig";
                // strWhere is appended as SQL text after " where ", so it must be a complete
                // condition. For example, "SequenceID > 2" gives "SELECT ... FROM PluginsConfig
                // where SequenceID > 2 ORDER BY AssemblyName, SequenceID, PluginsName".
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql += " where " + strWhere;
                }
                // Groups plugins by assembly, then orders them by SequenceID within each assembly,
                // with PluginsName breaking ties.
                strSql += " ORDER BY AssemblyName, SequenceID, PluginsName";
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql);
                // A null table or an exception yields null, while a query with no rows yields an
                // empty list, so callers can tell failure from emptiness.
                if (dt == null)
                {
                    return null;
                }
                List<Fitness.Model.PluginsConfig> list = new List<Fitness.Model.PluginsConfig>();
                foreach (DataRow dr in dt.Rows)
                {
                    Fitness.Model.PluginsConfig item = ConvertItem(dr);
                    // Rows that ConvertItem could not parse are skipped, so the list can be
                    // shorter than the table.
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
        #endregion

        #region 数据对象转换
        private Fitness.Model.PluginsConfig ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.PluginsConfig item = new Fitness.Model.PluginsConfig();
                // A DBNull column turns into an empty string via ToString, so the property keeps
                // its default (Guid.Empty for the id, 0 for SequenceID) instead of throwing.
                if (!string.IsNullOrEmpty(dr["PluginsID"].ToString()))
                {
                    // new Guid parses the column's text form. Text that is not a valid Guid
                    // throws, and the catch turns the whole row into null.
                    item.PluginsID = new Guid(dr["PluginsID"].ToString());
                }
                item.AssemblyName = dr["AssemblyName"].ToString();
                item.PluginsName = dr["PluginsName"].ToString();
                if (!string.IsNullOrEmpty(dr["SequenceID"].ToString()))
                {
                    item.SequenceID = int.Parse(dr["SequenceID"].ToString());
                }
                return item;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
        #endregion
    }
}
