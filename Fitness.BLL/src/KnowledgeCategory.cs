/*
 * Serves knowledge categories keyed by Guid through static methods. Each method forwards to one
 * IKnowledgeCategory data-access object, built during type initialization via a cached DataAccess,
 * and returns its result as is.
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
	///KnowledgeCategory
	/// </summary>
	public class KnowledgeCategory
	{
        /// <summary>
        /// Factory names the private property below rather than the imported namespace, and the
        /// object built here is shared by every method.
        /// </summary>
        private static readonly Fitness.IDAL.IKnowledgeCategory dal = Factory.CreateInstance<Fitness.IDAL.IKnowledgeCategory>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates one DataAccess on first read and returns the cached instance thereafter.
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
		public static bool Add(Fitness.Model.KnowledgeCategory entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.KnowledgeCategory entity)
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
		public static Fitness.Model.KnowledgeCategory GetModel(Guid guid)
		{
			
			return dal.GetModel(guid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.KnowledgeCategory> GetList()
		{
			// Routes through the filter overload with an empty condition.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.KnowledgeCategory> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
