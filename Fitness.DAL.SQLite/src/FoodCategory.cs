/*
 * Reads and writes food category rows in SQLite, mapping each row to a Fitness.Model.FoodCategory
 * with CategoryID, CategoryName and SortID. Each method fills typed SQLiteParameter values and
 * passes them, with the shared SqlHelper.Connection, to a SqlHelper call; the class itself holds
 * no state. Write methods report success as more than zero affected rows. Most methods catch
 * exceptions, write them to Trace and return false or null instead of throwing. GetModel and
 * GetList both build models from rows through ConvertItem.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Framework.Utility;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;
using System.Diagnostics;
using System.Collections.Generic;
namespace Fitness.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:FoodCategory
	/// </summary>
	public class FoodCategory:IFoodCategory
	{
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int CategoryID)
		{
           SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
            parameters[0].Value = CategoryID;

            // The count from the query is compared with zero, so any matching row gives true;
            // unlike the other methods, an error here is not caught and reaches the caller.
            return (SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, "SELECT count(*) FROM FoodCategory WHERE CategoryID=@CategoryID",parameters)>0);
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.FoodCategory model)
		{
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryID", DbType.Int32,4),
					new SQLiteParameter("@CategoryName", DbType.String,50),
					new SQLiteParameter("@SortID", DbType.Int32,4)};
                parameters[0].Value = model.CategoryID;
                parameters[1].Value = model.CategoryName;
                parameters[2].Value = model.SortID;

                // The caller's CategoryID is written as given rather than generated; if the insert
                // throws, the exception is traced and false is returned.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "INSERT INTO FoodCategory(CategoryID,CategoryName,SortID) VALUES (@CategoryID,@CategoryName,@SortID)", parameters) > 0;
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
		public bool Update(Fitness.Model.FoodCategory model)
		{
           try{
		
		SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryID", DbType.Int32,4),
					new SQLiteParameter("@CategoryName", DbType.String,50),
					new SQLiteParameter("@SortID", DbType.Int32,4)};
            parameters[0].Value = model.CategoryID;
            parameters[1].Value = model.CategoryName;
            parameters[2].Value = model.SortID;

            // The row is matched by CategoryID, so an ID with no row changes nothing and returns
            // false, the same result as a failed call.
            return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "UPDATE FoodCategory SET CategoryName=@CategoryName,SortID=@SortID WHERE CategoryID=@CategoryID", parameters) > 0;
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
		public bool Delete(int CategoryID)
		{
			
			try{
			
			
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
            parameters[0].Value = CategoryID;

            // As with Update, false covers both an ID with no row and an error.
            return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, "DELETE FROM FoodCategory WHERE CategoryID=@CategoryID", parameters) > 0;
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
		public Fitness.Model.FoodCategory GetModel(int CategoryID)
		{
			
            try
            {
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
                parameters[0].Value = CategoryID;

                // LIMIT 1 together with Rows[0] means at most one row is converted; null is
                // returned both when no row matches and when the query or conversion fails.
                DataTable dtRecord = SqlHelper.ExecuteDataTable(SqlHelper.Connection, "SELECT CategoryID,CategoryName,SortID FROM FoodCategory WHERE CategoryID=@CategoryID LIMIT 1",parameters);
                if (dtRecord.Rows.Count > 0)
                    return ConvertItem(dtRecord.Rows[0]);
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
		/// 获得数据列表
		/// </summary>
		public List<Fitness.Model.FoodCategory> GetList()
		{
			// An empty filter makes GetList(string) add no where clause, so every row is returned.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Fitness.Model.FoodCategory> GetList(string strWhere)
		{
			try{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select CategoryID,CategoryName,SortID ");
			strSql.Append("FROM FoodCategory ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// strWhere is added as raw SQL text, not as a parameter, so it must be a full
				// condition; for example "SortID > 2" gives "select ... FROM FoodCategory  where
				// SortID > 2".
				strSql.Append(" where "+strWhere);
			}

            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
            // A null table gives a null list; a table with no rows gives an empty list.
            if (dt == null)
                return null;
            List<Fitness.Model.FoodCategory> list = new List<Model.FoodCategory>();
            foreach (DataRow dr in dt.Rows)
            {
                Fitness.Model.FoodCategory inst = ConvertItem(dr);
                // Rows that ConvertItem cannot convert are skipped, so the list can be shorter
                // than the table.
                if (inst != null)
                    list.Add(inst);
            }
            return list;
           }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
		}

		#endregion  BasicMethod


        private Fitness.Model.FoodCategory  ConvertItem(DataRow dr)
        {
            try
            {
               Fitness.Model.FoodCategory model=new Fitness.Model.FoodCategory();
                // DBNull turns into an empty string, which leaves the model's default ID; other
                // text goes to int.Parse, which throws on a non-integer, and the catch below then
                // returns null.
                if (!string.IsNullOrEmpty(dr["CategoryID"].ToString()) )
                {
                    model.CategoryID = int.Parse(dr["CategoryID"].ToString());
                }
                // A DBNull name becomes an empty string rather than null.
                model.CategoryName = dr["CategoryName"].ToString();
                if (!string.IsNullOrEmpty(dr["SortID"].ToString()) )
                {
                    model.SortID = int.Parse(dr["SortID"].ToString());
                }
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
