/*
 * Reads and writes rows of the WeatherCity SQLite table, where a row is found by the pair of
 * CityCode and ProvinceCode, for the IWeatherCity interface. Each public method builds its SQL
 * text, runs it on the shared SqlHelper.Connection and turns the outcome into a bool, a model or a
 * list. GetModel and both GetList overloads map each returned row through the private ConvertItem.
 * No method lets an exception escape: each writes it to Trace and returns false or null, so a
 * database error looks to the caller like a missing row or an unchanged table. The class keeps no
 * state of its own.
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
    /// 数据访问类:WeatherCity
    /// </summary>
    public class WeatherCity : IWeatherCity
    {

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(int CityCode, int ProvinceCode)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select count(1) from WeatherCity");
                strSql.Append(" where CityCode=@CityCode and ProvinceCode=@ProvinceCode ");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@CityCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4)};
                parameters[0].Value = CityCode;
                parameters[1].Value = ProvinceCode;

                // The count query's result, as returned by ExecuteNonQueryValue, is compared with
                // zero, so one matching row or several duplicates of the pair both give true.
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
        public bool Add(Fitness.Model.WeatherCity model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                // SysID is not in the column list, so its value on the new row is left to the
                // table.
                strSql.Append("insert into WeatherCity(");
                strSql.Append("CityCode,ProvinceCode,CityName,PinyinCode)");
                strSql.Append(" values (");
                strSql.Append("@CityCode,@ProvinceCode,@CityName,@PinyinCode)");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@CityCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4),
					new SQLiteParameter("@CityName", DbType.String,50),
					new SQLiteParameter("@PinyinCode", DbType.String,25)};
                parameters[0].Value = model.CityCode;
                parameters[1].Value = model.ProvinceCode;
                parameters[2].Value = model.CityName;
                parameters[3].Value = model.PinyinCode;

                // True when at least one row was inserted; a constraint violation or any other
                // error is caught below and yields false.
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
		public bool Update(Fitness.Model.WeatherCity model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update WeatherCity set ");
                // Only the name and pinyin columns change; CityCode and ProvinceCode only select
                // the row, so a city's codes cannot be changed through this method.
                strSql.Append("CityName=@CityName,PinyinCode=@PinyinCode");
                strSql.Append(" where CityCode=@CityCode and ProvinceCode=@ProvinceCode ");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@CityCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4),
					new SQLiteParameter("@CityName", DbType.String,50),
					new SQLiteParameter("@PinyinCode", DbType.String,25)};
                parameters[0].Value = model.CityCode;
                parameters[1].Value = model.ProvinceCode;
                parameters[2].Value = model.CityName;
                parameters[3].Value = model.PinyinCode;

                // False both when no row has the given code pair and when the statement fails.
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
        public bool Delete(int CityCode, int ProvinceCode)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from WeatherCity ");
                // Every row with this code pair is removed, and the method returns true if there
                // was at least one.
                strSql.Append(" where CityCode=@CityCode and ProvinceCode=@ProvinceCode ");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@CityCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4)};
                parameters[0].Value = CityCode;
                parameters[1].Value = ProvinceCode;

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
        public Fitness.Model.WeatherCity GetModel(int CityCode, int ProvinceCode)
        {

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select SysID,CityCode,ProvinceCode,CityName,PinyinCode from WeatherCity ");
                // limit 1 keeps a single row if the pair is duplicated; with no ORDER BY, this
                // query does not fix which row that is.
                strSql.Append(" where CityCode=@CityCode and ProvinceCode=@ProvinceCode limit 1");
                SQLiteParameter[] parameters ={
					new SQLiteParameter("@CityCode", DbType.Int32,4),
					new SQLiteParameter("@ProvinceCode", DbType.Int32,4)};
                parameters[0].Value = CityCode;
                parameters[1].Value = ProvinceCode;

                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString(), parameters);
                // An empty table means no match and gives null; if ConvertItem cannot parse the
                // row, the result is null as well.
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
        public List<Fitness.Model.WeatherCity> GetList()
        {
            // Passes an empty filter, which the overload treats as no where clause, so every row
            // comes back.
            return GetList(string.Empty);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.WeatherCity> GetList(string strWhere)
        {

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select SysID,CityCode,ProvinceCode,CityName,PinyinCode ");
                strSql.Append(" FROM WeatherCity ");
                // strWhere is appended verbatim after "where", so it must be a complete SQL
                // condition on this table's columns, such as "ProvinceCode=10". Empty or
                // all-whitespace text selects every row. A null strWhere throws on Trim and ends
                // in the catch, returning null.
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                // The ORDER BY is appended after the optional filter, so results are sorted by
                // PinyinCode whether or not a condition was given.
                strSql.Append(" ORDER BY PinyinCode");

                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // A null table is returned as null, while a table with no rows yields an empty
                // list, so callers can tell the two apart.
                if (dt == null)
                {
                    return null;
                }

                List<Fitness.Model.WeatherCity> lst = new List<Fitness.Model.WeatherCity>();
                Fitness.Model.WeatherCity model = null;
                foreach (DataRow dr in dt.Rows)
                {
                    model = ConvertItem(dr);
                    // Rows that ConvertItem cannot parse are skipped, so the list can hold fewer
                    // items than the query returned.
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
        private Fitness.Model.WeatherCity ConvertItem(DataRow dr)
        {

            try
            {
                Fitness.Model.WeatherCity model = new Fitness.Model.WeatherCity();

                // A DBNull cell turns into an empty string through ToString, so a null column is
                // skipped and the property keeps the value the new model started with. For
                // example, SysID 42 becomes "42" and is parsed back to 42.
                if (!string.IsNullOrEmpty(dr["SysID"].ToString()))
                {
                    // int.Parse throws on text that is not an integer or lies outside the Int32
                    // range; the catch then returns null for the whole row.
                    model.SysID = int.Parse(dr["SysID"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["CityCode"].ToString()))
                {
                    model.CityCode = int.Parse(dr["CityCode"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["ProvinceCode"].ToString()))
                {
                    model.ProvinceCode = int.Parse(dr["ProvinceCode"].ToString());
                }
                // A DBNull name or pinyin code becomes an empty string here, not null.
                model.CityName = dr["CityName"].ToString();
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
