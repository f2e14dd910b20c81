/*
 * Reads and writes rows of the Description table in SQLite, each keyed by guid and carrying
 * fpGuid, bmiGuid, shape, type, title and detail. Queries run on SqlHelper.Connection with named
 * parameters, except the filter text of GetList(string) and the fixed count query. Results pass
 * through ConvertItem, which turns a DataRow into a Fitness.Model.Description. Besides lookup by
 * guid, two GetModel overloads find a description by type and shape, or by type with an
 * fpGuid/bmiGuid pair, and return the first match. Most methods log exceptions to Trace and return
 * false or null; GetRecordCount lets them propagate.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using Fitness.DAL.SQLite.DbUtility;
using System.Diagnostics;

namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:描述
    /// </summary>
    public class Description : Fitness.IDAL.IDescription
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(Guid guid)
        {
            try
            {
                // Only the guid parameter decides the match.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)		};
                parameters[0].Value = guid;

                // Any count above zero gives true. Errors are caught below and also yield false,
                // so false does not prove the record is absent.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [Description] WHERE guid=@guid", parameters) > 0;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.Description entity)
        {
            try
            {
                // There are seven named parameters, one per column of the INSERT, and they are
                // bound by name.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid,16),
					new SQLiteParameter("@fpGuid", DbType.Guid,16),
					new SQLiteParameter("@bmiGuid", DbType.Guid,16),
					new SQLiteParameter("@shape", DbType.Int32,4),
					new SQLiteParameter("@type", DbType.Int32,4),
					new SQLiteParameter("@title", DbType.String,100),
					new SQLiteParameter("@detail", DbType.String)};
                parameters[0].Value = entity.guid;
                parameters[1].Value = entity.fpGuid;
                parameters[2].Value = entity.bmiGuid;
                parameters[3].Value = entity.shape;
                parameters[4].Value = entity.type;
                parameters[5].Value = entity.title;
                parameters[6].Value = entity.detail;

                // Returns true only if a row was inserted; any exception ends in the catch and
                // returns false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO [Description]([guid],[fpGuid],[bmiGuid],[shape],[type],[title],[detail]) VALUES (@guid,@fpGuid,@bmiGuid,@shape,@type,@title,@detail)", parameters) > 0;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Fitness.Model.Description entity)
        {
            try
            {
                // These are the same parameters as in Add; @guid is used only in the WHERE clause,
                // so Update never changes a row's guid.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid,16),
					new SQLiteParameter("@fpGuid", DbType.Guid,16),
					new SQLiteParameter("@bmiGuid", DbType.Guid,16),
					new SQLiteParameter("@shape", DbType.Int32,4),
					new SQLiteParameter("@type", DbType.Int32,4),
					new SQLiteParameter("@title", DbType.String,100),
					new SQLiteParameter("@detail", DbType.String)};
                parameters[0].Value = entity.guid;
                parameters[1].Value = entity.fpGuid;
                parameters[2].Value = entity.bmiGuid;
                parameters[3].Value = entity.shape;
                parameters[4].Value = entity.type;
                parameters[5].Value = entity.title;
                parameters[6].Value = entity.detail;

                // Every other column is overwritten with the entity's values. Returns false when
                // no row has this guid or when the update threw.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [Description] SET [fpGuid] = @fpGuid,[bmiGuid] = @bmiGuid,[shape] = @shape,[type] = @type,[title] = @title,[detail] = @detail WHERE guid=@guid", parameters) > 0;

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid guid)
        {
            try
            {

                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)			};
                parameters[0].Value = guid;

                // Returns false when no row matched or when the delete threw.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM [Description] WHERE guid=@guid", parameters) > 0;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.Description GetModel(Guid guid)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)			};
                parameters[0].Value = guid;

                // The query has no LIMIT, but only the first row is converted below.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [Description] WHERE guid=@guid", parameters);
                // A null table would make this property access throw; the exception is caught and
                // the method returns null.
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.Description> GetList()
        {
            // An empty filter returns every row.
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.Description> GetList(string strWhere)
        {
            try
            {


                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * FROM Description ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // strWhere is appended verbatim after WHERE, so callers supply only the
                    // condition, for example "type=1 and shape=2".
                    strSql.Append(" where " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                if (dt == null)
                {
                    // A null result means the query produced no table, while an empty list means
                    // no rows matched.
                    return null;
                }
                List<Fitness.Model.Description> list = new List<Fitness.Model.Description>();
                foreach (DataRow dr in dt.Rows)
                {
                    Fitness.Model.Description model = ConvertItem(dr);
                    // Rows that ConvertItem fails on are dropped, so the list can be shorter than
                    // the table.
                    if (model != null)
                    {
                        list.Add(model);
                    }
                }
                return list;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;

        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount()
        {
            // This runs outside any try/catch, so a failed query or an empty result table throws
            // to the caller.
            const string strSql = "select count(*) as count from Description";
            var count = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql).Rows[0][0];
            // A null or DBNull count maps to 0; otherwise Convert.ToInt32 turns the SQLite
            // integer, for example 42L, into 42.
            return count == null || count == DBNull.Value ? 0 : Convert.ToInt32(count);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        private Fitness.Model.Description ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.Description model = new Fitness.Model.Description();
                // DBNull.Value.ToString() is empty, so a null column is skipped and the field
                // keeps its default.
                if (!string.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    model.guid = new Guid(dr["guid"].ToString());
                }
                // fpGuid and bmiGuid follow the same rule. A non-empty string that is not a valid
                // Guid makes the constructor throw, and the whole row becomes null.
                if (!string.IsNullOrEmpty(dr["fpGuid"].ToString()))
                {
                    model.fpGuid = new Guid(dr["fpGuid"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["bmiGuid"].ToString()))
                {
                    model.bmiGuid = new Guid(dr["bmiGuid"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["shape"].ToString()))
                {
                    // int.Parse works on the text form, so "3" gives 3; a null column leaves the
                    // default.
                    model.shape = int.Parse(dr["shape"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["type"].ToString()))
                {
                    model.type = int.Parse(dr["type"].ToString());
                }
                // A null title or detail becomes an empty string, not null.
                model.title = dr["title"].ToString();
                model.detail = dr["detail"].ToString();
                return model;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // This is reached only after an exception, so callers see null for any row that fails
            // to convert.
            return null;

        }




        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.Description GetModel(int type, int shape)
        {
            try
            {
                // Shape is declared before type, the opposite of the argument order, but binding
                // is by name, so the order does not matter.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@shape", DbType.Int32),
                    new SQLiteParameter("@type", DbType.Int32)};
                parameters[0].Value = shape;
                parameters[1].Value = type;

                // If several rows share the same type and shape, the query has no ORDER BY, so
                // this statement does not fix which one comes first.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [Description] WHERE type=@type and shape=@shape", parameters);
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is returned.
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.Description GetModel(int type, Guid fpGuid, Guid bmiGuid)
        {
            try
            {
                // All three values must match. A row whose fpGuid or bmiGuid is null is never
                // found, because comparing NULL with = is not true in SQL.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@fpGuid", DbType.Guid),
                    new SQLiteParameter("@bmiGuid", DbType.Guid),
                    new SQLiteParameter("@type", DbType.Int32)};
                parameters[0].Value = fpGuid;
                parameters[1].Value = bmiGuid;
                parameters[2].Value = type;

                // As in the type/shape overload, only the first row is used, and exceptions give
                // null.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [Description] WHERE type=@type and fpGuid=@fpGuid and bmiGuid=@bmiGuid", parameters);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }



        #endregion  ExtensionMethod
    }
}
