/*
 * Maps HealthDiary rows in the SQLite database to Fitness.Model.HealthDiary objects and back,
 * implementing IHealthDiary. Every method builds its own SQLiteParameter array and passes
 * SqlHelper.Connection to a SqlHelper call, so the class keeps no state between calls. Reads go
 * through ConvertItem, which turns one DataRow into a model object, and most list reads add the
 * condition isdelete=0. Exceptions are written to Trace and become false or null, so callers
 * cannot tell a failure apart from a missing record.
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
    /// <summary>
    /// Has no fields; any number of instances can be used at once because each call depends only on
    /// its arguments and the shared SqlHelper.Connection.
    /// </summary>
    public class HealthDiary : IHealthDiary
    {
        #region 公共方法
        /// <summary>
        ///指定标识编号的记录是否存在
        /// </summary>
        /// <param name="guid">标识编号</param>
        /// <returns>true存在，false不存在</returns>		
        public bool Exists(Guid guid)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                // A single @guid parameter; its value is set on the next line rather than in the
                // constructor.
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid)					};
                paras[0].Value = guid;
                #endregion
                // The count query's result from SqlHelper.ExecuteNonQueryValue is compared to
                // zero, so one or more matching rows give true.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [HealthDiary] WHERE guid=@guid", paras) > 0;
            }
            catch (Exception ex)
            {
                // A failure is traced and then falls through to the same false that an absent
                // record returns.
                Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        ///增加一条数据
        /// </summary>
        /// <returns>true成功，false失败</returns>
        public bool Add(Fitness.Model.HealthDiary entity)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                // The array index of each parameter matters: indexes 0 to 8 are filled below by
                // position, so adding a column means changing this array, the assignments and the
                // SQL together.
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid,16), 
					new SQLiteParameter("@weather",DbType.String,20), 
					new SQLiteParameter("@mood",DbType.String,20), 
					new SQLiteParameter("@moodId",DbType.Int32,4), 
					new SQLiteParameter("@detail",DbType.String,4000), 
					new SQLiteParameter("@createdate",DbType.DateTime),
					new SQLiteParameter("@isdelete",DbType.Boolean,1),
					new SQLiteParameter("@userguid",DbType.Guid,16),
                    new SQLiteParameter("@fistline",DbType.String,50)				};
                paras[0].Value = entity.guid;
                paras[1].Value = entity.weather;
                paras[2].Value = entity.mood;
                paras[3].Value = entity.moodId;
                paras[4].Value = entity.detail;
                paras[5].Value = entity.createdate;
                paras[6].Value = entity.isdelete;
                paras[7].Value = entity.userguid;
                paras[8].Value = entity.fistline;
                #endregion
                // The guid comes from the entity and is not generated here, so the caller must set
                // a unique value before calling Add.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"INSERT INTO [HealthDiary]
           ([guid]
           ,[weather]
           ,[mood]
           ,[moodId]
           ,[detail]
           ,[createdate]
           ,[isdelete]
           ,[userguid]
           ,[fistline])
     VALUES
           (@guid
           ,@weather
           ,@mood
           ,@moodId
           ,@detail
           ,@createdate
           ,@isdelete
           ,@userguid
           ,@fistline)", paras) > 0;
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
        public bool Update(Fitness.Model.HealthDiary entity)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                // Uses the same nine parameters in the same order as Add, so the two methods must
                // be changed together.
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid,16), 
					new SQLiteParameter("@weather",DbType.String,20), 
					new SQLiteParameter("@mood",DbType.String,20), 
					new SQLiteParameter("@moodId",DbType.Int32,4), 
					new SQLiteParameter("@detail",DbType.String,4000), 
					new SQLiteParameter("@createdate",DbType.DateTime),
					new SQLiteParameter("@isdelete",DbType.Boolean,1),
					new SQLiteParameter("@userguid",DbType.Guid,16),
                    new SQLiteParameter("@fistline",DbType.String,50)				};
                paras[0].Value = entity.guid;
                paras[1].Value = entity.weather;
                paras[2].Value = entity.mood;
                paras[3].Value = entity.moodId;
                paras[4].Value = entity.detail;
                paras[5].Value = entity.createdate;
                paras[6].Value = entity.isdelete;
                paras[7].Value = entity.userguid;
                paras[8].Value = entity.fistline;
                #endregion
                // guid appears only in the WHERE clause, so Update cannot change a record's key;
                // isdelete is in the SET list, so the flag is written through this method as well.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"UPDATE [HealthDiary]
   SET [weather] = @weather
      ,[mood] = @mood
      ,[moodId] = @moodId
      ,[detail] = @detail
      ,[createdate] = @createdate
      ,[isdelete] = @isdelete
      ,[userguid] = @userguid
      ,[fistline]=@fistline
 WHERE guid=@guid", paras) > 0;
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
        public bool Delete(Guid guid)
        {
            try
            {

                #region SQLite(严选参数与自增类型)
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid),					};

                paras[0].Value = guid;
                #endregion
                // Removes the row itself, unlike the isdelete flag that the read queries filter
                // on.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM [HealthDiary] WHERE guid=@guid", paras) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        ///得到一个对象实体
        /// </summary>
        /// <param name="guid">标识编号</param>
        /// <returns>对象实体</returns>
        public Fitness.Model.HealthDiary GetModel(Guid guid)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                SQLiteParameter[] paras =
							{
								new SQLiteParameter("@guid",DbType.Guid)							};
                paras[0].Value = guid;
                #endregion
                // The isdelete=0 condition makes a flagged record return null, just like a guid
                // that does not exist.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthDiary] WHERE guid=@guid and isdelete=0", paras);
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is converted; ConvertItem may itself return null if a
                    // column cannot be parsed.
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
        public Fitness.Model.HealthDiary GetModel(Guid userguid,DateTime createdate)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                SQLiteParameter[] paras =
							{
								new SQLiteParameter("@userguid",DbType.Guid),
                                new SQLiteParameter("@createdate",DbType.DateTime)						};
                paras[0].Value = userguid;
                paras[1].Value = createdate;
                #endregion
                // Only the date part of createdate is put into the SQL text, so any time on that
                // day matches: a createdate of day D at 15:30 yields the range 'D 00:00:00' to 'D
                // 23:59:59'.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, String.Format("SELECT * FROM [HealthDiary] WHERE userguid=@userguid and createdate between '{0} 00:00:00' and '{0} 23:59:59'",createdate.ToString("yyyy-MM-dd")), paras);
                if (dt.Rows.Count > 0)
                {
                    // The query has no ORDER BY, so when a user has several entries on the same
                    // day, the one returned depends on the order SQLite delivers them.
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

        #region  GetList
        /// <summary>
        /// 显示数据列表
        /// </summary>
        public List<Fitness.Model.HealthDiary> GetList()
        {
            // An empty condition makes GetList(string) skip its extra clause and return every row
            // whose isdelete is 0.
            return GetList("");
        }
        public List<Fitness.Model.HealthDiary> GetList(string strWhere)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * FROM HealthDiary  where isdelete=0");
                if (!String.IsNullOrEmpty(strWhere))
                {
                    // strWhere is appended as raw SQL after "and", so it must be a complete
                    // condition; for example "moodId=3" gives "where isdelete=0 and moodId=3".
                    strSql.Append(" and " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // A null table from SqlHelper gives null rather than an empty list.
                if (dt == null) return null;
                List<Fitness.Model.HealthDiary> list = new List<Fitness.Model.HealthDiary>();
                foreach (DataRow dr in dt.Rows)
                {
                    var item = ConvertItem(dr);
                    // Rows that ConvertItem cannot parse are left out, so the list can be shorter
                    // than the table.
                    if (item != null) list.Add(item);
                }
                return list;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// 显示数据个数
        /// </summary>
        public int GetRecordCount()
        {
            // Has no try/catch, so an error from SqlHelper or an empty Rows collection reaches the
            // caller instead of becoming 0.
            object value = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from HealthDiary where isdelete=0").Rows[0][0];
            // A null or DBNull count is treated as 0; otherwise the value is converted with
            // Convert.ToInt32.
            int? num = (value == null || value == DBNull.Value) ? (int?)null : Convert.ToInt32(value);
            if (num.HasValue)
                return num.Value;
            return 0;
        }
        #endregion

        /// <summary>
        /// Copies each column into a new model object; string columns always get the text from
        /// ToString, while typed columns are parsed only when their text is not empty.
        /// </summary>
        private Fitness.Model.HealthDiary ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.HealthDiary item = new Fitness.Model.HealthDiary();
                // DBNull.ToString() returns an empty string, so a NULL guid leaves item.guid at
                // its default value instead of throwing.
                if (!String.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    item.guid = new Guid(dr["guid"].ToString());
                }
                item.weather = dr["weather"].ToString();
                item.mood = dr["mood"].ToString();
                if (!String.IsNullOrEmpty(dr["moodId"].ToString()))
                {
                    item.moodId = int.Parse(dr["moodId"].ToString());
                }
                item.detail = dr["detail"].ToString();
                if (!String.IsNullOrEmpty(dr["createdate"].ToString()))
                {
                    // DateTime.Parse reads the column's text with the current culture, so the
                    // stored form must be one that this culture can parse.
                    item.createdate = DateTime.Parse(dr["createdate"].ToString());
                }
                if (!String.IsNullOrEmpty(dr["isdelete"].ToString()))
                {
                    // bool.Parse accepts only "True" or "False" (ignoring case and surrounding
                    // spaces); any other text throws and is caught below.
                    item.isdelete = bool.Parse(dr["isdelete"].ToString());
                }
                if (!String.IsNullOrEmpty(dr["userguid"].ToString()))
                {
                    item.userguid = new Guid(dr["userguid"].ToString());
                }
                item.fistline = dr["fistline"].ToString();
                return item;
            }
            catch (Exception ex)
            {
                // A failure in any single column discards the whole row: the error is traced and
                // null is returned.
                Trace.WriteLine(ex);
            }
            return null;
        }

        public List<Fitness.Model.HealthDiary> GetList(Guid userGuid)
        {
            try
            {
                // This constructor takes the value directly, so the parameter's DbType is inferred
                // from the Guid.
                SQLiteParameter[] paras =  {  new SQLiteParameter("@userguid" , userGuid)   };
                // Returns the user's entries that are not flagged, newest createdate first.
                return GetListBySql("select *  FROM HealthDiary where isdelete=0 and userguid=@userguid  Order by createdate desc", paras);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }


        /// <summary>
        /// Returns an empty list when the query matches no rows and null when the query or the loop
        /// throws.
        /// </summary>
        List<Fitness.Model.HealthDiary> GetListBySql(string sql, params SQLiteParameter[] values)
        { 
            var list = new List<Fitness.Model.HealthDiary>();
            try
            {
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql,values);
                foreach (DataRow dr in dt.Rows)
                {
                    var item = ConvertItem(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }
        #endregion
    }
}
