/*
 * Exposes calorie consumption records as static methods, each passing its arguments straight to
 * one ICalorieConsumption data-access object and returning that object's result unchanged. The
 * data-access object is built once, during type initialization, through a DataAccess instance that
 * is created on first use and then cached. No method adds checks, caching or conversion of its
 * own.
 */
using System;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
	/// <summary>
	///CalorieConsumption
	/// </summary>
	public class CalorieConsumption
	{
        /// <summary>
        /// Factory here resolves to the private property below, not the Fitness.DAL.Factory
        /// namespace, because member lookup inside the class comes first. The runtime runs this
        /// initializer once per class, and every method shares the object it produces.
        /// </summary>
        private static readonly Fitness.IDAL.ICalorieConsumption dal = Factory.CreateInstance<ICalorieConsumption>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess on first read and caches it in _factory. _factory has no
        /// initializer of its own, so the instance made while dal is initialized is kept rather
        /// than reset.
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
		public static bool Add(Fitness.Model.CalorieConsumption entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.CalorieConsumption entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(Guid id)
		{
			
			return dal.Delete(id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.CalorieConsumption GetModel(Guid id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static List<Fitness.Model.CalorieConsumption> GetList()
		{
			// Calls the data layer's parameterless GetList directly instead of going through
			// GetList with an empty filter.
			return dal.GetList();
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
		public static List<Fitness.Model.CalorieConsumption> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
