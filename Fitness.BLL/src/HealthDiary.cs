/*
 * Serves health diary entries through static methods that forward to one IHealthDiary data-access
 * object, created during type initialization. Entries can be fetched by their own Guid, by a user
 * Guid together with a creation date, or listed by user or by a where-clause string; all matching
 * happens in the data layer.
 */
using System;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.DAL;
using Fitness.DAL.Factory;
using Fitness.IDAL;
namespace Fitness.BLL
{
	/// <summary>
	///HealthDiary
	/// </summary>
	public class HealthDiary
	{
        /// <summary>
        /// Factory here is the private property below, found before the imported namespace. This
        /// initializer runs once per class.
        /// </summary>
        private static readonly Fitness.IDAL.IHealthDiary dal = Factory.CreateInstance<Fitness.IDAL.IHealthDiary>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess on first read and caches it in _factory.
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
		public static bool Exists(Guid guid)
		{
			return dal.Exists(guid);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.HealthDiary entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.HealthDiary entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(Guid guid)
		{
			
			return dal.Delete(guid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.HealthDiary GetModel(Guid guid)
		{
			
			return dal.GetModel(guid);
		}

        /// <summary>
        /// Looks up a diary by user and creation date rather than by its own Guid. The two GetModel
        /// overloads are told apart by argument count.
        /// </summary>
        public static Fitness.Model.HealthDiary GetModel(Guid userguid,DateTime createdate)
        {

            return dal.GetModel(userguid, createdate);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.HealthDiary> GetList()
		{
			// Passes an empty condition to the filter overload.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.HealthDiary> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
        }
		#endregion  BasicMethod

        /// <summary>
        /// A Guid argument binds here and a string binds to the filter overload above.
        /// GetList(null) therefore reaches the filter overload.
        /// </summary>
        public static List<Fitness.Model.HealthDiary> GetList(Guid userguid)
		{
            return dal.GetList(userguid);
        }
	}
}
