/*
 * Serves health plans: create, update, delete, existence checks and per-user plan queries are
 * forwarded to one IHealthPlan data-access object created during type initialization. Lookups by
 * name and by user Guid are assembled here as where-clause strings passed to dal.GetList, and only
 * the first row is kept. The plan-state queries and the state update take only a user Guid, or no
 * argument at all, and leave every rule to the data layer.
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
	///HealthPlan
	/// </summary>
	public class HealthPlan
	{
        /// <summary>
        /// Factory resolves to the private property below; this initializer is that property's only
        /// reader and runs once.
        /// </summary>
        private static readonly Fitness.IDAL.IHealthPlan dal = Factory.CreateInstance<Fitness.IDAL.IHealthPlan>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates one DataAccess on demand and caches it.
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
        /// Takes no argument, so whatever scope it checks is fixed inside dal.
        /// </summary>
        public static bool PlanIsComplete()
        {
            return dal.PlanIsComplete();
        }

        /// <summary>
        /// Overloads Exists(Guid) and checks by a user and a plan name; the string is passed to dal
        /// as is.
        /// </summary>
        public static bool Exists(Guid currentUser, string name)
        {
            return dal.Exists(currentUser, name);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.HealthPlan entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.HealthPlan entity)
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
		public static Fitness.Model.HealthPlan GetModel(Guid guid)
		{
			
			return dal.GetModel(guid);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.HealthPlan GetModelByName(string name)
        {
            // A null name becomes empty and single quotes are doubled before the value is quoted,
            // so a'b yields name='a''b'. The first match is returned, or null when the list is
            // missing or empty.
            List<Fitness.Model.HealthPlan> models = dal.GetList(string.Format("name='{0}'", (name ?? "").Replace("'", "''")));
            if (models != null)
            {
                if (models.Count > 0)
                {
                    return models[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.HealthPlan GetModelByUserGuid(Guid userguid)
        {
            // Only the first row is kept, so a user with several plans gets whichever one dal
            // lists first. GetLastPlan and GetActivationPlan below leave the choice of plan to the
            // data layer instead.
            List<Fitness.Model.HealthPlan> models = dal.GetList(string.Format("userguid='{0} '", userguid));
            if (models != null)
            {
                if (models.Count > 0)
                {
                    return models[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.HealthPlan> GetList()
		{
			// An empty filter string is handed to the string overload.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.HealthPlan> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
        }
		#endregion  BasicMethod

        /// <summary>
        /// Both of the next two lookups take only the user Guid; which plan qualifies is decided by
        /// dal.
        /// </summary>
        public static Fitness.Model.HealthPlan GetLastPlan(Guid userGuid)
        {
            return dal.GetLastPlan(userGuid);
        }

        public static Fitness.Model.HealthPlan GetActivationPlan(Guid userGuid)
        {
            return dal.GetActivationPlan(userGuid);
        }

        /// <summary>
        /// Returns nothing, so callers cannot tell from here whether any row changed.
        /// </summary>
        public static void UpdatePlanState(Guid userGuid)
        {
            dal.UpdatePlanState(userGuid);
        }

        /// <summary>
        /// This is the Guid overload of GetList; a string argument, including null, binds to the
        /// filter overload instead.
        /// </summary>
        public static List<Fitness.Model.HealthPlan> GetList(Guid userGuid)
        {
            return dal.GetList(userGuid);
        }
    }
}
