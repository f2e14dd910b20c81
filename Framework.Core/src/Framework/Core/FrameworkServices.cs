/*
 * Holds one shared instance, ObjectService, whose Unity container is created on first access and
 * then reused by every registration and lookup. The static RegComponents scans all DLLs under the
 * startup folder and its subfolders, skipping those named in the ExcludeFiles setting. In each
 * remaining DLL it creates the first exported class that implements IModuleEntry and calls its
 * InitComponents. The AddComponent overloads fill in a Transient lifetime and an empty name, then
 * register through the container; GetService resolves by the same name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Configuration;
using Unity;
using Unity.Lifetime;
using System.Windows.Forms;
using System.Diagnostics;


namespace Framework.Core
{
    /// <summary>
    /// 框架服务类
    /// </summary>
    public class FrameworkServices
    {
        /// <summary>
        /// 公共组件对象
        /// </summary>
        public static readonly FrameworkServices ObjectService = new FrameworkServices();

        /// <summary>
        /// 框架服务组件容器
        /// </summary>
        private IUnityContainer _ComponentContainer;

        /// <summary>
        /// 框架服务组件构造器
        /// </summary>
        public IUnityContainer ComponentContainer
        {
            // The container is created only when first read, so every caller shares the one
            // instance held in _ComponentContainer.
            get
            {
                if (_ComponentContainer == null)
                {
                    _ComponentContainer = new UnityContainer();
                }
                return _ComponentContainer;
            }
        }

        #region 注册模块组件
        /// <summary>
        /// 不需要加载的文件列表
        /// </summary>
        private static readonly string ExcludeFiles = ConfigurationManager.AppSettings["ExcludeFiles"];

        public static void RegComponents()
        {
            //获取文件排除文件列表
            string[] lstExcludeFiles = null;

            //获取目录下所有文件
            string[] files = Directory.GetFiles(Application.StartupPath, "*.dll", SearchOption.AllDirectories);

            //校验排除文件是否为空
            if (!String.IsNullOrEmpty(ExcludeFiles))
            {
                // Entries are separated by '|'. An empty entry, as from a trailing '|', never
                // excludes anything, because CheckFileExclude needs a match index above 0 and
                // IndexOf("") returns 0.
                lstExcludeFiles = ExcludeFiles.Split('|');
            }
            //循环文件
            foreach (string file in files)
            {
                //校验文件是否在排除列表中
                if (!CheckFileExclude(file, lstExcludeFiles))
                {
                    //加载组件
                    RegComponent(file);
                }
            }
        }

        /// <summary>
        /// 校验是否为排除
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="files">排除文件列表</param>
        /// <returns></returns>
        private static Boolean CheckFileExclude(String file, String[] files)
        {
            try
            {
                // With no ExcludeFiles setting, files is null and Array.Find throws; the catch
                // then returns false, so no file is excluded. A match counts only past position 0
                // of the full path. For example, entry "Foo.dll" matches "C:\app\Foo.dll" at index
                // 7.
                return !String.IsNullOrEmpty(Array.Find(files, f => file.IndexOf(f) > 0));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 加载文件中的组件
        /// </summary>
        /// <param name="file">文件</param>
        /// <returns></returns>
        private static Boolean RegComponent(String file)
        {
            // Returns true even when the assembly has no IModuleEntry class. Load, type and
            // constructor failures are traced and return false, so one bad DLL does not stop the
            // scan in RegComponents.
            try
            {
                //加载文件
                Assembly assembly = Assembly.LoadFile(file);
                //获取组件
                Type[] types = assembly.GetExportedTypes();
                //获取模块实体类型
                Type type = Array.Find(types, o => o.IsClass && typeof(IModuleEntry).IsAssignableFrom(o));
                //校验组件是否符合要求
                if (type != null)
                {
                    //注册组件
                    RegModule(Activator.CreateInstance(type) as IModuleEntry);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Callers ignore the result, so this trace is the only record of a DLL that could
                // not be loaded or created.
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 注册模块
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        private static Boolean RegModule(IModuleEntry entry)
        {
            // An exception thrown by a module's InitComponents is traced and returns false; the
            // scan then goes on with the next file.
            try
            {
                //初始化组件
                entry.InitComponents();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        #endregion

        #region 注册组件
        /// <summary>
        /// Each short overload forwards to a fuller one, adding LifetimeStyle.Transient when no
        /// style is given and String.Empty when no name is given.
        /// </summary>
        public void AddComponent<I, T>() where T : I
        {
            AddComponent<I, T>(LifetimeStyle.Transient);
        }

        public void AddComponent<I, T>(string name) where T : I
        {
            AddComponent<I, T>(name, LifetimeStyle.Transient);
        }

        public void AddComponent<I, T>(LifetimeStyle style) where T : I
        {
            AddComponent<I, T>(String.Empty, style);
        }

        public void AddComponent<I, T>(string name, LifetimeStyle style) where T : I
        {
            this.ComponentContainer.RegisterType<I, T>(name, GetLifetimeManager(style));
        }

        public void AddComponent<I>(Type type)
        {
            AddComponent<I>(type, LifetimeStyle.Transient);
        }

        public void AddComponent<I>(Type type, string name)
        {
            AddComponent<I>(type, name, LifetimeStyle.Transient);
        }

        public void AddComponent<I>(Type type, LifetimeStyle style)
        {
            AddComponent<I>(type, String.Empty, style);
        }

        public void AddComponent<I>(Type type, string name, LifetimeStyle style)
        {
            this.ComponentContainer.RegisterType(typeof(I), type, name, GetLifetimeManager(style));
        }

        public void AddComponent(Type type)
        {
            AddComponent(type, LifetimeStyle.Transient);
        }

        public void AddComponent(Type type, string name)
        {
            AddComponent(type, name, LifetimeStyle.Transient);
        }

        public void AddComponent(Type type, LifetimeStyle style)
        {
            AddComponent(type, String.Empty, style);
        }

        public void AddComponent(Type type, string name, LifetimeStyle style)
        {
            // Registers the type against itself, with no interface mapping.
            this.ComponentContainer.RegisterType(type, name, GetLifetimeManager(style));
        }
        /// <summary>
        /// 获取生命周期管理器
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private ITypeLifetimeManager GetLifetimeManager(LifetimeStyle style)
        {
            ITypeLifetimeManager manager = null;
            // The aliases Thread and Singleton equal PerThread and ContainerControlled, so they
            // reach those cases. Any other value, such as an out-of-range cast, leaves manager
            // null.
            switch (style)
            {
                case LifetimeStyle.Transient:
                    manager = new TransientLifetimeManager();
                    break;
                case LifetimeStyle.PerThread:
                    manager = new PerThreadLifetimeManager();
                    break;
                case LifetimeStyle.ExternallyControlled:
                    manager = new ExternallyControlledLifetimeManager();
                    break;
                case LifetimeStyle.ContainerControlled:
                    manager = new ContainerControlledLifetimeManager();
                    break;
            }
            return manager;
        }
        #endregion

        #region 获取对象
        public T GetService<T>()
        {
            // Passes String.Empty, the same name the unnamed AddComponent overloads register with.
            return GetService<T>(String.Empty);
        }

        public T GetService<T>(String name)
        {
            return this.ComponentContainer.Resolve<T>(name);
        }
        #endregion
    }
}
