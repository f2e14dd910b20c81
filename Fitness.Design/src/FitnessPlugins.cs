/*
 * Builds the main form and its plugins from the assemblies listed in PluginsList.xml. The first
 * read of MainForm loads that list and uses the first exported IContainerBase type it can create
 * as the form. It then scans each listed assembly for plugins, context menus and menu items,
 * places plugins into containers in the order stored in configuration records, and links menu
 * items into their menus. Finally it writes records for newly seen types in one transaction.
 * ContextMenus and ContextMenuItems are cleared for each assembly, so menus are linked only within
 * the assembly that defines them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Fitness.IDesign;
using Fitness.Model;
using Fitness.Module;
using System.IO;
using System.Diagnostics;

namespace Fitness.Design
{
    /// <summary>
    /// 自定义插件程序
    /// </summary>
    public class FitnessPlugins
    {
        /// <summary>
        /// Stays null until CreateContainer succeeds. While it is null, each read of MainForm
        /// reruns the whole load sequence.
        /// </summary>
        private static Form mainform;
        /// <summary>
        /// 从XML文件中按行加载所有需要使用的插件信息
        /// </summary>
        private static void Load()
        {
            // Cleared first so that a repeated Load does not duplicate entries.
            pluginsList.Clear();
            doc.Load(
                System.IO.Path.Combine(
                    System.Windows.Forms.Application.StartupPath,
                    @"PluginsList.xml"));
            XmlNode root = doc.SelectSingleNode("Root");
            // Each child of Root needs Title, Description, Assembly and Version elements. If one
            // is missing, SelectSingleNode returns null and the InnerText read throws, and nothing
            // here catches it.
            foreach (XmlNode node in root.ChildNodes)
            {
                PluginsInfo info = new PluginsInfo()
                    {
                        Title = node.SelectSingleNode("Title").InnerText,
                        Description = node.SelectSingleNode("Description").InnerText,
                        Assembly = node.SelectSingleNode("Assembly").InnerText,
                        Version = node.SelectSingleNode("Version").InnerText
                    };
                pluginsList.Add(info);
            }
        }
        /// <summary>
        /// 主窗体
        /// </summary>
        public static System.Windows.Forms.Form MainForm
        {
            get
            {
                if (mainform == null)
                {
                    //加载所有插件，并返回对应的容器
                    Load();

                    // The order matters: plugins are placed into containers reached through
                    // MainContainer, and AddConfig stores the records queued while the plugins
                    // were created.
                    CreateContainer();
                    CreatePlugins();
                    AddConfig();
                }
                return mainform;
            }
        }
        private static void CreateContainer()
        {
            foreach (var plugins in pluginsList)
            {
                try
                {
                    // Assembly paths in the XML are relative to the startup folder.
                    Assembly lib = System.Reflection.Assembly.LoadFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, plugins.Assembly));

                    Type[] proTypes = lib.GetExportedTypes();
                    Type iType = Array.Find(proTypes,
                        o => typeof(IContainerBase).IsAssignableFrom(o));

                    // If an assembly exports no IContainerBase type, iType is null and
                    // CreateInstance throws. That case and a failed cast to Form are traced, and
                    // the next assembly is tried. The first success ends the loop.
                    IContainerBase coninterface = System.Activator.CreateInstance(iType) as IContainerBase;
                    if (coninterface != null)
                    {
                        mainform = (System.Windows.Forms.Form)coninterface;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
        }
        public static void CreatePlugins()
        {
            //遍历所有插件节点
            foreach (var plugins in pluginsList)
            {
                try
                {
                    Assembly lib = Assembly.LoadFile(Path.Combine(Application.StartupPath, plugins.Assembly));
                    // GetPlugins clears and refills ContextMenus and ContextMenuItems for this
                    // assembly, so MapContextMenus has to run straight after it.
                    List<IPlugins> plugs = GetPlugins(lib.ManifestModule.Name, lib.GetExportedTypes());

                    //先映射所有的菜单类型上下文菜单，并将菜单插入到
                    MapContextMenus();
                    foreach (IPlugins plug in plugs)
                    {
                        //初始化所有自动加载的对象（并且分配到相应的容器中）
                        if (plug.AutoLoad)
                        {
                            // Only AutoLoad plugins are initialized here, with a null argument.
                            // The first one in load order whose ParentType is TabButtonContainer
                            // becomes the default plugin, unless a default is already set.
                            plug.Initialize(null);

                            if (plug.ParentType == ContainerStyle.TabButtonContainer
                                && CommonData.DefaultPlugins == null)
                            {
                                CommonData.DefaultPlugins = plug;
                            }
                        }

                        if (plug.ParentType == ContainerStyle.RibbonMenuButtonContainer)
                        {
                            IMenuButton imenu = plug as IMenuButton;
                            // A menu button gets a context menu only when a menu with the same
                            // MenuButtonType was found in the same assembly.
                            if (imenu != null && ContextMenus.ContainsKey(imenu.MenuButtonType))
                            {
                                imenu.ButtonContextMenu = ContextMenus[imenu.MenuButtonType];
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
        }
        private static readonly XmlDocument doc = new XmlDocument();
        private static readonly List<PluginsInfo> pluginsList = new List<PluginsInfo>();

        /// <summary>
        /// Exposes the live list, which Load clears and refills.
        /// </summary>
        public static List<PluginsInfo> Plugins
        {
            get { return pluginsList; }
        }

        //下面数据存储的是所有的已存在的插件容器对象、上下文菜单对象，
        //并非需要实例化的插件对象
        private static readonly Dictionary<MenuButtonType, IContextMenu> ContextMenus = new Dictionary<MenuButtonType, IContextMenu>();
        /// <summary>
        /// Menu items of the current assembly, in configuration order, waiting for MapContextMenus
        /// to attach them.
        /// </summary>
        private static readonly List<IContextMenuItem> ContextMenuItems = new List<IContextMenuItem>();

        /// <summary>
        /// Each pending item whose MenuButtonType has a menu is placed as follows. An item without
        /// a ParentName joins the menu's top-level list. An item with a ParentName looks up its
        /// parent by Name among the pending items and makes sure that parent is top-level; if the
        /// item is a ToolStripMenuItem, it is then added to the parent's DropDownItems. For
        /// example, a parent P with children C1 and C2 gives one top-level P holding C1 and C2.
        /// Items whose menu or parent is missing are left out.
        /// </summary>
        private static void MapContextMenus()
        {
            if (ContextMenus.Count == 0) return;

            foreach (IContextMenuItem item in ContextMenuItems)
            {
                if (ContextMenus.ContainsKey(item.MenuButtonType))
                {
                    //找到任意上下文菜单
                    if (ContextMenus[item.MenuButtonType].MenuItems == null)
                        ContextMenus[item.MenuButtonType].MenuItems =
                            new List<IContextMenuItem>();
                    if (String.IsNullOrEmpty(item.ParentName))
                    {
                        //菜单类型上下文菜单添加菜单项
                        if (!ContextMenus[item.MenuButtonType].MenuItems.Contains(item))
                        {
                            ContextMenus[item.MenuButtonType].MenuItems.Add(item);
                        }
                    }
                    else
                    {
                        //下级菜单
                        //找到对应的上级菜单项
                        IContextMenuItem parentItem =
                            ContextMenuItems.Find(menu => menu.Name.Equals(item.ParentName));
                        if (parentItem != null)
                        {
                            if (!ContextMenus[item.MenuButtonType].MenuItems.Contains(parentItem))
                            {
                                ContextMenus[item.MenuButtonType].MenuItems.Add(parentItem);
                            }

                            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                            if (menuItem != null)
                            {
                                parentItem.DropDownItems.Add(menuItem);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据 类型数组集合，创建对象并分配到相应的上下文菜单或插件容器中
        /// 此处只是创建对象实例，但并未初始化Initialize。另，返回的容器对象集合，只是返回自动加载的容器对象
        /// </summary>
        private static List<IPlugins> GetPlugins(string file, IEnumerable<Type> objs)
        {
            List<IPlugins> result = new List<IPlugins>();
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

            //获取当前DLL的配置根节点
            List<PluginsConfig> cfgList = new List<PluginsConfig>();
            try
            {
                // Single quotes in the module file name are doubled so the name fits inside the
                // quoted filter. If the query fails, cfgList stays empty and every type then gets
                // a new record.
                cfgList = BLL.PluginsConfig.GetList(string.Format("AssemblyName='{0}'", file.Replace("'", "''"))) ?? new List<PluginsConfig>();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            //创建对象（容器或IPlugins对象）
            List<IPlugins> pluginList = new List<IPlugins>();

            try
            {
                ContextMenus.Clear();
                ContextMenuItems.Clear();

                foreach (Type obj in objs)
                {
                    try
                    {
                        // Abstract types and non-classes are skipped. A type that implements
                        // IPlugins but not IContextMenu is treated as a plugin, even if it also
                        // implements IContextMenuItem. A second IContextMenu with the same
                        // MenuButtonType makes Dictionary.Add throw; the inner catch traces this
                        // and moves on to the next type.
                        if (obj.IsClass && !obj.IsAbstract)
                        {
                            //插件容器对象
                            if (typeof(IPlugins).IsAssignableFrom(obj)
                                  && !typeof(IContextMenu).IsAssignableFrom(obj))
                            {
                                IPlugins interfaceObj = Activator.CreateInstance(obj) as IPlugins;
                                if (interfaceObj == null) continue;

                                // Plugins with AddContainer set to false are created and then
                                // discarded.
                                if (interfaceObj.AddContainer)
                                {
                                    result.Add(interfaceObj);
                                    AddPlugToDb(file, cfgList, interfaceObj.GetType());
                                }
                            }
                            else if (typeof(IContextMenu).IsAssignableFrom(obj))
                            {
                                //添加上下文菜单
                                IContextMenu interfaceObj = Activator.CreateInstance(obj) as IContextMenu;
                                if (interfaceObj == null) continue;

                                ContextMenus.Add(interfaceObj.MenuButtonType, interfaceObj);
                            }
                            else if (typeof(IContextMenuItem).IsAssignableFrom(obj))
                            {
                                //添加上下文菜单项
                                IContextMenuItem interfaceObj = Activator.CreateInstance(obj) as IContextMenuItem;
                                if (interfaceObj == null) continue;

                                menuItems.Add(interfaceObj);
                                AddPlugToDb(file, cfgList, interfaceObj.GetType());
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                    }
                }

                // Sorts by SequenceID, then PluginsName: for example (2,B), (1,C), (1,A) becomes
                // A, C, B. This order decides the order in which plugins enter containers and menu
                // items are attached.
                cfgList.Sort((cfg1, cfg2) =>
                                 {
                                     int i = cfg1.SequenceID.CompareTo(cfg2.SequenceID);
                                     return i != 0 ? i : cfg1.PluginsName.CompareTo(cfg2.PluginsName);
                                 });
                foreach (var config in cfgList)
                {
                    // Configuration records are matched to instances by simple type name only.
                    IPlugins plugs = result.Find(item => item.GetType().Name.Equals(config.PluginsName));
                    if (plugs != null)
                    {
                        IPluginsContainer panel = null;
                        // Bottom-bar and ribbon-menu containers are reached through the base
                        // layout container's indexer, and other styles come straight from
                        // MainContainer. If no container is returned, panel.Add throws and the
                        // outer catch ends placement for the rest of this assembly.
                        if (plugs.ParentType == ContainerStyle.BottomBarContainer
                            || plugs.ParentType == ContainerStyle.RibbonMenuButtonContainer)
                        {
                            panel = ((IContainerBase)MainContainer.GetContainer(ContainerStyle.BaseLayoutContainer))[plugs.ParentType];
                        }
                        else
                            panel = MainContainer.GetContainer(plugs.ParentType);

                        panel.Add(plugs);
                        pluginList.Add(plugs);
                    }
                    else
                    {
                        IContextMenuItem contextmenu =
                            menuItems.Find(item => item.GetType().Name.Equals(config.PluginsName));
                        if (contextmenu != null)
                        {
                            ContextMenuItems.Add(contextmenu);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "----------\n" + ex.StackTrace);
            }

            // Holds only the plugins actually placed into a container, in configuration order.
            return pluginList;
        }

        private static void AddPlugToDb(string file, List<PluginsConfig> cfgList, Type type)
        {
            try
            {
                // A record is created only for a type name not yet configured for this assembly.
                // It is queued in dbConfig for AddConfig and appended to cfgList, so the later
                // sort and placement include it.
                PluginsConfig cfg = cfgList.Find(item => item.PluginsName.Equals(type.Name));
                if (cfg == null)
                {
                    cfg = new PluginsConfig()
                             {
                                 PluginsID = Guid.NewGuid(),
                                 AssemblyName = file,
                                 PluginsName = type.Name
                             };
                    dbConfig.Add(cfg);
                    cfgList.Add(cfg);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Records waiting to be inserted, gathered across all assemblies.
        /// </summary>
        private static List<PluginsConfig> dbConfig = new List<PluginsConfig>();
        private static void AddConfig()
        {
            // All queued records are inserted in one transaction, and any failure rolls it back.
            // The queue is cleared either way, so failed records are not retried here, though a
            // later scan would queue them again because no stored record matches them.
            BLL.PluginsConfig.BeginTransaction();
            try
            {
                foreach (var cfg in dbConfig)
                {
                    BLL.PluginsConfig.Add(cfg);
                }
                BLL.PluginsConfig.Commit();
                dbConfig.Clear();
            }
            catch (Exception ex)
            {
                BLL.PluginsConfig.Rollback();
                dbConfig.Clear();
                Trace.WriteLine(ex);
            }
        }
    }
}
