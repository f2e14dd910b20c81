/*
 * Reads and writes the SystemConfig key/value table through the shared SqlHelper.Connection,
 * addressing rows by keyname and mapping them to Fitness.Model.SystemConfig. Each method binds
 * parameters and runs one statement via SqlHelper. Except for GetRecordCount, every method logs
 * any exception with Trace and returns false or null. Rows read by GetModel and GetList pass
 * through ConvertItem, which copies id, keyname, value and enabled into a new entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Text;
using Fitness.DAL.SQLite.DbUtility;
using Fitness.IDAL;
using Fitness.Model;

namespace Fitness.DAL.SQLite
{
    //系统配置表DAL层的SQLite实现
    public class SystemConfig : ISystemConfig
    {
        #region SystemConfig BasicMethod

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(string keyname)
        {
            // A positive result from ExecuteNonQueryValue means the key exists. Errors also give
            // false, the same as a missing key.
            try
            {
                SQLiteParameter[] inputParam = {
				    new SQLiteParameter("@keyname",DbType.String)
				                               };
                inputParam[0].Value = keyname;
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [SystemConfig] WHERE keyname=@keyname", inputParam) > 0;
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
        public bool Add(Fitness.Model.SystemConfig entity)
        {
            try
            {
                // Only keyname, value and enabled are written; id is not supplied by this insert.
                SQLiteParameter[] inputParam = {
				    new SQLiteParameter("@keyname",DbType.String),
				    new SQLiteParameter("@value",DbType.String,255),
				    new SQLiteParameter("@enabled",DbType.Boolean,1)
				                               };
                inputParam[0].Value = entity.keyname;
                inputParam[1].Value = entity.value;
                inputParam[2].Value = entity.enabled;
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO [SystemConfig]([keyname],[value],[enabled]) VALUES (@keyname,@value,@enabled)", inputParam) > 0;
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
        public bool Update(Fitness.Model.SystemConfig entity)
        {
            try
            {
                SQLiteParameter[] inputParam = {
				    new SQLiteParameter("@keyname",DbType.String),
				    new SQLiteParameter("@value",DbType.String,255),
				    new SQLiteParameter("@enabled",DbType.Boolean,1)
				                               };
                inputParam[0].Value = entity.keyname;
                inputParam[1].Value = entity.value;
                inputParam[2].Value = entity.enabled;
                // keyname only selects the row, so Update cannot rename a key. A key with no
                // matching row affects zero rows and returns false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [SystemConfig] SET [value] = @value,[enabled] = @enabled WHERE [keyname] = @keyname", inputParam) > 0;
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

        public bool Delete(string keyname)
        {
            try
            {
                SQLiteParameter[] inputParam = {
				    new SQLiteParameter("@keyname",DbType.String) };
                inputParam[0].Value = keyname;
                // Removing a key that is not present affects no rows and returns false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM [SystemConfig] WHERE keyname=@keyname", inputParam) > 0;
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
        public Fitness.Model.SystemConfig GetModel(string keyname)
        {
            try
            {
                SQLiteParameter[] inputParam = {
				    new SQLiteParameter("@keyname",DbType.String) };
                inputParam[0].Value = keyname;
                // No LIMIT is used, but only the first returned row is converted. A null table
                // throws on Rows and is caught, giving null.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT id,keyname,value,enabled FROM [SystemConfig] WHERE keyname=@keyname", inputParam);
                if (dt.Rows.Count > 0)
                {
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
        public List<Fitness.Model.SystemConfig> GetList()
        {
            // Passing an empty filter makes the overload below omit the WHERE clause.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.SystemConfig> GetList(string strWhere)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select id,keyname,value,enabled ");
                strSql.Append(" FROM SystemConfig ");
                // strWhere is inserted verbatim. For example, "enabled = 1" gives "select
                // id,keyname,value,enabled  FROM SystemConfig  where enabled = 1". No ORDER BY is
                // added, so row order is whatever SQLite returns.
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(" where " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                if (dt == null)
                {
                    return null;
                }
                List<Fitness.Model.SystemConfig> list = new List<Fitness.Model.SystemConfig>();
                foreach (DataRow dr in dt.Rows)
                {
                    Fitness.Model.SystemConfig item = ConvertItem(dr);
                    // Rows that fail conversion are dropped instead of failing the whole list.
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

        /// <summary>
        /// 获得数据的条数，即SystemConfig表的条数
        /// </summary>
        public int GetRecordCount()
        {
            // There is no try/catch here, so a database error or a null table propagates to the
            // caller instead of returning 0.
            object count = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from SystemConfig").Rows[0][0];
            // A null or DBNull scalar maps to 0. Otherwise Convert.ToInt32 narrows the count, e.g.
            // a long 5 becomes 5.
            return count != null && count != DBNull.Value ? Convert.ToInt32(count) : 0;
        }

        #endregion  BasicMethod

        #region 转化实体
        /// <summary>
        /// DataRow转化为实体对象
        /// </summary>
        private Fitness.Model.SystemConfig ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.SystemConfig item = new Fitness.Model.SystemConfig();
                // Empty text, which DBNull produces via ToString, leaves id and enabled at their
                // defaults (0 and false).
                if (!string.IsNullOrEmpty(dr["id"].ToString()))
                {
                    item.id = int.Parse(dr["id"].ToString());
                }
                item.keyname = dr["keyname"].ToString();
                item.value = dr["value"].ToString();
                if (!string.IsNullOrEmpty(dr["enabled"].ToString()))
                {
                    // bool.Parse accepts only "True" or "False" in any case, with surrounding
                    // spaces allowed. Other text such as "1" throws, the catch returns null, and
                    // GetList then drops that row.
                    item.enabled = bool.Parse(dr["enabled"].ToString());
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
