/*
 * Declares existence check, add, update, delete and lookup for health knowledge records keyed by
 * Guid, plus GetList with a filter string.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// HealthKnowledge 表的数据访问接口
    /// </summary>
    public interface IHealthKnowledge
    {
        bool Exists(Guid guid);

        bool Add(Fitness.Model.HealthKnowledge entity);

        bool Update(Fitness.Model.HealthKnowledge entity);

        bool Delete(Guid guid);

        Fitness.Model.HealthKnowledge GetModel(Guid guid);

        List<Fitness.Model.HealthKnowledge> GetList(string strWhere);
    }
}
