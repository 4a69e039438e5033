/*
 * Decides whether an update should run. It reads the local UpdateList.xml for the entry program
 * and server URL, then has AppUpdater download the server's UpdateList.xml into a temp folder for
 * this application. It then compares the downloaded list with the local one. When no files differ
 * it launches the entry program with the given arguments. When an update exists and that program
 * is running, the user must confirm first.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace AutoUpdate
{
    public class UpdateHelper
    {
        /// <summary>
        /// 判断主程序是否在进程中
        /// </summary>
        public static bool mainAppExeInProcess(string EntryPoint)
        {
            Process[] myProcesses = System.Diagnostics.Process.GetProcesses();
            foreach (Process item in myProcesses)
            {
                // Compares case-insensitively by adding ".exe" to the process name, so process
                // "Client" matches "client.EXE"; an EntryPoint that includes a folder never
                // matches.
                if (item.ProcessName.ToLower() + ".exe" == EntryPoint.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否需要自动更新
        /// </summary>
        public static bool NeedUpdate(ref string EntryPoint, ref string tempUpdatePath, string argsment)
        {
            XmlFiles XmlFile;
            string strUpdaterListFilePath = Path.Combine(Application.StartupPath, "UpdateList.xml");
            // Cleared up front so the caller sees an empty path if reading the local config fails.
            tempUpdatePath = string.Empty;
            try
            {
                XmlFile = new XmlFiles(strUpdaterListFilePath);
                EntryPoint = XmlFile.GetNodeValue("//Application//EntryPoint");
            }
            catch
            {
                MessageBox.Show("自动更新配置文件出错!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string url = XmlFile.GetNodeValue("//Url");
            AppUpdater oAutoUpdater = new AppUpdater();
            oAutoUpdater.UpdaterUrl = url + "/UpdateList.xml";
            try//与服务端连接，
            {
                // The folder name embeds the applicationId attribute, so each application
                // downloads into its own folder under UpdateTemp.
                tempUpdatePath = Application.StartupPath + "\\UpdateTemp\\_" + XmlFile.FindNode("//Application").Attributes["applicationId"].Value + "_y_x_m_\\";
                oAutoUpdater.DownAutoUpdateFile(tempUpdatePath);
            }
            catch
            {
                try
                {
                    //服务器连接超时，尝试二次连接
                    frmAutoConnect frmConn = new frmAutoConnect();
                    frmConn.ShowDialog();
                    if (frmConn.DialogResult == DialogResult.Yes)
                    {
                        // The retry is recursive: each Yes reruns the whole check, including
                        // re-reading the local list, until the download succeeds or the user
                        // declines.
                        return NeedUpdate(ref EntryPoint, ref tempUpdatePath, argsment);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    MessageBox.Show("与服务器连接超时!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            Hashtable htUpdateFile;
            string FilePath = tempUpdatePath + "\\UpdateList.xml";
            // If the download left no list in the temp folder, no update is reported.
            if (!File.Exists(FilePath))
            {
                return false;
            }
            // The decision uses the count CheckForUpdate returns, while the branch below tests the
            // file table it outputs.
            bool isNeedUpdate = oAutoUpdater.CheckForUpdate(FilePath, strUpdaterListFilePath, out htUpdateFile) > 0;
            if (htUpdateFile.Count == 0)
            { //没有需要更新的文件，启动主程序
                if (!string.IsNullOrEmpty(EntryPoint))
                {
                    // The program starts only if it exists beside this updater; either way
                    // isNeedUpdate is returned afterwards.
                    if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EntryPoint)))
                    {
                        Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EntryPoint), argsment);
                    }
                }
            }
            else if (isNeedUpdate && mainAppExeInProcess(EntryPoint))
            {
                // Answering No returns false, so the running program is left alone and no update
                // proceeds.
                return MessageBox.Show("若要升级,将关闭所有客户端,是否继续升级?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
            }
            return isNeedUpdate;
        }
    }
}
