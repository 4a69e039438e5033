/*
 * Converts objects to and from XML with XmlSerializer, either as in-memory strings or as files. It
 * also fills a DataClearModel from an XML file by matching its property names against attribute
 * and element names. The methods are independent statics with no shared state. On failure, the
 * string serializer rethrows, the loaders return default(T), SaveToXML returns false, and
 * GetClearInfoByXML records the message in ErrorMsg.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Linq;

namespace BridaLin.Common.Utility
{
    public class XMLHelp
    {
        /// <summary>
        /// Serializes obj into a MemoryStream using a serializer built for the given type, then
        /// reads the bytes back as UTF-8 text; serialization errors reach the caller.
        /// </summary>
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
                // Serialize leaves the position at the end of the stream, so without rewinding,
                // ReadToEnd would return an empty string.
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
                throw;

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
        /// Encodes the string as UTF-8 bytes and deserializes T from them. An empty string or any
        /// exception (malformed XML, unexpected root, null input) yields null, because T is
        /// constrained to a class.
        /// </summary>
        public static T LoadFromXmlStr<T>(string xml) where T : class
        {
            FileStream stream = null;
            try
            {

                // LINQ Count() over the string's characters; a null string throws here and ends up
                // in the catch that returns null.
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
                // GetDirectoryName gives an empty string for a bare file name, so a directory is
                // created only when the path has one; CreateDirectory also creates missing parent
                // folders.
                string dir = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // FileMode.Create overwrites an existing file. The serializer uses the runtime
                // type of obj, so a null obj throws at GetType and the method returns false.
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
            // A missing file returns default(T) without opening anything: null for reference
            // types, zero for numeric types.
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
    

        /// <summary>
        /// 读取工程量清单文件（XML）的项目信息：按 DataClearModel 的属性名（不区分大小写）取文件中第一个同名的
        /// 属性或元素的值；文件读不出时 ErrorMsg 为错误信息
        /// </summary>
        public static BridaLin.Model.DataClearModel GetClearInfoByXML(string fileName)
        {
            // The model is created before the try block, so callers always receive an instance; on
            // failure it keeps whatever values were already set, plus ErrorMsg.
            BridaLin.Model.DataClearModel model = new BridaLin.Model.DataClearModel();
            try
            {
                System.Xml.Linq.XDocument doc;
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    doc = System.Xml.Linq.XDocument.Load(stream);
                }
                // The root and all its descendants in document order, so "first" below means the
                // earliest in the file.
                var elements = doc.Root.DescendantsAndSelf().ToList();
                foreach (var property in typeof(BridaLin.Model.DataClearModel).GetProperties())
                {
                    // Skipped so that file content can never fill the field reserved for the read
                    // error.
                    if (property.Name == "ErrorMsg")
                    {
                        continue;
                    }
                    // Attributes on any element are searched first, matching local names
                    // case-insensitively. Only when no attribute matches is a leaf element used.
                    // For example, with property Code and the XML <a code="1"><Code>2</Code></a>,
                    // the value is "1".
                    string value = elements.SelectMany(e => e.Attributes())
                        .Where(a => string.Equals(a.Name.LocalName, property.Name, StringComparison.OrdinalIgnoreCase))
                        .Select(a => a.Value).FirstOrDefault();
                    if (value == null)
                    {
                        value = elements.Where(e => !e.HasElements && string.Equals(e.Name.LocalName, property.Name, StringComparison.OrdinalIgnoreCase))
                            .Select(e => e.Value).FirstOrDefault();
                    }
                    if (value == null)
                    {
                        continue;
                    }
                    if (property.PropertyType == typeof(int))
                    {
                        int number;
                        // A value that is not an integer leaves the int property unchanged instead
                        // of failing the whole read.
                        if (int.TryParse(value.Trim(), out number))
                        {
                            property.SetValue(model, number, null);
                        }
                    }
                    else
                    {
                        property.SetValue(model, value.Trim(), null);
                    }
                }
            }
            catch (Exception ex)
            {
                model.ErrorMsg = "工程量清单文件读取失败：" + ex.Message;
            }
            return model;
        }
    }
}
