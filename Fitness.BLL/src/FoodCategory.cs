/*
 * Serves food categories, keyed by an int CategoryID, through static methods. Each method hands
 * its arguments to one IFoodCategory data-access object and returns its answer unchanged. That
 * object is obtained once during type initialization through a lazily built DataAccess, so all
 * callers in the process share it.
 */
using System.Collections.Generic;
using Fitness.Model;
using Fitness.DAL;
using Fitness.IDAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
    /// <summary>
    ///FoodCategory
    /// </summary>
    public class FoodCategory
    {
        /// <summary>
        /// Built through the Factory property below, which takes precedence over the
        /// Fitness.DAL.Factory namespace in name lookup. This is the only read of that property.
        /// </summary>
        private static readonly Fitness.IDAL.IFoodCategory dal = Factory.CreateInstance<IFoodCategory>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess on the first read and caches it. _factory has no initializer, so
        /// the instance set while dal is initialized is not cleared afterwards.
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
        public static bool Exists(int CategoryID)
        {
            return dal.Exists(CategoryID);

        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static bool Add(Fitness.Model.FoodCategory entity)
        {
            return dal.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(Fitness.Model.FoodCategory entity)
        {
            return dal.Update(entity);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool Delete(int CategoryID)
        {

            return dal.Delete(CategoryID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.FoodCategory GetModel(int CategoryID)
        {

            return dal.GetModel(CategoryID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static List<Fitness.Model.FoodCategory> GetList()
        {
            // Routes through the filtered overload with an empty condition, so both list methods
            // end up at dal.GetList(string).
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表,strWhere 可以为null
        /// </summary>
        public static List<Fitness.Model.FoodCategory> GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  BasicMethod
    }
}
