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
    }
}
