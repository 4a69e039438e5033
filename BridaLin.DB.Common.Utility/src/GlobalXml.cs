/*
 * Reads the enterprise ID from Enterprise.xml in the application's base directory, loading the
 * file into a new DataSet on every access. It returns "" when the file is missing, cannot be read
 * or has no rows.
 */
using System;
using System.Data;
using System.IO;
using BridaLin.Log.Utility;


namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 获取全局配置文件XML
    /// </summary>
    public class GlobalXml
    {
        private static string XmlPath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Enterprise.xml");
            }
        }
        /// <summary>
        /// 企业编号
        /// </summary>
        public static string EnterpriseID
        {
            get
            {
                DataSet ds = new DataSet();
                if (!File.Exists(XmlPath))
                    return "";

                try
                {
                    ds.ReadXml(XmlPath);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row of the first table is used; a missing EnterpriseID
                        // column throws, and the catch then leads to "".
                        return ds.Tables[0].Rows[0]["EnterpriseID"].ToString();
                    }
                }
                catch
                {
                }

                return "";
            }
        }



    }
}
