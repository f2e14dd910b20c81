/*
 * Serves health standard entries, which are looked up by a value-type string and can be narrowed
 * by gender, age and a measured value. Create, update, delete and Guid lookups forward to one
 * IHealthStandard data-access object created during type initialization. Name and user lookups
 * build a where-clause here and keep the first row. Six GetModel overloads that take a value type
 * differ only in which of gender, age and current value they add, and all matching is done by the
 * data layer.
 */
using System;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.IDAL;
using Fitness.DAL;
using Fitness.DAL.Factory;
namespace Fitness.BLL
{
    /// <summary>
    ///Standard
    /// </summary>
    public class HealthStandard
    {
        /// <summary>
        /// The Factory property below is found before the Fitness.DAL.Factory namespace, and this
        /// initializer is its only reader.
        /// </summary>
        private static readonly Fitness.IDAL.IHealthStandard dal = Factory.CreateInstance<Fitness.IDAL.IHealthStandard>();

        private static DataAccess _factory;
        /// <summary>
        /// Creates the DataAccess on first use and caches it. _factory has no initializer, so the
        /// value stays once set.
        /// </summary>
        private static DataAccess Factory
        {
            get
            {
                if (_factory == null)
                {
                    _factory = new DataAccess();
                }
                return _factory;
            }
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public static bool Exists(Guid guid)
        {
            return dal.Exists(guid);

        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public static bool Add(Fitness.Model.HealthStandard entity)
        {
            return dal.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(Fitness.Model.HealthStandard entity)
        {
            return dal.Update(entity);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static bool Delete(Guid guid)
        {

            return dal.Delete(guid);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.HealthStandard GetModel(Guid guid)
        {

            return dal.GetModel(guid);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.HealthStandard GetModelByName(string name)
        {
            // A null name becomes empty and quotes are doubled, so a'b becomes name='a''b'. A
            // missing list and an empty list both yield null.
            List<Fitness.Model.HealthStandard> models = dal.GetList(string.Format("name='{0}'", (name ?? "").Replace("'", "''")));
            if (models != null)
            {
                if (models.Count > 0)
                {
                    return models[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static Fitness.Model.HealthStandard GetModelByUserGuid(Guid userguid)
        {
            // The user Guid is quoted in its default hyphenated form; among several matches, the
            // first one returned by dal wins.
            List<Fitness.Model.HealthStandard> models = dal.GetList(string.Format("userguid='{0} '", userguid));
            if (models != null)
            {
                if (models.Count > 0)
                {
                    return models[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public static List<Fitness.Model.HealthStandard> GetList()
        {
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表,strWhere 可以为null
        /// </summary>
        public static List<Fitness.Model.HealthStandard> GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  BasicMethod

        /// <summary>
        /// currentValue is a double while gender and age are ints, so the overload is picked by the
        /// argument's type. GetModel("x", 25) binds to the (valuetype, gender) form, while
        /// GetModel("x", 25.0) binds to this one.
        /// </summary>
        public static Fitness.Model.HealthStandard GetModel(string valuetype, double currentValue)
        {
            return dal.GetModel(valuetype, currentValue);
        }

        /// <summary>
        /// With two trailing numbers, GetModel("x", 1, 2) binds to the (valuetype, gender, age)
        /// form, because int to int beats int to double. Write 2.0, or pass a double variable, to
        /// reach this overload.
        /// </summary>
        public static Fitness.Model.HealthStandard GetModel(string valuetype, int gender, double currentValue)
        {
            return dal.GetModel(valuetype, gender, currentValue);
        }

        /// <summary>
        /// Passes all four criteria to dal in this order: value type, gender, age and measured
        /// value.
        /// </summary>
        public static Fitness.Model.HealthStandard GetModel(string valuetype, int gender, int age, double currentValue)
        {
            return dal.GetModel(valuetype, gender, age, currentValue);
        }

        /// <summary>
        /// The overloads without currentValue fetch a standard for the value type alone, or
        /// narrowed by gender, or by gender and age.
        /// </summary>
        public static Fitness.Model.HealthStandard GetModel(string valuetype)
        {
            return dal.GetModel(valuetype);
        }

        public static Fitness.Model.HealthStandard GetModel(string valuetype, int gender)
        {
            return dal.GetModel(valuetype, gender);
        }

        public static Fitness.Model.HealthStandard GetModel(string valuetype, int gender, int age)
        {
            return dal.GetModel(valuetype, gender, age);
        }
    }
}
