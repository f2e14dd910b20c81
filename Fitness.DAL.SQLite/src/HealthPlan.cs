/*
 * Stores and reads health plan records in the SQLite HealthPlan table through SqlHelper on its
 * shared connection, turning each result row into a Model.HealthPlan with ConvertItem. Writes and
 * most lookups bind values as named SQLiteParameters, while the string-filtered GetList appends
 * caller text as raw SQL. Most methods catch every exception, write it to Trace and return a
 * fallback (false, null, or true for the Exists overloads) instead of throwing; GetRecordCount has
 * no try block and lets errors propagate. UpdatePlanState moves one user's state-1 plans to state
 * 2 or 3 by comparing weights and dates, and GetActivationPlan and PlanIsComplete read that same
 * state column.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;
using Fitness.Model;
using System.Collections.Generic;

namespace Fitness.DAL.SQLite
{
	 	//HealthPlan
		public class HealthPlan:IHealthPlan
	{
   		     
      	/// <summary>
		/// 是否存在目标计划
        /// </summary>
		public bool Exists(Guid guid)
		{
            try
            {
			    SQLiteParameter[] parameters =
					{
						new SQLiteParameter("@guid", DbType.Guid)			};
						parameters[0].Value = guid;

                // The count is compared with zero, so one or more matching rows give true.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @"SELECT count(*) FROM [HealthPlan] WHERE guid=@guid", parameters) > 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            // Reached only after a logged exception, so a failed lookup reports that the plan
            // exists rather than that it is absent.
            return true;
		}


        /// <summary>
        /// 是否存在目标计划
        /// </summary>
        public bool Exists(Guid currentUser, string name)
        {
            try
            {
                SQLiteParameter[] parameters =
				{
					new SQLiteParameter("@userguid", DbType.Guid),
                    new SQLiteParameter("@name",DbType.String)};
                parameters[0].Value = currentUser;
                parameters[1].Value = name;

                // Owner and exact name must both match, so the same name under another user does
                // not count.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @"SELECT count(*) FROM [HealthPlan] WHERE userguid=@userguid and name=@name", parameters) > 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            // As in the guid overload, an exception leads to true.
            return true;
        }


      	/// <summary>
		/// 增加一条数据
        /// </summary>
		public bool Add(Fitness.Model.HealthPlan entity)
        {    
            try
            {
                // Values are assigned below by array index, so adding or moving an entry here
                // means shifting every index after it.
                SQLiteParameter[] parameters = 
					{												                        
					    new SQLiteParameter("@guid",DbType.Guid,16),
						new SQLiteParameter("@name",DbType.String,50),
						new SQLiteParameter("@userguid",DbType.Guid,16),
						new SQLiteParameter("@beginweight",DbType.Decimal,8),
						new SQLiteParameter("@currentweight",DbType.Decimal,8),
						new SQLiteParameter("@endweight",DbType.Decimal,8),
						new SQLiteParameter("@begindate",DbType.DateTime),
						new SQLiteParameter("@enddate",DbType.DateTime),
						new SQLiteParameter("@completedate",DbType.DateTime),
						new SQLiteParameter("@iscomplete",DbType.Boolean,1),
						new SQLiteParameter("@memo",DbType.String),
						new SQLiteParameter("@createdate",DbType.DateTime),
						new SQLiteParameter("@isdelete",DbType.Boolean,1),
                        
                        new SQLiteParameter("@backimage",DbType.String,50),
                        new SQLiteParameter("@image",DbType.String,50),
                        new SQLiteParameter("@tipimage",DbType.String,50),
                        new SQLiteParameter("@state",DbType.Int32,1)
                                                              
                                                                              
						};
						
						// The SQL matches these parameters by name, so their order in the array
						// only has to agree with the indices used here.
						parameters[0].Value = entity.guid;
						parameters[1].Value = entity.name;
						parameters[2].Value = entity.userguid;
						parameters[3].Value = entity.beginweight;
						parameters[4].Value = entity.currentweight;
						parameters[5].Value = entity.endweight;
						parameters[6].Value = entity.begindate;
						parameters[7].Value = entity.enddate;
						parameters[8].Value = entity.completedate;
						parameters[9].Value = entity.iscomplete;
						parameters[10].Value = entity.memo;
						parameters[11].Value = entity.createdate;
						parameters[12].Value = entity.isdelete;

						parameters[13].Value = entity.backimage;
						parameters[14].Value = entity.image;
						parameters[15].Value = entity.tipimage;
	                    parameters[16].Value = entity.state;
	                    // True when at least one row was inserted; any failure raised by the
	                    // insert is logged and yields false.
	                    return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"INSERT INTO [HealthPlan]([guid],[name],[userguid],[beginweight],[currentweight],[endweight],[begindate],[enddate],[completedate],[iscomplete],[memo],[createdate],[isdelete],[backimage],[image],[tipimage],[state]) VALUES (@guid,@name,@userguid,@beginweight,@currentweight,@endweight,@begindate,@enddate,@completedate,@iscomplete,@memo,@createdate,@isdelete,@backimage,@image,@tipimage,@state)",
	                                                    parameters) > 0;
	                }
	                catch (Exception e)
	                {
	                    System.Diagnostics.Trace.WriteLine(e);
	                }
	                return false;
        }
        /// <summary>
		/// 更新一条数据
        /// </summary>
		public bool Update(Fitness.Model.HealthPlan entity)
		{
		 try
            {
                // Same 17 parameters in the same order as Add, so the index assignments below line
                // up identically.
                SQLiteParameter[] parameters = 
				{
							                        
						new SQLiteParameter("@guid",DbType.Guid,16),
						new SQLiteParameter("@name",DbType.String,50),
						new SQLiteParameter("@userguid",DbType.Guid,16),
						new SQLiteParameter("@beginweight",DbType.Decimal,8),
						new SQLiteParameter("@currentweight",DbType.Decimal,8),
						new SQLiteParameter("@endweight",DbType.Decimal,8),
						new SQLiteParameter("@begindate",DbType.DateTime),
						new SQLiteParameter("@enddate",DbType.DateTime),
						new SQLiteParameter("@completedate",DbType.DateTime),
						new SQLiteParameter("@iscomplete",DbType.Boolean,1),
						new SQLiteParameter("@memo",DbType.String),
						new SQLiteParameter("@createdate",DbType.DateTime),
						new SQLiteParameter("@isdelete",DbType.Boolean,1),
                        
                        new SQLiteParameter("@backimage",DbType.String,50),
                        new SQLiteParameter("@image",DbType.String,50),
                        new SQLiteParameter("@tipimage",DbType.String,50),
                        new SQLiteParameter("@state",DbType.Int32,1)
						};
						
						parameters[0].Value = entity.guid;
						parameters[1].Value = entity.name;
						parameters[2].Value = entity.userguid;
						parameters[3].Value = entity.beginweight;
						parameters[4].Value = entity.currentweight;
						parameters[5].Value = entity.endweight;
						parameters[6].Value = entity.begindate;
						parameters[7].Value = entity.enddate;
						parameters[8].Value = entity.completedate;
						parameters[9].Value = entity.iscomplete;
						parameters[10].Value = entity.memo;
						parameters[11].Value = entity.createdate;
						parameters[12].Value = entity.isdelete;

                        parameters[13].Value = entity.backimage;
                        parameters[14].Value = entity.image;
                        parameters[15].Value = entity.tipimage;
                        parameters[16].Value = entity.state;
                        // Overwrites every column of the row whose guid matches, createdate and
                        // isdelete included; if no row matches, zero rows are affected and the
                        // result is false.
                        return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"UPDATE [HealthPlan] SET [name] = @name,[userguid] = @userguid,[beginweight] = @beginweight,[currentweight] = @currentweight,[endweight] = @endweight,[begindate] = @begindate,[enddate] = @enddate,[completedate] = @completedate,[iscomplete] = @iscomplete,[memo] = @memo,[createdate] = @createdate,[isdelete] = @isdelete,backimage=@backimage,[image]=@image,tipimage=@tipimage,state=@state WHERE guid=@guid",
                                                    parameters) > 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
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
                SQLiteParameter[] parameters =
					{
						new SQLiteParameter("@guid", DbType.Guid)			};
						parameters[0].Value = guid;

                // True only when a row with that guid was removed; an unknown guid gives false, as
                // does an exception.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"DELETE FROM [HealthPlan] WHERE guid=@guid", parameters) > 0;
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(e);
                    }
                    return false;
                } 

            
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Fitness.Model.HealthPlan GetModel(Guid guid)
		{
            try
            {
                SQLiteParameter[] parameters =
                    {
				new SQLiteParameter("@guid",DbType.Guid)			};
				parameters[0].Value = guid;

                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, @"SELECT * FROM [HealthPlan] WHERE guid=@guid", parameters);
                // If nothing is found the method falls through to null; a row that ConvertItem
                // cannot parse also yields null, and a null table throws and is caught.
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.HealthPlan> GetList()
        {
            // An empty filter skips the where clause in the overload below, so every row is
            // returned.
            return GetList("");
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Fitness.Model.HealthPlan> GetList(string strWhere)
		{
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * FROM HealthPlan");
                // The filter is appended as raw SQL after " where ", so it must be a complete
                // SQLite condition; for example "state=1" gives select * FROM HealthPlan where
                // state=1.
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(" where " + strWhere);
                }
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // Null from SqlHelper is passed on as null, which differs from the empty list
                // returned when no rows match.
                if (dt == null)
                    return null;
                List<Fitness.Model.HealthPlan> list = new List<Fitness.Model.HealthPlan>();
                Fitness.Model.HealthPlan model;
                foreach (DataRow dr in dt.Rows)
                {
                    model = ConvertItem(dr);
                    // Rows that fail conversion come back as null and are dropped, so the list can
                    // be shorter than the row count.
                    if (model != null)
                    {
                        list.Add(model);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
		}

        /// <summary>
        /// Runs count(*) and reads the first cell; there is no try block, so a query failure
        /// reaches the caller.
        /// </summary>
        public int GetRecordCount()
        {
            var count = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from HealthPlan").Rows[0][0];
			// A null or DBNull cell maps to 0; otherwise the value is converted to int.
			if(count != null && count != DBNull.Value)
            {
                return Convert.ToInt32(count);
            }
            return 0;

        }

        /// <summary>
        /// Builds a model from one row by reading each column as text. An empty string, which is
        /// what a DBNull cell yields, leaves the field at its default, and any parse failure
        /// abandons the whole row and returns null.
        /// </summary>
        private Model.HealthPlan ConvertItem(DataRow dr)
        {
            try
            {
                Model.HealthPlan model = new Model.HealthPlan();
                // Guid columns are rebuilt from their string form, so the text must be in a format
                // the Guid constructor accepts.
                if (!string.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    model.guid = new Guid( dr["guid"].ToString());
                } 
                model.name = dr["name"].ToString();
                if (!string.IsNullOrEmpty(dr["userguid"].ToString()))
                {
                    model.userguid = new Guid(dr["userguid"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["beginweight"].ToString()))
                {
                    // Both ToString and double.Parse here, and DateTime.Parse below, use the
                    // current culture.
                    model.beginweight = double.Parse(dr["beginweight"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["currentweight"].ToString()))
                {
                    model.currentweight = double.Parse(dr["currentweight"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["endweight"].ToString()))
                {
                    model.endweight = double.Parse(dr["endweight"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["begindate"].ToString()))
                {
                    model.begindate = DateTime.Parse(dr["begindate"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["enddate"].ToString()))
                {
                    model.enddate = DateTime.Parse(dr["enddate"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["completedate"].ToString()))
                {
                    model.completedate = DateTime.Parse(dr["completedate"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["iscomplete"].ToString()))
                {
                    // bool.Parse accepts only True or False in any letter case, so a cell whose
                    // text is 1 or 0 would fail and null the row.
                    model.iscomplete = bool.Parse(dr["iscomplete"].ToString());
                } 
                model.memo = dr["memo"].ToString();
                if (!string.IsNullOrEmpty(dr["createdate"].ToString()))
                {
                    model.createdate = DateTime.Parse(dr["createdate"].ToString());
                } 
                if (!string.IsNullOrEmpty(dr["isdelete"].ToString()))
                {
                    model.isdelete = bool.Parse(dr["isdelete"].ToString());
                }

                // Text columns skip the empty check, so a NULL image column becomes an empty
                // string.
                model.backimage = dr["backimage"].ToString();
                model.image = dr["image"].ToString();
                model.tipimage = dr["tipimage"].ToString();
                if (!string.IsNullOrEmpty(dr["state"].ToString()))
                {
                    // An empty state cell leaves the model's default value.
                    model.state = int.Parse(dr["state"].ToString());
                } 
                return model;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }

        public bool PlanIsComplete()
        {
            try
            {
                // Counts state-1 rows across all users, not one, and returns true when there are
                // none; an exception gives false.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @"SELECT count(*) FROM [HealthPlan] WHERE state=1" ) <= 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return false;
        }
        /// <summary>
        /// 获取最近创建的计划
        /// </summary>
        public Fitness.Model.HealthPlan GetLastPlan(Guid userGuid)
        {
            try
            {
                SQLiteParameter[] parameters =
                    {
                  new SQLiteParameter("@userguid",DbType.Guid,16)
                };
                parameters[0].Value = userGuid;

                // Picks this user's single newest plan by createdate, whatever its state.
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, @"SELECT * FROM [HealthPlan] Where  userguid=@userguid Order by createdate desc limit 1", parameters);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }

        public Fitness.Model.HealthPlan GetActivationPlan(Guid userGuid)
        {
            try
            {
                SQLiteParameter[] parameters =
                    {
                  new SQLiteParameter("@userguid",DbType.Guid,16)
                };
                parameters[0].Value = userGuid;

                // Like GetLastPlan but only among state-1 rows, so once UpdatePlanState moves a
                // plan to 2 or 3 it is no longer returned here.
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, @"SELECT * FROM [HealthPlan] Where  userguid=@userguid and state=1 Order by createdate desc limit 1", parameters);
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// Advances one user's state-1 plans: those that reached the target weight on or before
        /// their end date become state 2 with completedate and iscomplete set, and those past their
        /// end date become state 3.
        /// </summary>
        public void UpdatePlanState(Guid userGuid)
        {
            try
            {

                SQLiteParameter[] parameters =
                    {
					new SQLiteParameter("@userguid", DbType.Guid,16),
                    new SQLiteParameter("@Date", DbType.DateTime)
                    };
                parameters[0].Value = userGuid;
                // One timestamp is taken and shared by all four statements, so the same instant
                // decides both the completion and the expiry tests.
                parameters[1].Value = DateTime.Now;

                // Weight-loss case, with begin above target: begin 80, end 70, current 69.5 and an
                // enddate of tomorrow match, so the plan becomes state 2 with completedate set to
                // now.
                SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @"update [HealthPlan] set state=2,completedate=@Date,iscomplete=1  where state=1 and beginweight > endweight and currentweight <= endweight and enddate>=@Date and userguid=@userguid;",
                    parameters);
                // Weight-gain case, with begin below target: the plan completes when current
                // reaches or passes the target, under the same end-date rule.
                SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @" update [HealthPlan] set state=2,completedate=@Date,iscomplete=1  where state=1 and beginweight < endweight and currentweight >= endweight and enddate>=@Date and userguid=@userguid;",
                    parameters);

                // enddate < @Date and enddate >= @Date exclude each other, so a plan matches
                // either a completion or an expiry statement, never both. Weights are not compared
                // here, so a plan that reached its target but was still at state 1 after its end
                // date becomes state 3.
                SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @" update [HealthPlan] set state=3  where state=1 and beginweight > endweight and enddate<@Date and userguid=@userguid;",
                    parameters);
                // A plan whose beginweight equals its endweight matches none of the four
                // statements and stays at state 1.
                SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @" update [HealthPlan] set state=3  where state=1 and beginweight < endweight  and enddate<@Date and userguid=@userguid",
                    parameters);

            }
            catch (Exception e)
            {
                // An exception skips the remaining statements and is only logged; the method
                // returns nothing either way.
                System.Diagnostics.Trace.WriteLine(e);
            }
        }


        /// <summary>
        /// Same row-to-model loop as GetList(string), but the user filter is bound as a parameter
        /// instead of appended as text.
        /// </summary>
        public List<Fitness.Model.HealthPlan> GetList(Guid userGuid)
        {
            try
            {
                SQLiteParameter[] parameters =
                    {
					new SQLiteParameter("@userguid", DbType.Guid,16)
                    };
                parameters[0].Value = userGuid;

                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, @"select * FROM HealthPlan where userguid=@userguid", parameters);
            
                // Null from SqlHelper is returned as null, while a user with no plans gets an
                // empty list.
                if (dt == null)
                    return null;
                var list = new List<Fitness.Model.HealthPlan>();
                Fitness.Model.HealthPlan model;
                foreach (DataRow dr in dt.Rows)
                {
                    model = ConvertItem(dr);
                    if (model != null)
                    {
                        list.Add(model);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }
    }
}
