using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Linq;

namespace BridaLin.Common.Utility
{
    public class XMLHelp
    {
        public static String SaveToXMLString(Type type, object obj)
        {

            FileStream stream = null;
            try
            {
                MemoryStream Memstream = new MemoryStream();
                XmlSerializer xml = new XmlSerializer(type);
                try
                {
                    xml.Serialize(Memstream, obj); //序列化对象
                }
                catch (InvalidOperationException)
                {
                    throw;
                }
                Memstream.Position = 0;
                StreamReader sr = new StreamReader(Memstream, Encoding.UTF8);
                String Str;
                Str = sr.ReadToEnd();

                sr.Dispose();
                Memstream.Dispose();
                return Str;
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Close();
                }
                return ""; 

            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        public static T LoadFromXmlStr<T>(string xml) where T : class
        {
            FileStream stream = null;
            try
            {

                if (xml.Count() > 0)
                {
                    XmlSerializer xmlser = new XmlSerializer(typeof (T));

                    //将XML内容读取到字节组中 并转化为流
                    byte[] XMLByte = Encoding.UTF8.GetBytes(xml);
                    MemoryStream MStream = new MemoryStream(XMLByte);

                    return (T) xmlser.Deserialize(MStream); //反序列化对象

                }
                else
                {
                    return default(T);
                }

            }
            catch (Exception)
            {
                return default(T);

            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// 序列化对象并保存到XML文件
        /// </summary>
        public static bool SaveToXML(string filePath, object obj)
        {
            try
            {
                string dir = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(obj.GetType()).Serialize(stream, obj);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 从XML文件反序列化对象，文件不存在或格式不对时返回默认值
        /// </summary>
        public static T LoadFromXml<T>(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return default(T);
            }
            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
