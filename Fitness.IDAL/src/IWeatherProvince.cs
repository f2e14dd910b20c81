/*
 * Declares data access for weather provinces keyed by an int ProvinceCode. GetList returns typed
 * models matching a filter string.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// WeatherProvince 表的数据访问接口
    /// </summary>
    public interface IWeatherProvince
    {
        bool Exists(int ProvinceCode);

        bool Add(Fitness.Model.WeatherProvince model);

        bool Update(Fitness.Model.WeatherProvince model);

        bool Delete(int ProvinceCode);

        Fitness.Model.WeatherProvince GetModel(int ProvinceCode);

        List<Fitness.Model.WeatherProvince> GetList(string strWhere);
    }
}
