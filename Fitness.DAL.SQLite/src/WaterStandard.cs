/*
 * Maps the WaterStandard table to Fitness.Model.WaterStandard objects and back through SqlHelper,
 * implementing IWaterStandard. Each row is keyed by a Guid id and holds a gender, an inclusive
 * integer range from minValue to maxValue, and two single-precision values, Standard and BValue.
 * Write methods bind each field as a named parameter and report success as a row count above zero.
 * Read methods fetch a DataTable and turn each row into a model through ConvertItem. Each data
 * method catches any exception, writes it to Trace and returns false or null, so to the caller a
 * failure looks the same as a missing row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;
using Fitness.Model;
using System.Data.SQLite;

namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:WaterStandard
    /// </summary>
    public class WaterStandard : IWaterStandard
    {
        /// <summary>
        /// Holds no state; each call builds its own parameters and SQL against
        /// SqlHelper.Connection.
        /// </summary>
        public WaterStandard()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(Guid guid)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.Guid)			};
            parameters[0].Value = guid;

            try
            {
                // Counts the rows whose id equals the given Guid. Any count above zero means
                // present, so duplicate ids still yield true.
                string sql = "SELECT count(*) FROM [WaterStandard] WHERE id=@guid";
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, sql, parameters) > 0;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.WaterStandard entity)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid, 16),
					new SQLiteParameter("@gender", DbType.Int32,4),
					new SQLiteParameter("@maxValue", DbType.Int32,4),
					new SQLiteParameter("@minValue", DbType.Int32,4),
					new SQLiteParameter("@Standard", DbType.Single),
					new SQLiteParameter("@BValue", DbType.Single)};
            // Each index must match the parameter declared at the same position in the array
            // above, for example index 2 is @maxValue.
            parameters[0].Value = entity.id;
            parameters[1].Value = entity.gender;
            parameters[2].Value = entity.maxValue;
            parameters[3].Value = entity.minValue;
            parameters[4].Value = entity.Standard;
            parameters[5].Value = entity.BValue;

            try
            {
                string sql = "INSERT INTO [WaterStandard]([id],[gender],[maxValue],[minValue],[Standard],[BValue]) " +
                                                 "VALUES (@id,@gender,@maxValue,@minValue,@Standard,@BValue)";
                // True when the insert added a row; if the command throws, the error is traced and
                // false comes back instead of propagating.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, sql, parameters) > 0;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Fitness.Model.WaterStandard entity)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid, 16),
					new SQLiteParameter("@gender", DbType.Int32, 4),
					new SQLiteParameter("@maxValue", DbType.Int32, 4),
					new SQLiteParameter("@minValue", DbType.Int32, 4),
					new SQLiteParameter("@Standard", DbType.Single),
					new SQLiteParameter("@BValue", DbType.Single)};
            parameters[0].Value = entity.id;
            parameters[1].Value = entity.gender;
            parameters[2].Value = entity.maxValue;
            parameters[3].Value = entity.minValue;
            parameters[4].Value = entity.Standard;
            parameters[5].Value = entity.BValue;
            try
            {
                // Every column except id is overwritten from the entity, so a field left at its
                // default on the model replaces the stored value too.
                string sql = "UPDATE [WaterStandard] SET [gender] = @gender,[maxValue] = @maxValue,[minValue] = @minValue,[Standard] = @Standard,[BValue]=@BValue" +
                                                " WHERE id=@id";
                // False when no row has this id, because zero rows are affected.
                bool rowsAffected = SqlHelper.ExecuteNonQuery(SqlHelper.Connection, sql, parameters) > 0;
                return rowsAffected;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid)			};
            parameters[0].Value = id;
            try
            {
                // Deleting an id that does not exist affects zero rows and returns false, the same
                // result as a failed command.
                string sql = "Delete From [WaterStandard] " + " WHERE id=@id";
                bool rowsAffected = SqlHelper.ExecuteNonQuery(SqlHelper.Connection, sql, parameters) > 0;
                return rowsAffected;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.WaterStandard GetModel(Guid id)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.Guid)			};
            parameters[0].Value = id;
            try
            {
                string sql = "SELECT * FROM [WaterStandard] WHERE id=@id";
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql, parameters);
                // Only the first row is used; if several rows shared an id, the rest are ignored.
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.WaterStandard> GetList()
        {
            // An empty filter makes the other overload skip the where clause and return every row.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.WaterStandard> GetList(string strWhere)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * ");
                strSql.Append("from WaterStandard  ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // strWhere is appended verbatim after "where", so it must be a complete SQL
                    // condition over the table's columns, for example gender=1.
                    strSql.Append("where " + strWhere);
                }
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // A null table yields null, while a table with no rows yields an empty list.
                if (dt == null)
                {
                    return null;
                }
                List<Fitness.Model.WaterStandard> list = new List<Fitness.Model.WaterStandard>();
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    var model = ConvertItem(dr);
                    // Rows that ConvertItem cannot parse come back null and are left out, so the
                    // list may hold fewer items than the table had rows.
                    if (model != null)
                    {
                        list.Add(model);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;

        }
        /// <summary>
        /// 转换项目
        /// </summary>
        private Fitness.Model.WaterStandard ConvertItem(System.Data.DataRow dr)
        {
            try
            {

                Fitness.Model.WaterStandard model = new Fitness.Model.WaterStandard();
                // A DBNull column converts to an empty string, so null columns are skipped and the
                // model keeps its default value for that field.
                if (!string.IsNullOrEmpty(dr["id"].ToString()))
                {
                    // The Guid is rebuilt from the column's text form; text that is not a valid
                    // Guid throws and makes the whole row null.
                    model.id = new Guid(dr["id"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["gender"].ToString()))
                {
                    // int.Parse accepts only an integer string; any other text throws, lands in
                    // the catch below, and the whole row becomes null rather than partly filled.
                    model.gender = int.Parse(dr["gender"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["maxValue"].ToString()))
                {
                    model.maxValue = int.Parse(dr["maxValue"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["minValue"].ToString()))
                {
                    model.minValue = int.Parse(dr["minValue"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["Standard"].ToString()))
                {
                    // Standard and BValue are parsed as float, matching the single-precision
                    // parameters used when writing them.
                    model.Standard = float.Parse(dr["Standard"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["BValue"].ToString()))
                {
                    model.BValue = float.Parse(dr["BValue"].ToString());
                }
                return model;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }
        /// <summary>
        /// Looks up the standard whose age range for the given gender contains the age, using the
        /// same row conversion as the Guid lookup.
        /// </summary>
        public Fitness.Model.WaterStandard GetModel(int age, int gender)
        {
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@age", DbType.Int32),
					new SQLiteParameter("@gender", DbType.Int32)			};
            parameters[0].Value = age;
            parameters[1].Value = gender;
            try
            {
                // Both bounds are inclusive: a row with minValue 18 and maxValue 30 matches ages
                // 18 through 30, while age 31 does not match it.
                string sql = "SELECT * FROM [WaterStandard] WHERE gender=@gender and maxValue>= @age and @age >= minValue";
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql, parameters);
                if (dt.Rows.Count > 0)
                {
                    // If ranges for one gender overlap, whichever matching row comes first in the
                    // result is returned, since the query sets no order.
                    return ConvertItem(dt.Rows[0]);
                }
                else
                {
                    // No range for this gender covers the age, so there is no standard to return.
                    return null;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }
        #endregion  BasicMethod
    }
}
