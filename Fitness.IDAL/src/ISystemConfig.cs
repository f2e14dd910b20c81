/*
 * Declares data access for system configuration entries keyed by a string keyname, with a
 * filter-string GetList returning typed models.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// SystemConfig 表的数据访问接口
    /// </summary>
    public interface ISystemConfig
    {
        bool Exists(string keyname);

        bool Add(Fitness.Model.SystemConfig entity);

        bool Update(Fitness.Model.SystemConfig entity);

        bool Delete(string keyname);

        Fitness.Model.SystemConfig GetModel(string keyname);

        List<Fitness.Model.SystemConfig> GetList(string strWhere);
    }
}
