/*
 * Maps HealthKnowledge rows in the SQLite database to Fitness.Model.HealthKnowledge objects and
 * back, implementing IHealthKnowledge. Each method builds its own parameters and runs one
 * statement on SqlHelper.Connection, and reads turn DataRows into model objects through
 * ConvertItem. Exists, GetModel, GetList and GetRecordCount all ignore rows whose isdelete is set,
 * while Delete removes the row outright. Errors are traced and turned into false or null, except
 * in GetRecordCount.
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
    /// Keeps no fields; each call uses only its arguments and the shared SqlHelper.Connection.
    /// </summary>
    public class HealthKnowledge : IHealthKnowledge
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
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid)					};
                paras[0].Value = guid;
                #endregion
                // Because of isdelete=0, a record that exists but is flagged reports false here.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [HealthKnowledge] WHERE isdelete=0 and guid=@guid", paras) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        ///增加一条数据
        /// </summary>
        /// <returns>true成功，false失败</returns>
        public bool Add(Fitness.Model.HealthKnowledge entity)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                // Indexes 0 to 6 are filled by position below; @detail is declared without a size,
                // unlike the other string parameters.
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid,16), 
					new SQLiteParameter("@categoryid",DbType.Guid,16), 
					new SQLiteParameter("@title",DbType.String,100), 
					new SQLiteParameter("@Keyword",DbType.String,100), 
					new SQLiteParameter("@detail",DbType.String), 
					new SQLiteParameter("@createdate",DbType.DateTime),
					new SQLiteParameter("@isdelete",DbType.Boolean,1)				};
                paras[0].Value = entity.guid;
                paras[1].Value = entity.categoryid;
                paras[2].Value = entity.title;
                paras[3].Value = entity.Keyword;
                paras[4].Value = entity.detail;
                paras[5].Value = entity.createdate;
                paras[6].Value = entity.isdelete;
                #endregion
                // The caller supplies guid and categoryid; nothing here generates or checks them.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"INSERT INTO [HealthKnowledge](
           [guid]
           ,[categoryid]
           ,[title]
           ,[Keyword]
           ,[detail]
           ,[createdate]
           ,[isdelete])
     VALUES
           (@guid
           ,@categoryid
           ,@title
           ,@Keyword
           ,@detail
           ,@createdate
           ,@isdelete)", paras) > 0;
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
        public bool Update(Fitness.Model.HealthKnowledge entity)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                SQLiteParameter[] paras = {
					new SQLiteParameter("@guid",DbType.Guid,16), 
					new SQLiteParameter("@categoryid",DbType.Guid,16), 
					new SQLiteParameter("@title",DbType.String,100), 
					new SQLiteParameter("@Keyword",DbType.String,100), 
					new SQLiteParameter("@detail",DbType.String), 
					new SQLiteParameter("@createdate",DbType.DateTime),
					new SQLiteParameter("@isdelete",DbType.Boolean,1)				};
                paras[0].Value = entity.guid;
                paras[1].Value = entity.categoryid;
                paras[2].Value = entity.title;
                paras[3].Value = entity.Keyword;
                paras[4].Value = entity.detail;
                paras[5].Value = entity.createdate;
                paras[6].Value = entity.isdelete;
                #endregion
                // guid is used only to find the row, so the key is never changed, while isdelete
                // can be set or cleared through this update.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"UPDATE [HealthKnowledge]
   SET [categoryid] = @categoryid
      ,[title] = @title
      ,[Keyword] = @Keyword
      ,[detail] = @detail
      ,[createdate] = @createdate
      ,[isdelete] = @isdelete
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
                // Removes the row itself rather than setting isdelete.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM [HealthKnowledge] WHERE guid=@guid", paras) > 0;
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
        public Fitness.Model.HealthKnowledge GetModel(Guid guid)
        {
            try
            {
                #region SQLite(严选参数与自增类型)
                SQLiteParameter[] paras =
							{
								new SQLiteParameter("@guid",DbType.Guid)							};
                paras[0].Value = guid;
                #endregion
                // The column list must contain every column that ConvertItem reads, or the DataRow
                // indexer throws, which gives null.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT guid,categoryid,title,Keyword,detail,createdate,isdelete FROM [HealthKnowledge] WHERE isdelete=0 and  guid=@guid", paras);
                if (dt.Rows.Count > 0)
                {
                    // A row whose columns cannot be parsed also gives null, the same as a missing
                    // or flagged record.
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
        public List<Fitness.Model.HealthKnowledge> GetList()
        {
            // An empty string means no extra condition beyond isdelete=0.
            return GetList("");
        }
        public List<Fitness.Model.HealthKnowledge> GetList(string strWhere)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select guid,categoryid,title,Keyword,detail,createdate,isdelete ");
                strSql.Append(" FROM HealthKnowledge  where isdelete=0  ");
                if (!String.IsNullOrEmpty(strWhere))
                {
                    // strWhere is added as raw SQL after "and"; for example "title='x'" gives
                    // "where isdelete=0 and title='x'".
                    strSql.Append(" and " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // A null table gives null, which is not the same as the empty list returned when
                // there are no rows.
                if (dt == null) return null;
                List<Fitness.Model.HealthKnowledge> list = new List<Fitness.Model.HealthKnowledge>();
                foreach (DataRow dr in dt.Rows)
                {
                    var item = ConvertItem(dr);
                    // Rows that fail conversion are dropped from the result.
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
            // Not wrapped in try/catch, so database errors reach the caller.
            object value = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from HealthKnowledge where isdelete=0 ").Rows[0][0];
            // A null or DBNull count becomes 0; any other value goes through Convert.ToInt32.
            int? num = (value == null || value == DBNull.Value) ? (int?)null : Convert.ToInt32(value);
            if (num.HasValue)
                return num.Value;
            return 0;
        }
        #endregion

        /// <summary>
        /// Returns a new model object for one row, or null if any column fails to parse.
        /// </summary>
        private Fitness.Model.HealthKnowledge ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.HealthKnowledge item = new Fitness.Model.HealthKnowledge();
                // An empty text, which is what DBNull gives, leaves the Guid at its default value
                // instead of calling new Guid.
                if (!String.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    item.guid = new Guid(dr["guid"].ToString());
                }
                if (!String.IsNullOrEmpty(dr["categoryid"].ToString()))
                {
                    // new Guid throws on text that is not in a Guid format, which makes the whole
                    // row null.
                    item.categoryid = new Guid(dr["categoryid"].ToString());
                }
                item.title = dr["title"].ToString();
                item.Keyword = dr["Keyword"].ToString();
                item.detail = dr["detail"].ToString();
                if (!String.IsNullOrEmpty(dr["createdate"].ToString()))
                {
                    // Parsed with the current culture from the column's text form.
                    item.createdate = DateTime.Parse(dr["createdate"].ToString());
                }
                if (!String.IsNullOrEmpty(dr["isdelete"].ToString()))
                {
                    // bool.Parse accepts only "True" or "False" text; anything else throws.
                    item.isdelete = bool.Parse(dr["isdelete"].ToString());
                }
                return item;
            }
            catch (Exception ex)
            {
                // The exception is traced and the row is turned into null for the caller to skip
                // or pass on.
                Trace.WriteLine(ex);
            }
            return null;
        }
        #endregion
    }
}
