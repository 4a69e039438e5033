using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Xml;

namespace AutoUpdate
{
    /// <summary>
    /// 自动更新：下载服务端更新列表并与本地列表比较
    /// </summary>
    public class AppUpdater
    {
        /// <summary>
        /// 服务端更新列表地址（.../UpdateList.xml）
        /// </summary>
        public string UpdaterUrl { get; set; }

        /// <summary>
        /// 下载服务端更新列表到临时目录
        /// </summary>
        public void DownAutoUpdateFile(string downpath)
        {
            if (!Directory.Exists(downpath))
            {
                Directory.CreateDirectory(downpath);
            }
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(UpdaterUrl, Path.Combine(downpath, "UpdateList.xml"));
            }
        }

        /// <summary>
        /// 比较服务端与本地的文件版本，返回需要更新的文件数
        /// </summary>
        /// <param name="serverXmlFile">服务端更新列表</param>
        /// <param name="localXmlFile">本地更新列表</param>
        /// <param name="updateFileList">需要更新的文件（序号 → 文件名、版本、大小）</param>
        public int CheckForUpdate(string serverXmlFile, string localXmlFile, out Hashtable updateFileList)
        {
            updateFileList = new Hashtable();
            if (!File.Exists(localXmlFile) || !File.Exists(serverXmlFile))
            {
                return -1;
            }
            XmlFiles serverXmlFiles = new XmlFiles(serverXmlFile);
            XmlFiles localXmlFiles = new XmlFiles(localXmlFile);
            XmlNode serverFiles = serverXmlFiles.FindNode("//Files");
            if (serverFiles == null)
            {
                return 0;
            }
            int k = 0;
            foreach (XmlNode file in serverFiles.ChildNodes)
            {
                if (file.Attributes == null || file.Attributes["Name"] == null)
                {
                    continue;
                }
                string name = file.Attributes["Name"].Value;
                string newVer = file.Attributes["Ver"] == null ? string.Empty : file.Attributes["Ver"].Value;
                XmlNode local = localXmlFiles.SelectSingleNode("//Files/File[@Name='" + name.Replace("'", "") + "']");
                string oldVer = local == null || local.Attributes["Ver"] == null ? string.Empty : local.Attributes["Ver"].Value;
                Version nv, ov;
                bool isNewer = Version.TryParse(newVer, out nv) && Version.TryParse(oldVer, out ov) ? nv > ov : string.CompareOrdinal(newVer, oldVer) > 0;
                if (local == null || isNewer)
                {
                    string size = file.Attributes["Size"] == null ? string.Empty : file.Attributes["Size"].Value;
                    updateFileList.Add(k, new string[] { name, newVer, size });
                    k++;
                }
            }
            return k;
        }
    }
}
