/*
 * Helpers for the editor: binary serialization of objects to byte arrays with an optional
 * reversible byte scrambling, XML serialization to and from files, reflective creation of one
 * fixed type, and reading and writing text on the Windows Forms clipboard. SerializeObject and
 * DeserializeObject form a pair: a buffer written with IsEncryption true must be read back with
 * IsEncryption true, because Encryption appends a key byte that only Decrypt strips. GetObject and
 * SetObject are instance methods while the rest are static, so those two need a Tools instance.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Net.Mail;
using System.Net.Mime;
using System.IO;

namespace Fitness.Design.Classic.Editor
{
    public class Tools
    {
        /// <summary>
        /// Same as passing false for IsEncryption.
        /// </summary>
        public static byte[] SerializeObject<T>(T destObject)
        {
            return SerializeObject<T>(destObject, false);
        }
        public static byte[] SerializeObject<T>(T destObject, bool IsEncryption)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            byte[] bufforTeam = null; 
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, destObject);
                // After Serialize the stream length is the whole payload and the position sits at
                // its end, so the stream is rewound before being copied out.
                bufforTeam = new byte[stream.Length];
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                stream.Read(bufforTeam, 0, bufforTeam.Length);
                
            }
            byte[] res = null;
            if (IsEncryption)
            {
                res = Encryption(bufforTeam);
            }
            else
            {
                res = bufforTeam;
            }
            return res;
        }
        public static T DeserializeObject<T>(byte[] serializedData)
        {
            return DeserializeObject<T>(serializedData,false);
        }
        public static T DeserializeObject<T>(byte[] serializedData,bool IsEncryption)
        {
            byte[] bufforTeam = null;
            if (IsEncryption)
            {
                bufforTeam = Decrypt(serializedData);
            }
            else
            {
                bufforTeam = serializedData;
            }
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            T obj;
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // The bytes are written first and the stream is rewound, because Deserialize reads
                // from the current position.
                stream.Write(bufforTeam, 0, bufforTeam.Length);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                obj = (T)formatter.Deserialize(stream);
            }

            return obj;
        }
        /// <summary>
        /// Base64-encodes the input, takes the UTF-8 bytes of that text and XORs each with one key
        /// byte from 2 to 253 chosen by a Random seeded with the current millisecond, then appends
        /// the key as the last byte. Example: 3 input bytes become 4 Base64 characters, so the
        /// result is 5 bytes, the last being the key.
        /// </summary>
        public static byte[] Encryption(byte[] Value)
        {
            string str = Convert.ToBase64String(Value);
            byte[] strBytes = Encoding.UTF8.GetBytes(str);
            byte[] res = new byte[strBytes.Length + 1];
            Random r = new Random(DateTime.Now.Millisecond);
            byte k = (byte)r.Next(2, 254);
            int i = 0;
            foreach (byte bt in strBytes)
            {
                res[i] = (byte)(bt ^ k);
                i++;
            }
            res[i] = k;
            return res;
        }
        /// <summary>
        /// Reverses Encryption: reads the key from the last byte, XORs every byte before it, and
        /// decodes the recovered UTF-8 text from Base64 back to the original bytes.
        /// </summary>
        public static byte[] Decrypt(byte[] Value)
        {
            byte[] res = new byte[Value.Length -  1];
            byte k = Value[Value.Length - 1];
            int i = 0;
            foreach (byte bt in Value)
            {
                res[i] = (byte)(bt ^ k);
                i++;
                // Stops before the key byte, so only the payload is written into the result.
                if (i == Value.Length - 1)
                {
                    break;
                }
            }
            string str;
            byte[] strBytes;
            str = Encoding.UTF8.GetString(res);
            strBytes = Convert.FromBase64String(str);
            return strBytes;
        }

        /// <summary>
        /// T only sets the cast; the created type is fixed by the string and loaded from the
        /// executing assembly, so T must be compatible with that type.
        /// </summary>
        public static T CreateInstance<T>()
        {
            T t = (T)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("Fitness.Design.Classic.Editor.EmailConfigManager");
            return t;
        }
        /// <summary>
        /// Builds a serializer for typeof(T) and reads the whole XML document from the file.
        /// </summary>
        public T GetObject<T>(string FileName)
        {
            T obj = default(T);
            System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (StreamReader reader = new StreamReader(FileName))
            {
                obj = (T)xmlSer.Deserialize(reader);
            }
            return obj;
        }
        /// <summary>
        /// StreamWriter with a path creates the file or overwrites an existing one.
        /// </summary>
        public void SetObject<T>(T Obj, string FileName)
        {
            System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (StreamWriter writer = new StreamWriter(FileName))
            {
                xmlSer.Serialize(writer, Obj);
            }
        }

        /// <summary>
        /// Returns false when the clipboard holds no data object, has no Text format, or any
        /// clipboard call throws.
        /// </summary>
        public static bool CanGetText()
        {
            try
            {
                System.Windows.Forms.IDataObject cdata;
                cdata = System.Windows.Forms.Clipboard.GetDataObject();
                if ((object)cdata == null) return false;
                return cdata.GetDataPresent(System.Windows.Forms.DataFormats.Text);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        ///　set a string to clipboard
        /// </summary>
        /// <param name="strText"></param>
        /// <returns>true is right</returns>
        public static bool SetTextToClipboard(string strText)
        {
            // Null or empty text leaves the clipboard untouched and returns false; so does any
            // exception while setting it.
            if ((strText != null) && (strText.Length > 0))
            {
                try
                {
                    System.Windows.Forms.DataObject ido = new System.Windows.Forms.DataObject();
                    ido.SetData(System.Windows.Forms.DataFormats.UnicodeText, true, strText);
                    // The true argument keeps the data on the clipboard after the application
                    // exits.
                    System.Windows.Forms.Clipboard.SetDataObject(ido, true);
                    return true;
                }
                catch
                { }
            }
            return false;
        }
        /// <summary>
        /// get a text from clipboard
        /// </summary>
        /// <returns>string</returns>
        public static string GetTextFromClipboard()
        {
            try
            {
                System.Windows.Forms.IDataObject cdata;
                cdata = System.Windows.Forms.Clipboard.GetDataObject();
                if (cdata.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText))
                {
                    return ((string)(cdata.GetData(System.Windows.Forms.DataFormats.UnicodeText)));
                }
            }
            catch { }
            return null;
        }
    }
}
