/*
 * Maps rows of the SQLite HealthData table to and from Fitness.Model.HealthData objects behind the
 * Fitness.IDAL.IHealthData interface. Every query runs on the shared SqlHelper.Connection with
 * values bound through SQLiteParameter arrays. The read paths turn each DataTable row into a model
 * through ConvertItem, either directly or through GetListBySql. Most data methods catch
 * exceptions, write them with Trace.WriteLine and return false or null instead of throwing.
 * BeginTransaction, Commit and Rollback share the _transaction field, so Commit or Rollback does
 * something only after a successful BeginTransaction on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;
using Fitness.Model;
using Fitness.DAL.SQLite.DbUtility;
using System.Diagnostics;

namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// One instance keeps its own transaction state in _transaction, while the connection it works
    /// on comes from SqlHelper and is shared with any other code that uses SqlHelper.Connection.
    /// </summary>
    public class HealthData : Fitness.IDAL.IHealthData
    {
        #region 事务实现
        /// <summary>
        /// Holds the transaction from the most recent BeginTransaction; Commit and Rollback test it
        /// for null but do not reset it, and a new BeginTransaction replaces it.
        /// </summary>
        SQLiteTransaction _transaction;

        /// <summary>
        /// 开始事务
        /// </summary>
        public bool BeginTransaction()
        {
            // Any exception from opening the connection or starting the transaction becomes a
            // false return, and unlike the data methods nothing is traced here.
            try
            {
                // The connection is opened only when it is not already open, because calling Open
                // on an open ADO.NET connection throws.
                if (SqlHelper.Connection.State != ConnectionState.Open)
                {
                    SqlHelper.Connection.Open();
                }

                _transaction = SqlHelper.Connection.BeginTransaction();
                return _transaction != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false and leaves the connection alone when no transaction was started; otherwise
        /// it commits and then closes the shared connection.
        /// </summary>
        public bool Commit()
        {
            if (_transaction != null)
            {
                _transaction.Commit();
                // Closing only when not already closed keeps Commit from touching a connection
                // that another caller has already shut.
                if (SqlHelper.Connection.State != ConnectionState.Closed)
                {
                    SqlHelper.Connection.Close();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors Commit: false when no transaction exists, otherwise it undoes the transaction's
        /// work and closes the shared connection.
        /// </summary>
        public bool Rollback()
        {
            if (_transaction != null)
            {
                _transaction.Rollback();
                if (SqlHelper.Connection.State != ConnectionState.Closed)
                {
                    SqlHelper.Connection.Close();
                }
                return true;
            }
            return false;
        }
        #endregion

        #region IHealthData 成员

        /// <summary>
        /// Counts rows with the given guid without filtering on isdelete, so a soft-deleted row
        /// still counts as existing; any failure is traced and reported as false, the same as not
        /// found.
        /// </summary>
        public bool Exists(Guid guid)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@guid",DbType.Guid)
                    };
                parms[0].Value = guid;
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM [HealthData] WHERE guid=@guid", parms) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Inserts one row with all sixteen columns and returns true when at least one row is
        /// affected; any error is traced and gives false.
        /// </summary>
        public bool Add(Fitness.Model.HealthData entity)
        {
            try
            {
                // The index assignments below depend on this exact order, so a new column must be
                // added here and in the indexed assignments in step; the SQL matches parameters by
                // name, not position.
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@guid",DbType.Guid,16),
	                 new SQLiteParameter("@userguid",DbType.Guid,16),
	                 new SQLiteParameter("@age",DbType.Int32,4),
	                 new SQLiteParameter("@weight",DbType.Decimal,8),
	                 new SQLiteParameter("@height",DbType.Decimal,8),
	                 new SQLiteParameter("@waist",DbType.Decimal,8),
	                 new SQLiteParameter("@hip",DbType.Decimal,8),
	                 new SQLiteParameter("@bmi",DbType.Decimal,8),
	                 new SQLiteParameter("@whr",DbType.Decimal,8),
	                 new SQLiteParameter("@fp",DbType.Decimal,8),
	                 new SQLiteParameter("@createdate",DbType.DateTime),
                    new SQLiteParameter("@isdelete",DbType.Boolean,1),
                    new SQLiteParameter("@Build",DbType.Int32,4),
                     new SQLiteParameter("@area",DbType.Decimal,8),
	                 new SQLiteParameter("@bmr",DbType.Decimal,8),
                      new SQLiteParameter("@water",DbType.Decimal,8)
                    };
                // The key comes from entity.guid; nothing in this method generates one, so the
                // caller has to set it before calling Add.
                parms[0].Value = entity.guid;
                parms[1].Value = entity.userguid;
                parms[2].Value = entity.age;
                parms[3].Value = entity.weight;
                parms[4].Value = entity.height;
                parms[5].Value = entity.waist;
                parms[6].Value = entity.hip;
                parms[7].Value = entity.bmi;
                parms[8].Value = entity.whr;
                parms[9].Value = entity.fp;
                parms[10].Value = entity.createdate;
                parms[11].Value = entity.isdelete;
                parms[12].Value = entity.Build;
                parms[13].Value = entity.area;
                parms[14].Value = entity.bmr;
                parms[15].Value = entity.water;
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO [HealthData]([guid],[userguid],[age],[weight],[height],[waist],[hip],[bmi],[whr],[fp],[createdate],[isdelete],[Build],[area],[bmr],[water]) VALUES (@guid,@userguid,@age,@weight,@height,@waist,@hip,@bmi,@whr,@fp,@createdate,@isdelete,@Build,@area,@bmr,@water)", parms) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Overwrites every column except guid on the row whose guid matches entity.guid; when no
        /// row matches, zero rows are affected and the result is false.
        /// </summary>
        public bool Update(Fitness.Model.HealthData entity)
        {
            try
            {
                // Same parameter layout as Add; the SET clause lists columns in a different order,
                // which is harmless because binding is by name.
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@guid",DbType.Guid,16),
	                 new SQLiteParameter("@userguid",DbType.Guid,16),
	                 new SQLiteParameter("@age",DbType.Int32,4),
	                 new SQLiteParameter("@weight",DbType.Decimal,8),
	                 new SQLiteParameter("@height",DbType.Decimal,8),
	                 new SQLiteParameter("@waist",DbType.Decimal,8),
	                 new SQLiteParameter("@hip",DbType.Decimal,8),
	                 new SQLiteParameter("@bmi",DbType.Decimal,8),
	                 new SQLiteParameter("@whr",DbType.Decimal,8),
	                 new SQLiteParameter("@fp",DbType.Decimal,8),
	                 new SQLiteParameter("@createdate",DbType.DateTime),
                    new SQLiteParameter("@isdelete",DbType.Boolean,1),
                    new SQLiteParameter("@Build",DbType.Int32,4),
                     new SQLiteParameter("@area",DbType.Decimal,8),
	                 new SQLiteParameter("@bmr",DbType.Decimal,8),
                      new SQLiteParameter("@water",DbType.Decimal,8)
                    };
                parms[0].Value = entity.guid;
                parms[1].Value = entity.userguid;
                parms[2].Value = entity.age;
                parms[3].Value = entity.weight;
                parms[4].Value = entity.height;
                parms[5].Value = entity.waist;
                parms[6].Value = entity.hip;
                parms[7].Value = entity.bmi;
                parms[8].Value = entity.whr;
                parms[9].Value = entity.fp;
                parms[10].Value = entity.createdate;
                parms[11].Value = entity.isdelete;
                parms[12].Value = entity.Build;
                parms[13].Value = entity.area;
                parms[14].Value = entity.bmr;
                parms[15].Value = entity.water;
                // isdelete is written as well, so an update that sets it to true hides the row
                // from every query here that filters on isdelete=0.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE [HealthData] SET [userguid] = @userguid,[age] = @age,[weight] = @weight,[height] = @height,[waist] = @waist,[hip] = @hip,[bmi] = @bmi,[whr] = @whr,[fp] = @fp,[area]=@area,[bmr]=@bmr,[water]=@water,[createdate] = @createdate,[isdelete] = @isdelete,[Build]=@Build WHERE guid=@guid", parms) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Removes the row itself rather than setting isdelete, and returns true only when a row
        /// was actually deleted.
        /// </summary>
        public bool Delete(Guid guid)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@guid",DbType.Guid)
                    };
                parms[0].Value = guid;
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM [HealthData] WHERE guid=@guid", parms) > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Looks the row up by guid with no isdelete filter, so soft-deleted rows are returned too;
        /// the result is null when there is no row, when ConvertItem fails or on any error.
        /// </summary>
        public Fitness.Model.HealthData GetModel(Guid guid)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@guid",DbType.Guid)
                    };
                parms[0].Value = guid;
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthData] WHERE guid=@guid", parms);
                if (dt.Rows.Count > 0)
                    return ConvertItem(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Passing an empty string makes the IsNullOrEmpty test skip the extra clause, so this
        /// returns every row whose isdelete is 0.
        /// </summary>
        public List<Fitness.Model.HealthData> GetList()
        {
            return GetList("");
        }

        /// <summary>
        /// strWhere is raw SQL text joined after the fixed filter, for example "age&gt;30" gives
        /// "select * FROM HealthData where isdelete=0  and age&gt;30"; it cannot take parameters.
        /// </summary>
        public List<Fitness.Model.HealthData> GetList(string strWhere)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * FROM HealthData where isdelete=0 ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(" and " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // A null table is passed on as null, while an empty table gives an empty list.
                if (dt == null)
                    return null;
                List<Fitness.Model.HealthData> list = new List<Fitness.Model.HealthData>();
                foreach (DataRow row in dt.Rows)
                {
                    Fitness.Model.HealthData model = ConvertItem(row);
                    // Rows that ConvertItem cannot parse are left out, so one bad row shortens the
                    // list instead of failing the whole call.
                    if (model != null)
                        list.Add(model);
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
        /// Unlike the other readers this method has no try/catch, so a query error reaches the
        /// caller as an exception.
        /// </summary>
        public int GetRecordCount()
        {
            // The count query has no isdelete filter, so soft-deleted rows are counted too. The
            // cell is converted with Convert.ToInt32, since SQLite returns the count as a 64-bit
            // integer.
            return Convert.ToInt32(SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from HealthData").Rows[0][0]);
        }

        /// <summary>
        /// Each column is read through ToString and parsed; a DBNull cell becomes an empty string
        /// and leaves the model's default value, and any parse failure traces and returns null for
        /// the whole row.
        /// </summary>
        private Fitness.Model.HealthData ConvertItem(DataRow dr)
        {
            try
            {
                Fitness.Model.HealthData item = new Fitness.Model.HealthData();
                // Going through the string form lets this work whether the provider hands back a
                // Guid or text for the column.
                if (!string.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    item.guid = new Guid(dr["guid"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["userguid"].ToString()))
                {
                    item.userguid = new Guid(dr["userguid"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["age"].ToString()))
                {
                    item.age = int.Parse(dr["age"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["weight"].ToString()))
                {
                    item.weight = double.Parse(dr["weight"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["height"].ToString()))
                {
                    // height is parsed as a double and then cast, which truncates toward zero: a
                    // stored 175.9 becomes 175.
                    item.height = (int)double.Parse(dr["height"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["waist"].ToString()))
                {
                    item.waist = double.Parse(dr["waist"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["hip"].ToString()))
                {
                    item.hip = double.Parse(dr["hip"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["bmi"].ToString()))
                {
                    item.bmi = double.Parse(dr["bmi"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["whr"].ToString()))
                {
                    item.whr = double.Parse(dr["whr"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["fp"].ToString()))
                {
                    item.fp = double.Parse(dr["fp"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["area"].ToString()))
                {
                    item.area = double.Parse(dr["area"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["bmr"].ToString()))
                {
                    item.bmr = double.Parse(dr["bmr"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["water"].ToString()))
                {
                    item.water = double.Parse(dr["water"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["createdate"].ToString()))
                {
                    // DateTime.Parse reads the text with the current culture, so createdate must
                    // come back in a form that parse accepts.
                    item.createdate = DateTime.Parse(dr["createdate"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["isdelete"].ToString()))
                {
                    // bool.Parse accepts only the words true or false in any case, so the cell
                    // must come back as a Boolean or such text; any other text sends the whole row
                    // to the catch.
                    item.isdelete = bool.Parse(dr["isdelete"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["Build"].ToString()))
                {
                    item.Build = int.Parse(dr["Build"].ToString());
                }
                return item;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;

        }

        /// <summary>
        /// The argument is matched against userguid, not guid, and the query returns that user's
        /// newest non-deleted row by createdate, or null when the user has none.
        /// </summary>
        public Fitness.Model.HealthData GetLastModel(Guid guid)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@userguid",DbType.Guid)
                    };
                parms[0].Value = guid;
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT * FROM [HealthData] WHERE isdelete=0 and userguid=@userguid Order by createdate desc limit 1", parms);
                if (dt.Rows.Count > 0)
                    return ConvertItem(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the user's non-deleted rows with createdate at or after the given moment, with
        /// no upper bound; the parameters take their types from the values passed in.
        /// </summary>
        public List<Fitness.Model.HealthData> GetList(Guid userGuid, DateTime createdate)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@userguid",userGuid),
                    new SQLiteParameter("@createdate",createdate)
                    };
                return GetListBySql("select *  FROM HealthData where isdelete=0 and userguid=@userguid and createdate>=@createdate", parms);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        public List<Fitness.Model.HealthData> GetList(Guid userGuid)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@userguid",userGuid)
                    };
                return GetListBySql("select *  FROM HealthData where isdelete=0 and userguid=@userguid", parms);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Runs the given query with its parameters and converts every row; a query with no rows
        /// gives an empty list, but an error discards any rows already converted and returns null.
        /// </summary>
        private List<Fitness.Model.HealthData> GetListBySql(string sql, params SQLiteParameter[] values)
        {
            List<Fitness.Model.HealthData> list = new List<Fitness.Model.HealthData>();
            try
            {
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    Fitness.Model.HealthData data = ConvertItem(row);
                    list.Add(data);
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
        /// Groups the user's non-deleted rows by calendar day, date(createdate), and averages each
        /// measure as sum divided by count: two rows on one day with weights 70.0 and 72.0 give one
        /// row with weight 71.0. guid, age, createdate, isdelete and Build are bare columns, so
        /// SQLite takes them from one row of each day's group.
        /// </summary>
        public List<Fitness.Model.HealthData> GetList(Guid userGuid, AvgType type)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@userguid",userGuid)
                    };
                return GetListBySql("select guid,userguid,age,(sum(weight)/count(*)) as weight,(sum(height)/count(*)) as height,(sum(waist)/count(*)) as waist,(sum(hip)/count(*)) as hip,(sum(bmi)/count(*)) as bmi,(sum(whr)/count(*)) as whr,(sum(fp)/count(*)) as fp,(sum(bmr)/count(*)) as bmr,(sum(water)/count(*)) as water,(sum(area)/count(*)) as area,createdate,isdelete,Build FROM HealthData where isdelete=0 and  userguid=@userguid group by date(createdate)", parms);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Same per-day averaging as the overload above, limited to rows from createDate up to the
        /// current time; for example, a createDate seven days back gives at most one averaged row
        /// for each day with data in that span.
        /// </summary>
        public List<Fitness.Model.HealthData> GetList(Guid userGuid, DateTime createDate, AvgType type)
        {
            try
            {
                SQLiteParameter[] parms = new SQLiteParameter[]{
                     new SQLiteParameter("@userguid",userGuid),
                     new SQLiteParameter("@createdate",createDate),
                     new SQLiteParameter("@currentDate",DateTime.Now)
                    };
                return GetListBySql("select guid,userguid,age,(sum(weight)/count(*)) as weight,(sum(height)/count(*)) as height,(sum(waist)/count(*)) as waist,(sum(hip)/count(*)) as hip,(sum(bmi)/count(*)) as bmi,(sum(whr)/count(*)) as whr,(sum(fp)/count(*)) as fp,(sum(bmr)/count(*)) as bmr,(sum(water)/count(*)) as water,(sum(area)/count(*)) as area,createdate,isdelete,Build FROM HealthData where isdelete=0 and  userguid=@userguid and createdate>=@createdate and  createdate<=@currentDate group by date(createdate)", parms);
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
