/*
 * Serves weather cities, identified by CityCode together with ProvinceCode. Each static method
 * passes its arguments to one IWeatherCity data-access object, created during type initialization
 * via a cached DataAccess, and returns its result unchanged.
 */
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
	/// <summary>
	///WeatherCity
	/// </summary>
	public class WeatherCity
	{
        /// <summary>
        /// Factory here is the private property below rather than the imported namespace, and this
        /// object is shared by every method.
        /// </summary>
        private static readonly Fitness.IDAL.IWeatherCity dal = Factory.CreateInstance<Fitness.IDAL.IWeatherCity>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates one DataAccess on first read and returns it from then on.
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
		public static bool Exists(int CityCode,int ProvinceCode)
		{
			// Exists, Delete and GetModel all take CityCode first and ProvinceCode second. Both
			// are ints, so passing them swapped compiles without any warning.
			return dal.Exists(CityCode,ProvinceCode);
			
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static bool Add(Fitness.Model.WeatherCity entity)
		{
			return dal.Add(entity);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static bool Update(Fitness.Model.WeatherCity entity)
		{
			return dal.Update(entity);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static bool Delete(int CityCode,int ProvinceCode)
		{
			
			return dal.Delete(CityCode,ProvinceCode);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static Fitness.Model.WeatherCity GetModel(int CityCode,int ProvinceCode)
		{
			
			return dal.GetModel(CityCode,ProvinceCode);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public static List<Fitness.Model.WeatherCity> GetList()
		{
			// An empty condition is handed to GetList(string).
			return GetList("");
		}
		/// <summary>
		/// 获得数据列表,strWhere 可以为null
		/// </summary>
        public static List<Fitness.Model.WeatherCity> GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
