/*
 * Serves user accounts through static methods that forward to one IUsers data-access object
 * created during type initialization. An account can be reached by Guid, by a string code through
 * Exists(string) and GetModel(string), or by an int through GetModelByNumber. Lists come either as
 * typed models from GetList or as a DataTable from GetData, and GetRecordCount returns dal's
 * count.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.DAL;
using Fitness.DAL.Factory;
using Fitness.IDAL;
namespace Fitness.BLL
{
	/// <summary>
	///Users
	/// </summary>
	public class Users
	{
        /// <summary>
        /// Factory resolves to the private property below; this initializer is its only reader and
        /// runs once per class.
        /// </summary>
        private static readonly Fitness.IDAL.IUsers dal = Factory.CreateInstance<Fitness.IDAL.IUsers>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess lazily and caches it.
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
        /// 通用代码是否存在
        /// </summary>
        public static bool Exists(string code)
        {
            // Chosen over Exists(Guid) whenever the argument is a string; the code is passed to
            // dal unchanged.
            return dal.Exists(code);

        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.Users entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.Users entity)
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
		public static Fitness.Model.Users GetModel(Guid guid)
		{
			
			return dal.GetModel(guid);
		}

        public static Fitness.Model.Users GetModelByNumber(int n)
        {

            // The int is passed through as is; what it is matched against is decided by dal.
            return dal.GetModelByNumber(n);
        }
        /// <summary>
        /// 一体机通用代码
        /// </summary>
        public static Fitness.Model.Users GetModel(string code)
        {

            return dal.GetModel(code);
        }

        /// <summary>
        /// 查看总记录数
        /// </summary>
        public static int GetRecordCount()
        {
            return dal.GetRecordCount();
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.Users> GetList()
		{
			// An empty filter is sent to the typed list overload.
			return GetList("");
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static DataTable GetData(string strWhere)
        {
            // Takes the same kind of filter string as GetList(string) but returns dal's untyped
            // DataTable.
            return dal.GetData(strWhere);
        }
        /// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.Users> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
