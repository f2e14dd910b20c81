/*
 * Serves food detail rows, which are identified by the pair FoodID and SubCategoryID. Every
 * operation forwards to one IFoodDetail data-access object and returns what that object returns.
 * The object is created once during type initialization through a cached DataAccess instance, and
 * no validation or conversion happens here.
 */
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
    /// <summary>
    ///FoodDetail
    /// </summary>
    public class FoodDetail
    {
        /// <summary>
        /// Factory resolves to the private property below rather than the imported namespace. The
        /// runtime evaluates this initializer once, and every static method then uses the resulting
        /// object.
        /// </summary>
        private static readonly Fitness.IDAL.IFoodDetail dal = Factory.CreateInstance<Fitness.IDAL.IFoodDetail>();

        private static DataAccess _factory;
        /// <summary>
        /// Lazy creation with caching; the initializer of dal is the only caller.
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
        public static bool Exists(int FoodID, int SubCategoryID)
        {
            // Both keys are ints, so swapping FoodID and SubCategoryID still compiles and passes
            // them to dal in swapped positions. Delete and GetModel take the same order.
            return dal.Exists(FoodID, SubCategoryID);

        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static bool Add(Fitness.Model.FoodDetail entity)
        {
            return dal.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(Fitness.Model.FoodDetail entity)
        {
            return dal.Update(entity);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool Delete(int FoodID, int SubCategoryID)
        {

            return dal.Delete(FoodID, SubCategoryID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.FoodDetail GetModel(int FoodID, int SubCategoryID)
        {

            return dal.GetModel(FoodID, SubCategoryID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static List<Fitness.Model.FoodDetail> GetList()
        {
            // Sends an empty filter to the string overload, leaving dal to treat it as no
            // condition or not.
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表,strWhere 可以为null
        /// </summary>
        public static List<Fitness.Model.FoodDetail> GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  BasicMethod
    }
}
