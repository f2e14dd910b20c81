/*
 * Serves weather provinces keyed by an int ProvinceCode. Each static method forwards to one
 * IWeatherProvince data-access object, built during type initialization through a cached
 * DataAccess, and returns what that object returns.
 */
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
	/// <summary>
	///WeatherProvince
	/// </summary>
	public class WeatherProvince
	{
        /// <summary>
        /// The Factory property below takes precedence over the Fitness.DAL.Factory namespace, and
        /// this initializer runs once.
        /// </summary>
        private static readonly Fitness.IDAL.IWeatherProvince dal = Factory.CreateInstance<Fitness.IDAL.IWeatherProvince>();

        private static DataAccess _factory;
        /// <summary>
        /// Lazily creates the DataAccess and caches it in _factory.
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
		public static bool Exists(int ProvinceCode)
		{
			// The single int ProvinceCode is the key for Exists, Delete and GetModel.
			return dal.Exists(ProvinceCode);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.WeatherProvince entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.WeatherProvince entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(int ProvinceCode)
		{
			
			return dal.Delete(ProvinceCode);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.WeatherProvince GetModel(int ProvinceCode)
		{
			
			return dal.GetModel(ProvinceCode);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.WeatherProvince> GetList()
		{
			// Both list overloads reach dal.GetList(string); this one passes an empty filter.
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.WeatherProvince> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
