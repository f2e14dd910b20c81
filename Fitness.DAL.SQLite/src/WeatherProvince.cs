/*
 * Reads and writes rows of the WeatherProvince SQLite table, where a single ProvinceCode
 * identifies a row, for the IWeatherProvince interface. Every public method assembles SQL text,
 * executes it on the shared SqlHelper.Connection and reduces the outcome to a bool, one model or a
 * list. GetModel and the GetList overloads map rows through the private ConvertItem. Exceptions
 * never leave a method: they are written to Trace and replaced by false or null. The class has no
 * fields, so each call stands alone.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data.SQLite;

using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;
using Fitness.Model;

namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:WeatherProvince
    /// </summary>
    public class WeatherProvince : IWeatherProvince
    {
        

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(int ProvinceCode)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select count(1) from WeatherProvince");
                strSql.Append(" where ProvinceCode=@ProvinceCode ");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4)};
                parameters[0].Value = ProvinceCode;

                // The value that ExecuteNonQueryValue returns for the count is compared with zero,
                // so true means one or more rows carry this ProvinceCode.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, strSql.ToString(), parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.WeatherProvince model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                // SysID is not supplied, so the table decides its value for the inserted row.
                strSql.Append("insert into WeatherProvince(");
                strSql.Append("ProvinceCode,ProvinceName,PinyinCode)");
                strSql.Append(" values (");
                strSql.Append("@ProvinceCode,@ProvinceName,@PinyinCode)");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceName", DbType.String,50),
					new SQLiteParameter("@PinyinCode", DbType.String,25)};
                parameters[0].Value = model.ProvinceCode;
                parameters[1].Value = model.ProvinceName;
                parameters[2].Value = model.PinyinCode;

                // Returns true when a row was written; a failed insert, such as a rejected
                // duplicate, is logged and gives false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(Fitness.Model.WeatherProvince model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update WeatherProvince set ");
                // Only the province name and pinyin code are rewritten; ProvinceCode is used only
                // to find the row, so it cannot be changed here.
                strSql.Append("ProvinceName=@ProvinceName,PinyinCode=@PinyinCode");
                strSql.Append(" where ProvinceCode=@ProvinceCode ");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceName", DbType.String,50),
					new SQLiteParameter("@PinyinCode", DbType.String,25)};
                parameters[0].Value = model.ProvinceCode;
                parameters[1].Value = model.ProvinceName;
                parameters[2].Value = model.PinyinCode;

                // A code with no matching row and a failed statement both give false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ProvinceCode)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from WeatherProvince ");
                // Removes all rows with this ProvinceCode and returns true when any were deleted.
                strSql.Append(" where ProvinceCode=@ProvinceCode ");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4)};
                parameters[0].Value = ProvinceCode;

                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.WeatherProvince GetModel(int ProvinceCode)
        {
            
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select SysID,ProvinceCode,ProvinceName,PinyinCode from WeatherProvince ");
                // limit 1 returns at most one row even if the code is stored more than once; which
                // row is not ordered by this query.
                strSql.Append(" where ProvinceCode=@ProvinceCode limit 1");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4)};
                parameters[0].Value = ProvinceCode;

                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString(), parameters);
                // No rows gives null; a row that ConvertItem rejects also gives null, so the two
                // cases look the same to the caller.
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
                Trace.WriteLine(ex);
            }
            return null;
            
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.WeatherProvince> GetList()
        {
            // Passes an empty filter, which the overload treats as no filter.
            return GetList(string.Empty);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.WeatherProvince> GetList(string strWhere)
        {
            
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select SysID,ProvinceCode,ProvinceName,PinyinCode ");
                strSql.Append(" FROM WeatherProvince ");
                // The condition text goes in unchanged after "where" and must be valid SQL on this
                // table, such as "ProvinceCode>10". Blank or whitespace-only text means no filter.
                // A null argument fails at Trim and returns null through the catch.
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                // Sorting by PinyinCode is applied in every case, after any filter.
                strSql.Append(" ORDER BY PinyinCode");

                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // Null from the query is returned as null, while zero rows give an empty list.
                if (dt == null)
                {
                    return null;
                }

                List<Fitness.Model.WeatherProvince> lst = new List<Fitness.Model.WeatherProvince>();
                Fitness.Model.WeatherProvince model = null;
                foreach (DataRow dr in dt.Rows)
                {
                    model = ConvertItem(dr);
                    // A row whose conversion failed is dropped, so the list can be shorter than
                    // the table.
                    if (model != null)
                    {
                        lst.Add(model);
                    }
                }
                return lst;
                    
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// 转换数据
        /// </summary>
        private Fitness.Model.WeatherProvince ConvertItem(DataRow dr)
        {
            
            try
            {
                Fitness.Model.WeatherProvince model = new Fitness.Model.WeatherProvince();

                // DBNull becomes an empty string through ToString, so a null column leaves the
                // property at the new model's starting value; a cell holding 7 becomes "7" and
                // then 7.
                if (!string.IsNullOrEmpty(dr["SysID"].ToString()))
                {
                    model.SysID = int.Parse(dr["SysID"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["ProvinceCode"].ToString()))
                {
                    // Non-numeric or out-of-range text makes int.Parse throw, and the whole row is
                    // then returned as null.
                    model.ProvinceCode = int.Parse(dr["ProvinceCode"].ToString());
                }
                // A null name or pinyin column yields an empty string rather than null.
                model.ProvinceName = dr["ProvinceName"].ToString();
                model.PinyinCode = dr["PinyinCode"].ToString();
                return model;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

    }
}
