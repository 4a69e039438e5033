/*
 * Starts the video-conference client (FMDesktop) for remote presentation, if it is installed, with
 * the user code to join under. The client itself is outside the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 视频会议客户端
    /// </summary>
    public class HSTServiceHelper
    {
        private static readonly HSTServiceHelper instance = new HSTServiceHelper();

        private HSTServiceHelper()
        {
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static HSTServiceHelper Instance()
        {
            return instance;
        }

        /// <summary>
        /// 启动视频会议客户端；未安装或启动失败时返回 false
        /// </summary>
        /// <param name="user">入会用户（UserCode 为入会名称）</param>
        /// <param name="isHost">是否以主持人身份入会</param>
        public bool AutoRunHSTVideoConferencing(UserInfoVM user, bool isHost)
        {
            try
            {
                string[] dirs = new string[]
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)
                };
                foreach (string dir in dirs)
                {
                    if (string.IsNullOrEmpty(dir))
                    {
                        continue;
                    }
                    string exe = Path.Combine(dir, "FMDesktop", "FMDesktop.exe");
                    if (File.Exists(exe))
                    {
                        string args = "\"" + user.UserCode + "\"" + (isHost ? " host" : string.Empty);
                        Process.Start(exe, args);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return false;
        }
    }
}
