/*
 * Declares data access for water intake standards keyed by Guid. It also has a GetModel overload
 * that finds the standard matching an age and gender.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// WaterStandard 表的数据访问接口
    /// </summary>
    public interface IWaterStandard
    {
        bool Exists(Guid guid);

        bool Add(Fitness.Model.WaterStandard entity);

        bool Update(Fitness.Model.WaterStandard entity);

        bool Delete(Guid id);

        Fitness.Model.WaterStandard GetModel(Guid id);

        Fitness.Model.WaterStandard GetModel(int age, int gender);

        List<Fitness.Model.WaterStandard> GetList(string strWhere);
    }
}
