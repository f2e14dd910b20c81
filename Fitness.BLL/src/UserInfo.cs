/*
 * Provides user profile records in two shapes: raw DataTables forwarded from one IUserInfo
 * data-access object, and typed UserInfo lists built here by DataTableToList. GetModelList chains
 * the two, fetching a filtered table and converting each row by column name. The data-access
 * object is created once during type initialization through a cached DataAccess, and, unlike the
 * other facades here, the list methods return DataTables.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.DAL;
using Fitness.DAL.Factory;
using Fitness.IDAL;
namespace Fitness.BLL
{
    /// <summary>
    ///用户基本资料表
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Factory is the private property below, which takes precedence over the
        /// Fitness.DAL.Factory namespace; this object is shared by all methods.
        /// </summary>
        private static readonly Fitness.IDAL.IUserInfo dal = Factory.CreateInstance<Fitness.IDAL.IUserInfo>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess on first read and caches it. _factory has no initializer, so the
        /// first value is kept.
        /// </summary>
        private static DataAccess Factory
        {
            get
            {
                if (_factory == null)
                {
                    _factory = new DataAccess();
                }
                return _factory;
            }
        }
        public UserInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static bool Add(Fitness.Model.UserInfo model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(Fitness.Model.UserInfo model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool Delete(Guid UserID)
        {

            return dal.Delete(UserID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.UserInfo GetModel(Guid UserID)
        {

            return dal.GetModel(UserID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static DataTable GetList(string strWhere)
        {
            // Returns the raw table; GetModelList gives typed records for the same filter.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static DataTable GetData()
        {
            return dal.GetData();
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public static DataTable GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static List<Fitness.Model.UserInfo> GetModelList(string strWhere)
        {
            // The conversion runs in the same call, so a row that fails to parse makes the whole
            // call throw and no partial list is returned.
            DataTable ds = dal.GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static List<Fitness.Model.UserInfo> DataTableToList(DataTable dt)
        {
            // The list exists before the loop, so an empty table yields an empty list, never null.
            // A null dt throws NullReferenceException on the next line.
            List<Fitness.Model.UserInfo> modelList = new List<Fitness.Model.UserInfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Fitness.Model.UserInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Fitness.Model.UserInfo();
                    // A database NULL arrives as DBNull, whose ToString is empty, so the
                    // empty-string test skips the field and leaves the model's default. A
                    // non-empty value that is not a valid Guid makes the Guid constructor throw
                    // FormatException.
                    if (dt.Rows[n]["ID"] != null && dt.Rows[n]["ID"].ToString() != "")
                    {
                        model.ID = new Guid(dt.Rows[n]["ID"].ToString());
                    }
                    if (dt.Rows[n]["UserID"] != null && dt.Rows[n]["UserID"].ToString() != "")
                    {
                        model.UserID = new Guid(dt.Rows[n]["UserID"].ToString());
                    }
                    // Text columns are copied through ToString, so NULL becomes an empty string.
                    // Every column named in this loop must exist in the table, or the row indexer
                    // throws ArgumentException.
                    model.Name = dt.Rows[n]["Name"].ToString();
                    model.Gender = dt.Rows[n]["Gender"].ToString();
                    // Age, Birthday and Anniversary are parsed only when non-empty. int.Parse and
                    // DateTime.Parse use the current culture, as does the ToString before them, so
                    // text that does not parse under that culture throws FormatException.
                    if (dt.Rows[n]["Age"].ToString() != "")
                    {
                        model.Age = int.Parse(dt.Rows[n]["Age"].ToString());
                    }
                    if (dt.Rows[n]["Birthday"].ToString() != "")
                    {
                        model.Birthday = DateTime.Parse(dt.Rows[n]["Birthday"].ToString());
                    }
                    model.TelePhone = dt.Rows[n]["TelePhone"].ToString();
                    model.MobilePhone = dt.Rows[n]["MobilePhone"].ToString();
                    model.Email = dt.Rows[n]["Email"].ToString();
                    model.Address = dt.Rows[n]["Address"].ToString();
                    model.Postcode = dt.Rows[n]["Postcode"].ToString();
                    model.Company = dt.Rows[n]["Company"].ToString();
                    model.Occupation = dt.Rows[n]["Occupation"].ToString();
                    model.WorkingTime = dt.Rows[n]["WorkingTime"].ToString();
                    model.ContactTime = dt.Rows[n]["ContactTime"].ToString();
                    model.Spouse = dt.Rows[n]["Spouse"].ToString();
                    if (dt.Rows[n]["Anniversary"].ToString() != "")
                    {
                        model.Anniversary = DateTime.Parse(dt.Rows[n]["Anniversary"].ToString());
                    }
                    model.ChildrenInfo = dt.Rows[n]["ChildrenInfo"].ToString();
                    model.Diet = dt.Rows[n]["Diet"].ToString();
                    model.FirstMeal = dt.Rows[n]["FirstMeal"].ToString();
                    model.Breakfast = dt.Rows[n]["Breakfast"].ToString();
                    model.MorningSnacks = dt.Rows[n]["MorningSnacks"].ToString();
                    model.Lunch = dt.Rows[n]["Lunch"].ToString();
                    model.AfterSnacks = dt.Rows[n]["AfterSnacks"].ToString();
                    model.Dinner = dt.Rows[n]["Dinner"].ToString();
                    model.LateSnacks = dt.Rows[n]["LateSnacks"].ToString();
                    model.Coffee = dt.Rows[n]["Coffee"].ToString();
                    model.Milk = dt.Rows[n]["Milk"].ToString();
                    model.Sugar = dt.Rows[n]["Sugar"].ToString();
                    model.Beverages = dt.Rows[n]["Beverages"].ToString();
                    model.Alcohol = dt.Rows[n]["Alcohol"].ToString();
                    model.Smoking = dt.Rows[n]["Smoking"].ToString();
                    model.HealthProblems = dt.Rows[n]["HealthProblems"].ToString();
                    model.Medications = dt.Rows[n]["Medications"].ToString();
                    model.HungryTime = dt.Rows[n]["HungryTime"].ToString();
                    model.TiredTime = dt.Rows[n]["TiredTime"].ToString();
                    model.Exercise = dt.Rows[n]["Exercise"].ToString();
                    model.Wrinkles = dt.Rows[n]["Wrinkles"].ToString();
                    model.PhytosomeMethod = dt.Rows[n]["PhytosomeMethod"].ToString();
                    // Each row yields exactly one model, so the list has the same count and order
                    // as the table.
                    modelList.Add(model);
                }
            }
            // Returns the list built so far, which is empty when the table has no rows.
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static DataTable GetAllList()
        {
            // Returns a DataTable rather than models, through GetList with an empty filter.
            return GetList("");
        }

        #endregion  BasicMethod

    }
}
