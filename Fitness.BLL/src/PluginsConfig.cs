/*
 * Serves plugin configuration records keyed by a Guid PluginsID. Each static method forwards to
 * one IPluginsConfig data-access object, created during type initialization via a cached
 * DataAccess. Transaction control goes through that same object, so begin, write, and then commit
 * or roll back all use it.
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
	///PluginsConfig
	/// </summary>
	public class PluginsConfig
	{
        /// <summary>
        /// Factory resolves to the private property below, not the Fitness.DAL.Factory namespace;
        /// this initializer runs once.
        /// </summary>
        private static readonly Fitness.IDAL.IPluginsConfig dal = Factory.CreateInstance<Fitness.IDAL.IPluginsConfig>();

        private static DataAccess _factory;
        /// <summary>
        /// Builds the DataAccess lazily and caches it. Because _factory has no initializer, it is
        /// not reset after dal is built.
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
		public static bool Exists(Guid PluginsID)
		{
			return dal.Exists(PluginsID);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.PluginsConfig entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.PluginsConfig entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(Guid PluginsID)
		{
			
			return dal.Delete(PluginsID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.PluginsConfig GetModel(Guid PluginsID)
		{
			
			return dal.GetModel(PluginsID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.PluginsConfig> GetList()
		{
			// An empty filter string goes to GetList(string).
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.PluginsConfig> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// These three methods sit on the same static dal as Add, Update and Delete, and each
        /// returns the bool that dal reports.
        /// </summary>
        public static bool BeginTransaction()
        {
            return dal.BeginTransaction();
        }

        public static bool Commit()
        {
            return dal.Commit();
        }

        public static bool Rollback()
        {
            return dal.Rollback();
        }
		#endregion  BasicMethod
	}
}
