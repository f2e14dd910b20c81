/*
 * Reads and writes rows of the CalorieConsumption table in SQLite and maps each row to a
 * Fitness.Model.CalorieConsumption through ConvertItem. Every query runs on the shared
 * SqlHelper.Connection with named SQLiteParameter values, except the optional filter text of
 * GetList, which is appended to the SELECT as SQL text. Add, Update, Delete, GetModel and GetList
 * catch exceptions, write them to Trace and report failure as false or null, so callers must check
 * the result. Exists lets errors propagate. UpdatePinYin chains GetList and Update to rebuild the
 * pinyin code of every row from its caption.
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
    /// 数据访问类:老版的食物热能消耗
    /// 运动项目,不要删除该表
    /// </summary>
    public class CalorieConsumption : Fitness.IDAL.ICalorieConsumption
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CategoryID)
        {
            // Exists is keyed by CategoryID, unlike the other methods, which use id; the size 4
            // matches a 32-bit integer.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
            parameters[0].Value = CategoryID;

            // There is no try/catch here, so a database error reaches the caller instead of
            // becoming false; any count above zero, duplicates included, yields true.
            return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM CalorieConsumption WHERE CategoryID=@CategoryID", parameters) > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.CalorieConsumption model)
        {

            try
            {
                // Parameters are bound by name, so the array order need not match the column order
                // in the INSERT below.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid),
					new SQLiteParameter("@caption", DbType.String),
                    new SQLiteParameter("@PinyinCode", DbType.String),
					new SQLiteParameter("@standard", DbType.Decimal)};
                parameters[0].Value = model.id;
                parameters[1].Value = model.caption;
                parameters[2].Value = model.PinyinCode;
                parameters[3].Value = model.standard;

                // Returns true only when at least one row was inserted; any exception raised by
                // the insert ends in the catch and yields false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO CalorieConsumption(id,caption,standard,PinyinCode) VALUES (@id,@caption,@standard,@PinyinCode)", parameters) > 0;
            }
            catch (System.Exception ex)
            {
                // The exception is logged to Trace and swallowed, so the caller sees only false.
                Trace.WriteLine(ex);
            }
            return false;

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Fitness.Model.CalorieConsumption model)
        {
            try
            {


                // These are the same four parameters as in Add: @id selects the row and the other
                // three overwrite its columns.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid),
					new SQLiteParameter("@caption", DbType.String),
                    new SQLiteParameter("@PinyinCode", DbType.String),
					new SQLiteParameter("@standard", DbType.Decimal)};
                parameters[0].Value = model.id;
                parameters[1].Value = model.caption;
                parameters[2].Value = model.PinyinCode;
                parameters[3].Value = model.standard;

                // Returns false both when no row has this id and on error, so the result alone
                // cannot tell the two apart.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE CalorieConsumption SET caption=@caption,standard=@standard,PinyinCode=@PinyinCode WHERE id=@id", parameters) > 0;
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
        public bool Delete(Guid id)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid)			};
                parameters[0].Value = id;

                // Returns false if no row matched the id.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM CalorieConsumption WHERE id=@id", parameters) > 0;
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
        public Fitness.Model.CalorieConsumption GetModel(Guid id)
        {
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid)			};
                parameters[0].Value = id;


                // LIMIT 1 keeps at most one row even if ids repeat.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM CalorieConsumption WHERE id=@id LIMIT 1", parameters);
                // A null table would throw here and be caught, giving null just like the no-row
                // case.
                if (dt.Rows.Count > 0)
                {
                    // ConvertItem may itself return null if the row cannot be converted.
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
        public List<Fitness.Model.CalorieConsumption> GetList()
        {
            // An empty filter makes GetList add no WHERE clause, so all rows are returned.
            return GetList("");
        }

        /// <summary>
        /// Rewrites PinyinCode for every row from its caption. Each row is saved by a separate
        /// Update call, so a failure partway leaves the earlier rows changed, and a false result
        /// from Update is ignored.
        /// </summary>
        private void UpdatePinYin()
        {
            var list = GetList("");
            foreach (var model in list)
            {
                model.PinyinCode = Framework.Utility.Bopomofo.GetAllFirstPinyin(model.caption);
                Update(model);
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.CalorieConsumption> GetList(string strWhere)
        {

            try
            {

                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * FROM CalorieConsumption ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // strWhere is inserted as SQL text, not as a parameter; the caller passes only
                    // the condition, such as "caption like '%a%'", without the WHERE keyword.
                    strSql.Append(" where " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                if (dt == null)
                {
                    // A null result signals a failed query, which differs from the empty list
                    // returned when no rows match.
                    return null;
                }
                List<Fitness.Model.CalorieConsumption> list = new List<Fitness.Model.CalorieConsumption>();
                foreach (DataRow dr in dt.Rows)
                {
                    Fitness.Model.CalorieConsumption model = ConvertItem(dr);
                    // Rows that ConvertItem cannot convert are skipped instead of failing the
                    // whole list.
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
        #endregion  BasicMethod
        #region  ExtensionMethod

        private Fitness.Model.CalorieConsumption ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.CalorieConsumption model = new Fitness.Model.CalorieConsumption();
                // DBNull turns into an empty string through ToString, so a null id leaves the
                // model's default id.
                if (!string.IsNullOrEmpty(dr["id"].ToString()))
                {
                    model.id = new Guid(dr["id"].ToString());
                }
                model.caption = dr["caption"].ToString();
                model.PinyinCode = dr["PinyinCode"].ToString();
                if (!string.IsNullOrEmpty(dr["standard"].ToString()))
                {
                    // For example, a stored 12.5 becomes 12.5f, and an empty string from a null
                    // column leaves the default. Text that is not a number throws, so the whole
                    // row becomes null.
                    model.standard = float.Parse(dr["standard"].ToString());
                }
                return model;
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
