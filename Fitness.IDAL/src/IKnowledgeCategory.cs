/*
 * Declares existence check, add, update, delete and lookup for knowledge categories keyed by Guid,
 * plus GetList with a filter string.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// KnowledgeCategory 表的数据访问接口
    /// </summary>
    public interface IKnowledgeCategory
    {
        bool Exists(Guid guid);

        bool Add(Fitness.Model.KnowledgeCategory entity);

        bool Update(Fitness.Model.KnowledgeCategory entity);

        bool Delete(Guid guid);

        Fitness.Model.KnowledgeCategory GetModel(Guid guid);

        List<Fitness.Model.KnowledgeCategory> GetList(string strWhere);
    }
}
