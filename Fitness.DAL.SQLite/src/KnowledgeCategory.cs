/*
 * Reads and writes rows of the SQLite KnowledgeCategory table through SqlHelper on its shared
 * connection, mapping each row to a Model.KnowledgeCategory with ConvertItem. Writes bind guid,
 * name and IsLocal as named parameters; lookups and lists return null on failure, and list methods
 * drop rows that cannot be converted. In most methods the parameter array is built before the try
 * block, and GetRecordCount has no try block, so exceptions there reach the caller.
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
	/// <summary>
	/// 数据访问类:KnowledgeCategory
	/// </summary>
	public class KnowledgeCategory:IKnowledgeCategory
	{
		

      	/// <summary>
		/// 是否存在该记录
        /// </summary>
		public bool Exists(Guid guid)
		{
			SQLiteParameter[] parameters =
					{
						new SQLiteParameter("@guid", DbType.Guid)			};
						parameters[0].Value = guid;
            try
            {
                // One or more matching rows give true.
                return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, @"SELECT count(*) FROM [KnowledgeCategory] WHERE guid=@guid", parameters) > 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            // Reached only after a logged exception, so a failed lookup reports absence, not
            // presence as in HealthPlan.Exists.
            return false;
		}

	
		/// <summary>
		/// 增加一条数据
        /// </summary>
		public bool Add(Fitness.Model.KnowledgeCategory entity)
        {    
	            // IsLocal is bound with DbType.String, and ConvertItem reads it back with
	            // bool.Parse, so its stored text must be True or False in some letter case or the
	            // row will not convert.
	            SQLiteParameter[] parameters = 
					{												                        
					    new SQLiteParameter("@guid",DbType.Guid,16),
						new SQLiteParameter("@name",DbType.String,50),
						new SQLiteParameter("@IsLocal",DbType.String,50)
                };
						
            parameters[0].Value = entity.guid;
            parameters[1].Value = entity.name;
            parameters[2].Value = entity.IsLocal;
            try
            {
                // True when a row was inserted; any failure is logged and gives false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"INSERT INTO [KnowledgeCategory]([guid],[name],[IsLocal]) VALUES (@guid,@name,@IsLocal)", parameters) > 0;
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
		public bool Update(Fitness.Model.KnowledgeCategory entity)
		{
		SQLiteParameter[] parameters = 
				{
							                        
						new SQLiteParameter("@guid",DbType.Guid,16),
						new SQLiteParameter("@name",DbType.String,50),
						new SQLiteParameter("@IsLocal",DbType.String,50)
						};
						
						parameters[0].Value = entity.guid;
						parameters[1].Value = entity.name;
						parameters[2].Value = entity.IsLocal;
                        try
                        {
                            // Changes name and IsLocal of the row with this guid; an unknown guid
                            // affects no rows and returns false.
                            return SqlHelper.ExecuteNonQuery(SqlHelper.Connection,
                                                             @"UPDATE [KnowledgeCategory] SET [name] = @name,[IsLocal]=@IsLocal WHERE guid=@guid",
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
			SQLiteParameter[] parameters =
					{
						new SQLiteParameter("@guid", DbType.Guid)			};
						parameters[0].Value = guid;
            try
            {
                // True only when a row with that guid was removed.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, @"DELETE FROM [KnowledgeCategory] WHERE guid=@guid", parameters) > 0;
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
        public Model.KnowledgeCategory GetModel(Guid guid)
        {
            SQLiteParameter[] parameters =
                {
				    new SQLiteParameter("@guid",DbType.Guid)			};
            parameters[0].Value = guid;
            try
            {
                var dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, @"SELECT * FROM [KnowledgeCategory] WHERE guid=@guid", parameters);
                // No row, a null table or a row that ConvertItem rejects all end in null.
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return  null;
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.KnowledgeCategory> GetList()
        {
            // An empty filter means no where clause, so every category is listed.
            return GetList("");
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.KnowledgeCategory> GetList(string strWhere)
		{
            try
            {
                var strSql = new StringBuilder();
                strSql.Append("select * FROM KnowledgeCategory ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // Caller text is appended verbatim as the SQL condition, so it must be valid
                    // SQLite.
                    strSql.Append(" where " + strWhere);
                }
                DataTable dt;
                dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());

                if (dt == null)
                    return null;
                var list = new List<Model.KnowledgeCategory>();
                Model.KnowledgeCategory model;
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows that fail conversion return null and are skipped, so the list can be
                    // shorter than the table.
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

        public int GetRecordCount()
        {
            // There is no try block, so a failed query throws to the caller; a DBNull count maps
            // to 0.
            var count = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "select count(*) as count from KnowledgeCategory").Rows[0][0];
            if (count != null && count != DBNull.Value)
            {
                return Convert.ToInt32(count);
            }
            return 0;

        }


        /// <summary>
        /// Empty cells leave fields at their defaults, and any parse error returns null for the
        /// whole row, which the list method then skips.
        /// </summary>
        private Model.KnowledgeCategory ConvertItem(DataRow dr)
        {
            try
            {
                Model.KnowledgeCategory model = new Model.KnowledgeCategory();
                if (!string.IsNullOrEmpty(dr["guid"].ToString()))
                {
                    model.guid = new Guid(dr["guid"].ToString());
                }
                model.name = dr["name"].ToString();
                if (!string.IsNullOrEmpty(dr["IsLocal"].ToString()))
                {
                    model.IsLocal = bool.Parse(dr["IsLocal"].ToString());
                }

                return model;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }
    }
}
