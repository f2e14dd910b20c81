/*
 * Serves food subcategories, identified by SubCategoryID together with CategoryID. Each static
 * method forwards to one IFoodSubCategory data-access object, created during type initialization
 * through a cached DataAccess, and returns its result as is.
 */
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
	/// <summary>
	///FoodSubCategory
	/// </summary>
    public class FoodSubCategory
    {
        /// <summary>
        /// The Factory property below is found before the Fitness.DAL.Factory namespace, and
        /// reading it supplies the DataAccess that builds this shared object.
        /// </summary>
        private static readonly Fitness.IDAL.IFoodSubCategory dal = Factory.CreateInstance<Fitness.IDAL.IFoodSubCategory>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess once, on first read, then returns the cached instance.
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

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int SubCategoryID,int CategoryID)
		{
			// The key is SubCategoryID first and CategoryID second. Both are ints, so callers that
			// reverse them get no compile error; Delete and GetModel take the same order.
			return dal.Exists(SubCategoryID,CategoryID);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.FoodSubCategory entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.FoodSubCategory entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(int SubCategoryID,int CategoryID)
		{
			
			return dal.Delete(SubCategoryID,CategoryID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.FoodSubCategory GetModel(int SubCategoryID,int CategoryID)
		{
			
			return dal.GetModel(SubCategoryID,CategoryID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.FoodSubCategory> GetList()
		{
			// An empty filter string is passed on, so both GetList overloads reach the same dal
			// call.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.FoodSubCategory> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
