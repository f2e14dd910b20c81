/*
 * Reads and writes rows of the FoodSubCategory table in SQLite, with each row identified by the
 * pair SubCategoryID and CategoryID. Every method builds a parameterized SQL string and passes it,
 * with the shared SqlHelper.Connection, to a SqlHelper call. The read methods get a DataTable back
 * and turn each row into a model through ConvertItem. The write methods and both readers catch any
 * exception, write it to Trace and return false or null, so callers see a failure only as that
 * value; Exists alone lets exceptions reach the caller.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Framework.Utility;
using System.Data.SQLite;
using Fitness.IDAL;
using Fitness.DAL.SQLite.DbUtility;

namespace Fitness.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:FoodSubCategory
    /// </summary>
    public class FoodSubCategory : IFoodSubCategory
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SubCategoryID,int CategoryID)
        {
            // Counts matching rows instead of fetching them; the record exists when the value the
            // helper returns for this count query is above zero. There is no try block here,
            // unlike the other methods.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT count(*) FROM FoodSubCategory");
            strSql.Append(" WHERE SubCategoryID=@SubCategoryID and CategoryID=@CategoryID ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
					new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
            // Values are set by array position, so index 0 must stay the SubCategoryID parameter
            // and index 1 the CategoryID one.
            parameters[0].Value = SubCategoryID;
            parameters[1].Value = CategoryID;

            return SqlHelper.ExecuteNonQueryValue(SqlHelper.Connection, strSql.ToString(), parameters)>0;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Fitness.Model.FoodSubCategory model)
        {
            // Any exception from building or running the insert is traced and reported as false
            // rather than thrown.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("INSERT INTO FoodSubCategory(");
                strSql.Append("SubCategoryID,CategoryID,SubCategoryName,SortID)");
                strSql.Append(" VALUES (");
                strSql.Append("@SubCategoryID,@CategoryID,@SubCategoryName,@SortID)");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
					new SQLiteParameter("@CategoryID", DbType.Int32,4),
					new SQLiteParameter("@SubCategoryName", DbType.String,40),
					new SQLiteParameter("@SortID", DbType.Int32,4)};
                // All four columns are written, including both id columns, so the caller must fill
                // SubCategoryID and CategoryID on the model before adding.
                parameters[0].Value = model.SubCategoryID;
                parameters[1].Value = model.CategoryID;
                parameters[2].Value = model.SubCategoryName;
                parameters[3].Value = model.SortID;

                // Succeeds when at least one row was affected; an insert that writes nothing
                // returns false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters) >0;

            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Fitness.Model.FoodSubCategory model)
        {
            try
            {
            StringBuilder strSql=new StringBuilder();
            // Only SubCategoryName and SortID are changed; the two id columns only locate the row,
            // so a model whose ids match no row updates nothing.
            strSql.Append("UPDATE FoodSubCategory SET ");
            strSql.Append("SubCategoryName=@SubCategoryName,");
            strSql.Append("SortID=@SortID");
            strSql.Append(" WHERE SubCategoryID=@SubCategoryID and CategoryID=@CategoryID ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
					new SQLiteParameter("@CategoryID", DbType.Int32,4),
					new SQLiteParameter("@SubCategoryName", DbType.String,40),
					new SQLiteParameter("@SortID", DbType.Int32,4)};
            parameters[0].Value = model.SubCategoryID;
            parameters[1].Value = model.CategoryID;
            parameters[2].Value = model.SubCategoryName;
            parameters[3].Value = model.SortID;

            // Returns false both when no row matched the id pair and when an exception was caught
            // below.
            return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters) > 0;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SubCategoryID,int CategoryID)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("DELETE FROM FoodSubCategory ");
                // Both ids must match, so only the row for this pair is removed, never all
                // subcategories of a category.
                strSql.Append(" WHERE SubCategoryID=@SubCategoryID and CategoryID=@CategoryID ");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
					new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
                parameters[0].Value = SubCategoryID;
                parameters[1].Value = CategoryID;

                // An id pair with no row gives zero affected rows and so false.
                return SqlHelper.ExecuteNonQuery(SqlHelper.Connection, strSql.ToString(), parameters) > 0;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Fitness.Model.FoodSubCategory GetModel(int SubCategoryID,int CategoryID)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT SubCategoryID,CategoryID,SubCategoryName,SortID ");
                strSql.Append("FROM FoodSubCategory ");
                strSql.Append(" WHERE SubCategoryID=@SubCategoryID and CategoryID=@CategoryID ");
                // LIMIT 1 keeps the result to a single row even if the same id pair was stored
                // more than once.
                strSql.Append(" LIMIT 1");
                SQLiteParameter[] parameters = {
					        new SQLiteParameter("@SubCategoryID", DbType.Int32,4),
					        new SQLiteParameter("@CategoryID", DbType.Int32,4)			};
                parameters[0].Value = SubCategoryID;
                parameters[1].Value = CategoryID;

                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString(), parameters);
                // An empty result means no such pair, and null is returned. The catch block
                // returns the same null on error, so callers cannot tell the two apart.
                if (dt.Rows.Count > 0)
                {
                    return ConvertItem(dt.Rows[0]);
                }

                return null;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.FoodSubCategory> GetList()
        {
            // Passing an empty string skips the where clause below, so this returns every row in
            // the table.
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Fitness.Model.FoodSubCategory> GetList(string strWhere)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select SubCategoryID,CategoryID,SubCategoryName,SortID ");
                strSql.Append(" FROM FoodSubCategory ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // strWhere is appended as raw SQL after the keyword, so the caller must pass a
                    // complete condition, for example CategoryID=3, with its values already in the
                    // text.
                    strSql.Append(" where " + strWhere);
                }

                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Connection, strSql.ToString());
                // A null table is passed on as null rather than as an empty list; an empty table
                // gives an empty list.
                if (dt == null)
                {
                    return null;
                }

                List<Fitness.Model.FoodSubCategory> lst = new List<Fitness.Model.FoodSubCategory>();
                Fitness.Model.FoodSubCategory model;
                foreach (DataRow dr in dt.Rows)
                {
                    model = ConvertItem(dr);
                    // Rows that ConvertItem could not parse come back null and are left out, so
                    // the list can hold fewer items than the table has rows.
                    if (model != null)
                    {
                        lst.Add(model);
                    }
                }

                return lst;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return null;
        }
        /// <summary>
        /// Maps one DataRow to a model, reading columns by name, so every query feeding it must
        /// select SubCategoryID, CategoryID, SubCategoryName and SortID.
        /// </summary>
        private Fitness.Model.FoodSubCategory ConvertItem(DataRow dr)
        {
            try
            {
            Fitness.Model.FoodSubCategory model=new Fitness.Model.FoodSubCategory();
            // A database NULL becomes an empty string through ToString. In that case the parse is
            // skipped and the property keeps the model's default value instead of failing.
            if(!string.IsNullOrEmpty(dr["SubCategoryID"].ToString()))
            {
                // A value that is not an integer makes int.Parse throw; the catch below then
                // returns null for the whole row.
                model.SubCategoryID=int.Parse(dr["SubCategoryID"].ToString());
            }
            if(!string.IsNullOrEmpty(dr["CategoryID"].ToString()))
            {
                model.CategoryID=int.Parse(dr["CategoryID"].ToString());
            }
            // The name is copied as text without any check; a NULL becomes an empty string.
            model.SubCategoryName=dr["SubCategoryName"].ToString();
            if(!string.IsNullOrEmpty(dr["SortID"].ToString()))
            {
                model.SortID=int.Parse(dr["SortID"].ToString());
            }

            return model;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return null;
        }
        #endregion  BasicMethod
    }
}
