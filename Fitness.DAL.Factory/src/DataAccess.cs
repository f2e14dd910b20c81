/*
 * Loads the assembly named by the "DAL" app setting and registers one of its types for each
 * data-access interface with the framework's object service, each with a thread lifetime. The
 * setting serves as both the assembly name and the namespace prefix of every concrete class.
 * Construction must happen before CreateInstance is used, because CreateInstance only asks the
 * object service for what has been registered.
 */
using System.Configuration;
using System.Reflection;
using Fitness.IDAL;
using Framework.Core;

namespace Fitness.DAL.Factory
{
    public sealed class DataAccess
    {
        //读取DAL
        private string DAL
        {
            // The setting is read again on every access. A missing key returns null, and
            // Assembly.Load then throws when the assembly is loaded.
            get { return ConfigurationManager.AppSettings["DAL"]; }
        }

        //通过这个属性拿到DAL 程序集
        private Assembly _dalAssembly = null;

        private Assembly DalAssembly
        {
            get
            {
                // The assembly is loaded on first use and cached in the field, so all the
                // registrations in the constructor share one loaded assembly.
                if (_dalAssembly == null)
                {
                    _dalAssembly = Assembly.Load(DAL);
                }
                return _dalAssembly;
            }
        }



        public DataAccess()
        {
            
            // For a setting of X, the type X.HealthData is created. An object is built only to get
            // its runtime type, so the class needs a public parameterless constructor. If no such
            // type exists, CreateInstance returns null and the constructor fails at this call.
            FrameworkServices.ObjectService.AddComponent<IHealthData>(DalAssembly.CreateInstance(string.Format("{0}.HealthData", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IHealthStandard>(DalAssembly.CreateInstance(string.Format("{0}.HealthStandard", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IDescription>(DalAssembly.CreateInstance(string.Format("{0}.Description", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IHealthDiary>(DalAssembly.CreateInstance(string.Format("{0}.HealthDiary", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IHealthKnowledge>(DalAssembly.CreateInstance(string.Format("{0}.HealthKnowledge", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IHealthPlan>(DalAssembly.CreateInstance(string.Format("{0}.HealthPlan", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IKnowledgeCategory>(DalAssembly.CreateInstance(string.Format("{0}.KnowledgeCategory", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<ISystemConfig>(DalAssembly.CreateInstance(string.Format("{0}.SystemConfig", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IUsers>(DalAssembly.CreateInstance(string.Format("{0}.Users", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IUserInfo>(DalAssembly.CreateInstance(string.Format("{0}.UserInfo", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IFoodCategory>(DalAssembly.CreateInstance(string.Format("{0}.FoodCategory", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<ICalorieConsumption>(DalAssembly.CreateInstance(string.Format("{0}.CalorieConsumption", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IFoodSubCategory>(DalAssembly.CreateInstance(string.Format("{0}.FoodSubCategory", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IFoodDetail>(DalAssembly.CreateInstance(string.Format("{0}.FoodDetail", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IPluginsConfig>(DalAssembly.CreateInstance(string.Format("{0}.PluginsConfig", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IWeatherProvince>(DalAssembly.CreateInstance(string.Format("{0}.WeatherProvince", DAL)).GetType(), LifetimeStyle.Thread);

            FrameworkServices.ObjectService.AddComponent<IWeatherCity>(DalAssembly.CreateInstance(string.Format("{0}.WeatherCity", DAL)).GetType(), LifetimeStyle.Thread);

            // This is the last registration. Any interface left out of this list cannot be
            // resolved later through CreateInstance.
            FrameworkServices.ObjectService.AddComponent<IWaterStandard>(DalAssembly.CreateInstance(string.Format("{0}.WaterStandard", DAL)).GetType(), LifetimeStyle.Thread);
        }

        public T CreateInstance<T>()
        {
            // Resolution depends entirely on the object service. For an interface registered
            // above, the thread lifetime decides whether calls on the same thread get the same
            // object.
            return FrameworkServices.ObjectService.GetService<T>();
        }
    }
}
