/*
 * Serves health measurement records: create, update, delete, Guid lookups and several per-user
 * list queries all forward to one IHealthData data-access object created during type
 * initialization. Three transaction methods forward to that same object, each returning the bool
 * that dal reports. Filtering by user, creation date and AvgType is done by the data layer; this
 * class adds no logic of its own.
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
	///HealthData
	/// </summary>
	public class HealthData
	{
        /// <summary>
        /// Factory refers to the private property below, not the Fitness.DAL.Factory namespace.
        /// This one object serves every method and every caller, including the transaction calls.
        /// </summary>
        private static readonly Fitness.IDAL.IHealthData dal = Factory.CreateInstance<Fitness.IDAL.IHealthData>();

        private static DataAccess _factory;
        /// <summary>
        /// Builds the DataAccess on first access and caches it. _factory has no initializer, so the
        /// value set while dal is created stays in place.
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
        /// <summary>
        /// BeginTransaction, Commit and Rollback all act on the one static dal that Add, Update and
        /// Delete also use, and that every caller of this class shares.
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
		public static bool Add(Fitness.Model.HealthData entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.HealthData entity)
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
		public static Fitness.Model.HealthData GetModel(Guid guid)
		{
			
			return dal.GetModel(guid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.HealthData> GetList()
		{
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.HealthData> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod

		#region  ExtensionMethod
        /// <summary>
        /// Overloads are chosen by parameter types. A Guid picks this per-user query and a string
        /// picks the raw filter above. A null argument can only bind to the string form, because
        /// Guid is a struct.
        /// </summary>
        public static List<Fitness.Model.HealthData> GetList(Guid userGuid)
		{
			return dal.GetList(userGuid);
        }
        /// <summary>
        /// Adds a DateTime to the user condition. How the date is compared is left to dal.
        /// </summary>
        public static List<Fitness.Model.HealthData> GetList(Guid userGuid, DateTime createDate)
        {
            return dal.GetList(userGuid, createDate);
        }
        /// <summary>
        /// The Guid is passed on as is; which record counts as the last one is decided in the data
        /// layer.
        /// </summary>
        public static Fitness.Model.HealthData GetLastModel(Guid guid)
        {
            return dal.GetLastModel(guid);
        }

        /// <summary>
        /// AvgType is passed through untouched. The two AvgType overloads differ only by the
        /// creation date added in the second.
        /// </summary>
        public static List<Fitness.Model.HealthData> GetList(Guid userGuid, AvgType type)
        {
            return dal.GetList(userGuid, type);
        }

        public static List<Fitness.Model.HealthData> GetList(Guid userGuid, DateTime createdate, AvgType type)
        {
            return dal.GetList(userGuid, createdate, type);
        }
    #endregion  ExtensionMethod
	}
}
