/*
 * Declares data access for the FoodDetail table, where a row is identified by FoodID and
 * SubCategoryID together, so Exists, Delete and GetModel all take both.
 */
using System;
using System.Collections.Generic;

namespace Fitness.IDAL
{
    /// <summary>
    /// FoodDetail 表的数据访问接口
    /// </summary>
    public interface IFoodDetail
    {
        bool Exists(int FoodID, int SubCategoryID);

        bool Add(Fitness.Model.FoodDetail model);

        bool Update(Fitness.Model.FoodDetail model);

        bool Delete(int FoodID, int SubCategoryID);

        Fitness.Model.FoodDetail GetModel(int FoodID, int SubCategoryID);

        List<Fitness.Model.FoodDetail> GetList(string strWhere);
    }
}
