/*
 * Serves system settings keyed by a string keyname. Every static method forwards to one
 * ISystemConfig data-access object, built during type initialization through a cached DataAccess,
 * and returns its result unchanged.
 */
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
	/// <summary>
	///SystemConfig
	/// </summary>
	public class SystemConfig
	{
        /// <summary>
        /// The Factory property below is found before the imported namespace, and reading it
        /// supplies the DataAccess used here.
        /// </summary>
        private static readonly Fitness.IDAL.ISystemConfig dal = Factory.CreateInstance<ISystemConfig>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess on first access and caches it.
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
		public static bool Exists(string keyname)
		{
			// Exists, Delete and GetModel all take the string keyname and pass it to dal as is.
			return dal.Exists(keyname);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.SystemConfig entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.SystemConfig entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(string keyname)
		{
			
			return dal.Delete(keyname);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.SystemConfig GetModel(string keyname)
		{
			
			return dal.GetModel(keyname);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.SystemConfig> GetList()
		{
			// Supplies an empty filter to the string overload.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.SystemConfig> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
