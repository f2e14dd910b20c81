/*
 * Keeps a list of email account settings, one selected entry and a pending state (Add, Update or
 * Delete), and reads or writes the whole list as one serialized file, by default Config.db in the
 * Config folder under Application.StartupPath. Loading assigns DataList, whose setter selects the
 * first entry flagged Default. Save first applies the pending state through UpdateData, then
 * writes the list, keeping any previous file as a .tmp backup until the write succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace Fitness.Design.Classic.Editor
{
    public class EmailConfigManager
    {
        private IList<ConfigData> _DataList;

        public IList<ConfigData> DataList
        {
            get
            {
                if (_DataList == null)
                {
                    _DataList = new List<ConfigData>();
                }
                return _DataList;
            }
            set
            {
                _DataList = value;

                //从这些配制中找到Default值为true的配制设置为当当前活动配制
                ConfigData entity = GetEntity();
                if (entity != null)
                {
                    Current = entity;
                    // Marking Update means a later Save will not append the selected entry a
                    // second time.
                    CurrentState = DataState.Update;
                }
            }
        }

        private ConfigData _Current;

        public ConfigData Current
        {
            get
            {
                // Reading Current with nothing selected creates a blank entry and sets the state
                // to Add, so the next Save appends it.
                if (_Current == null)
                {
                    CreateNew();
                }
                return _Current;
            }
            set
            {
                _Current = value;
            }
        }

        public DataState CurrentState
        {
            get;
            set;
        }

        public bool Load()
        {
            return Load("Config.db");
        }

        public bool Load(string _Name)
        {
            return Load(_Name, Application.StartupPath + @"\Config");
        }

        /// <summary>
        /// Returns true only when the folder and file exist and the file is non-empty; otherwise
        /// DataList and Current are left as they were.
        /// </summary>
        public bool Load(string _Name, string _Path)
        {
            bool result = false;
            string fileName = _Path + @"\" + _Name;
            //1.如果存在该路径
            if (Directory.Exists(_Path))
            {
                //2.并存在该文件
                if (File.Exists(fileName))
                {
                    FileStream stream = new FileStream(fileName, FileMode.Open);
                    //3.并这个文件不为空
                    if (stream.Length > 0)
                    {
                        byte[] data = new byte[stream.Length];
                        using (BinaryReader br = new BinaryReader(stream))
                        {
                            br.Read(data, 0, data.Length);
                            //4.反序列化对象
                            DataList = Tools.DeserializeObject<IList<ConfigData>>(data, true);
                            result = true;
                            br.Close();
                        }
                    }
                    stream.Close();
                }
            }
            return result;
        }

        public bool Save()
        {
            return Save("Config.db");
        }

        public bool Save(string _Name)
        {
            return Save(_Name, Application.StartupPath + @"\Config");
        }

        /// <summary>
        /// Example: a new manager with no file and a filled-in Current in Add state appends
        /// Current, writes a one-entry list, switches the state to Update and returns true.
        /// </summary>
        public bool Save(string _Name, string _Path)
        {
            bool result = false;
            UpdateData();
            string fileName = _Path + @"\" + _Name;
            //1.如果不存在该路径
            if (!Directory.Exists(_Path))
            {
                //2.创建该路径
                Directory.CreateDirectory(_Path);
            }
            //3.如果文件存在
            if (File.Exists(fileName))
            {
                //4.将原来文件生成备份文件
                File.Move(fileName, fileName + ".tmp");
            }
            //5.创建一个新文件
            FileStream stream = new FileStream(fileName, FileMode.Create);
            //创建一个写入文件对象
            BinaryWriter write = new BinaryWriter(stream);
            try
            {
                //6.写入二进制文件
                write.Write(Tools.SerializeObject<IList<ConfigData>>(DataList, true));
                //7.成功则删除上一个备份文件
                File.Delete(fileName + ".tmp");
                result = true;
            }
            catch
            {
                write.Close();
                // A backup exists only if a file was there before, so on a first save the newly
                // created file is left in place.
                if (File.Exists(fileName + ".tmp"))
                {
                    File.Delete(fileName);
                    File.Move(fileName + ".tmp", fileName); //如果有异常则恢复原来文件。
                }
            }
            finally
            {
                write.Close();
            }

            return result;
        }

        /// <summary>
        /// Selects the entry with the given ID as Current; the pending state is not changed.
        /// </summary>
        public bool Find(Guid _Key)
        {
            bool result = false;
            if (DataList != null)
            {
                ConfigData entity = null;
                entity = GetEntity(_Key);
                if (entity != null)
                {
                    Current = entity;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Both lookups cast DataList to List&lt;ConfigData&gt; to use Find, which returns the
        /// first match or null, so they rely on DataList holding a List&lt;ConfigData&gt;.
        /// </summary>
        private ConfigData GetEntity(Guid _Key)
        {
            var list = DataList as List<ConfigData>;
            ConfigData entity = null;
            entity = list.Find(delegate(ConfigData Item) {
                return (Item.ID == _Key);
            });
            return entity;
        }

        /// <summary>
        /// Only the first entry flagged Default is returned.
        /// </summary>
        private ConfigData GetEntity()
        {
            var list = DataList as List<ConfigData>;
            ConfigData entity = null;
            entity = list.Find(delegate(ConfigData Item) {
                return (Item.Default == true);
            });
            return entity;
        }

        /// <summary>
        /// New entries get a fresh Guid, empty strings, SMTPPort 0 and Default true.
        /// </summary>
        private void CreateNew()
        {
            CurrentState = DataState.Add;
            Current = new ConfigData();
            Current.ID = Guid.NewGuid();
            Current.UserName = "";
            Current.UserCaption = "";
            Current.EmailAdd = "";
            Current.PassWord = "";
            Current.SMTPAdd = "";
            Current.Default = true;
            Current.EnableSsl = false;
        }

        /// <summary>
        /// Appends Current by reference; exceptions from the list propagate to the caller.
        /// </summary>
        private bool AddItem()
        {
            bool result = false;
            try
            {
                DataList.Add(Current);
                CurrentState = DataState.Update;
                result = true;
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Succeeds only when an entry with Current's ID is already in the list.
        /// </summary>
        private bool Update()
        {
            bool result = false;
            ConfigData entity = GetEntity(Current.ID);
            if (entity != null)
            {
                entity = Current;
                CurrentState = DataState.Update;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Removes Current by reference; the state stays Delete, so a later Save calls Remove again
        /// and finds nothing.
        /// </summary>
        private bool Delete()
        {
            bool result = false;
            try
            {
                DataList.Remove(Current);
                result = true;
            }
            catch
            {
                throw;
            }
            return result;
        }

        private void UpdateData()
        {
            switch (CurrentState)
            {
                case DataState.Add:
                    AddItem();
                    break;
                case DataState.Update:
                    Update();
                    break;
                case DataState.Delete:
                    Delete();
                    break;
                default:
                    break;
            }
        }


    }
}
