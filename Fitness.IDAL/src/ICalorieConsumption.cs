/*
 * Declares the data-access operations for the CalorieConsumption table, reporting success as bool
 * or returning models; Exists takes an int CategoryID, while Delete and GetModel take a Guid id.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// CalorieConsumption 表的数据访问接口
    /// </summary>
    public interface ICalorieConsumption
    {
        bool Exists(int CategoryID);

        bool Add(Fitness.Model.CalorieConsumption model);

        bool Update(Fitness.Model.CalorieConsumption model);

        bool Delete(Guid id);

        Fitness.Model.CalorieConsumption GetModel(Guid id);

        List<Fitness.Model.CalorieConsumption> GetList();

        List<Fitness.Model.CalorieConsumption> GetList(string strWhere);
    }
}
