/*
 * Declares data access for plugin configuration records keyed by a PluginsID Guid. It also has
 * BeginTransaction, Commit and Rollback, which callers wrap around the other calls as they need.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// PluginsConfig 表的数据访问接口
    /// </summary>
    public interface IPluginsConfig
    {
        bool BeginTransaction();

        bool Commit();

        bool Rollback();

        bool Exists(Guid PluginsID);

        bool Add(Fitness.Model.PluginsConfig model);

        bool Update(Fitness.Model.PluginsConfig model);

        bool Delete(Guid PluginsID);

        Fitness.Model.PluginsConfig GetModel(Guid PluginsID);

        List<Fitness.Model.PluginsConfig> GetList(string strWhere);
    }
}
