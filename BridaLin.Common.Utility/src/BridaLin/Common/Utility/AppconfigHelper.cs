/*
 * Reads and writes appSettings entries of the running application's configuration, and pulls a WCF
 * client endpoint address out of the same file parsed as raw XML. The GetAppSetting overloads read
 * through ConfigurationManager.AppSettings. The SetAppSetting overloads open the executable's
 * configuration, change it and save it to disk; nothing here refreshes the read side after a save.
 * GetServiceModelAddress skips the configuration system and loads the file named by AppPath
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Configuration;
using System.Xml;
using System.Windows.Forms;

namespace BridaLin.Common.Utility
{
    public class AppconfigHelper
    {
        //定义程序的配置文件,它是XML格式的文本
        static public string AppPath
        {
            get
            {
                var appdomain = System.AppDomain.CurrentDomain;
                // The path joins the base directory with only the file name of the configured
                // config file, so a config file set up in another folder is still looked for in
                // the base directory.
                return Path.Combine(appdomain.BaseDirectory, Path.GetFileName(appdomain.SetupInformation.ConfigurationFile));
            }
        }        /// <summary>
                 /// 获取配置中的某个Key的值
                 /// </summary>
                 /// <param name="sKey"></param>
                 /// <returns></returns>
        static public string GetAppSetting(string sKey)
        {
            // A missing key gives an empty string, and a present value is trimmed of surrounding
            // whitespace.
            string sValue = string.Empty;
            if (ConfigurationManager.AppSettings.AllKeys.Contains(sKey))
            {
                sValue = ConfigurationManager.AppSettings[sKey].Trim();
            }
            return sValue;
        }        /// <summary>
                 /// 获取配置中所有Key的值
                 /// </summary>
                 /// <returns></returns>
        static public Dictionary<string, string> GetAppSetting()
        {
            var dict = new Dictionary<string, string>();
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                // Values are trimmed the same way as in the single-key overload.
                dict.Add(key, ConfigurationManager.AppSettings[key].Trim());
            }
            return dict;
        }        /// <summary>
                 /// 获取配置中的某个Key的值
                 /// </summary>
                 /// <param name="sKey"></param>
                 /// <param name="defaultValue"></param>
                 /// <returns></returns>
        static public string GetAppSetting(string sKey, string defaultValue)
        {
            // Unlike the one-argument overload, a found value is not trimmed; the default is
            // returned when the key is absent or its value is null.
            string sValue = defaultValue;
            if (ConfigurationManager.AppSettings.AllKeys.Contains(sKey))
            {
                sValue = ConfigurationManager.AppSettings[sKey];
            }
            if (sValue == null)
            {
                sValue = defaultValue;
            }
            return sValue;
        }        /// <summary>
                 /// 设置配置中的某个Key的值
                 /// </summary>
                 /// <param name="sKey"></param>
                 /// <param name="sValue"></param>
        static public bool SetAppSetting(string sKey, string sValue)
        {
            try
            {
                // Opens the configuration for the executable rather than a user level, appends a
                // missing key or overwrites an existing one, then Save writes the file. Any
                // exception, such as the file not being writable, is swallowed and reported as
                // false.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (!config.AppSettings.Settings.AllKeys.Contains(sKey))
                {
                    config.AppSettings.Settings.Add(sKey, sValue);
                }
                else
                {
                    config.AppSettings.Settings[sKey].Value = sValue;
                }
                config.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }        /// <summary>
                 /// 设置配置中多个Key的值
                 /// </summary>
                 /// <param name="dict"></param>
        static public bool SetAppSetting(Dictionary<string, string> dict)
        {
            try
            {
                // A null or empty dictionary returns false without opening or saving the
                // configuration. Otherwise all keys are applied and written in one Save call, so a
                // failure on any key returns false.
                if (dict == null || dict.Count == 0)
                    return false;
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                foreach (string sKey in dict.Keys)
                {
                    if (!config.AppSettings.Settings.AllKeys.Contains(sKey))
                    {
                        config.AppSettings.Settings.Add(sKey, dict[sKey]);
                    }
                    else
                    {
                        config.AppSettings.Settings[sKey].Value = dict[sKey];
                    }
                }
                config.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }        /// <summary>
                 /// 从配置文件中获取服务地址
                 /// </summary>
                 /// <returns></returns>
        static public string GetServiceModelAddress(string sEndpointName)
        {
            XmlDocument xDoc = new XmlDocument();
            // Clearing the resolver stops the loader from fetching external resources, such as
            // DTDs, that the file references.
            xDoc.XmlResolver = null;
            try
            {
                xDoc.Load(AppPath);
                XmlNode xNode = xDoc.SelectSingleNode("//system.serviceModel//client");
                // Because the expression begins with //, it is evaluated from the document root
                // rather than under the client node. The first endpoint with that name anywhere in
                // the file is taken; for the name svc the query is //endpoint[@name='svc'].
                XmlElement xEle = (XmlElement)xNode.SelectSingleNode(string.Format("//endpoint[@name='{0}']", sEndpointName));
                if (xEle != null)
                    return xEle.GetAttribute("address");
            }
            catch (Exception)
            {
            }
            // Several cases end here with an empty string: a missing client node (its null
            // dereference is caught), a missing endpoint, an unreadable file, or an invalid XPath
            // such as one built from a name containing an apostrophe.
            return "";
        }
    }
}
