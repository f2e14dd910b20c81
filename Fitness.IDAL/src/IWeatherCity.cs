/*
 * Declares data access for weather cities. Every single-record method identifies a city by a
 * CityCode and ProvinceCode pair, and GetList takes a filter string.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// WeatherCity 表的数据访问接口
    /// </summary>
    public interface IWeatherCity
    {
        bool Exists(int CityCode, int ProvinceCode);

        bool Add(Fitness.Model.WeatherCity model);

        bool Update(Fitness.Model.WeatherCity model);

        bool Delete(int CityCode, int ProvinceCode);

        Fitness.Model.WeatherCity GetModel(int CityCode, int ProvinceCode);

        List<Fitness.Model.WeatherCity> GetList(string strWhere);
    }
}
