/*
 * Declares data access for the FoodCategory table, where every key is an int CategoryID; GetList
 * takes strWhere and has no overload without it.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// FoodCategory 表的数据访问接口
    /// </summary>
    public interface IFoodCategory
    {
        bool Exists(int CategoryID);

        bool Add(Fitness.Model.FoodCategory model);

        bool Update(Fitness.Model.FoodCategory model);

        bool Delete(int CategoryID);

        Fitness.Model.FoodCategory GetModel(int CategoryID);

        List<Fitness.Model.FoodCategory> GetList(string strWhere);
    }
}
