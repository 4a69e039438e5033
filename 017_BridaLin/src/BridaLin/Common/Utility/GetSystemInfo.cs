using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 本机信息（网卡 MAC、IP、硬盘/CPU/主板序列号），写入投标文件信息与登录日志；取不到时返回空串
    /// </summary>
    public static class GetSystemInfo
    {
        /// <summary>
        /// 第一块已连接的非回环网卡的 MAC 地址，如 00-1A-2B-3C-4D-5E
        /// </summary>
        public static string GetNetCardMAC()
        {
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                        && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
                if (nic == null)
                {
                    return string.Empty;
                }
                return string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 本机第一个 IPv4 地址
        /// </summary>
        public static string Get_UserIP()
        {
            try
            {
                IPAddress ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return ip == null ? string.Empty : ip.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 硬盘序列号
        /// </summary>
        public static string GetHardDiskID()
        {
            return IsWindows ? ReadWmic("diskdrive", "SerialNumber") : ReadFirstFile("/sys/block/sda/device/serial", "/sys/block/vda/serial", "/sys/block/nvme0n1/device/serial");
        }

        /// <summary>
        /// CPU 编号
        /// </summary>
        public static string GetCPUNumber()
        {
            if (IsWindows)
            {
                return ReadWmic("cpu", "ProcessorId");
            }
            try
            {
                string line = File.Exists("/proc/cpuinfo") ? File.ReadAllLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("Serial") || l.StartsWith("model name")) : null;
                return line == null ? string.Empty : line.Substring(line.IndexOf(':') + 1).Trim();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 主板序列号
        /// </summary>
        public static string GetBaseBoardNumber()
        {
            return IsWindows ? ReadWmic("baseboard", "SerialNumber") : ReadFirstFile("/sys/class/dmi/id/board_serial", "/sys/class/dmi/id/product_uuid");
        }

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// 用 wmic 读取一项硬件属性（输出第二行起的第一个非空值）
        /// </summary>
        private static string ReadWmic(string alias, string property)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("wmic", alias + " get " + property)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (Process p = Process.Start(info))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit(5000);
                    return output.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                        .Skip(1).Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 读取第一个存在且可读的文件内容
        /// </summary>
        private static string ReadFirstFile(params string[] files)
        {
            foreach (string file in files)
            {
                try
                {
                    if (File.Exists(file))
                    {
                        string text = File.ReadAllText(file).Trim();
                        if (text.Length > 0)
                        {
                            return text;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return string.Empty;
        }
    }
}
