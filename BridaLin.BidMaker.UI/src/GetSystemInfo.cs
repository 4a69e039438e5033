using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 读取本机信息（网卡、硬盘、CPU、主板、IP），用于登录日志和投标文件的机器特征
    /// </summary>
    public static class GetSystemInfo
    {
        /// <summary>
        /// 第一块在用网卡的 MAC 地址（XX-XX-XX-XX-XX-XX），取不到时为空串
        /// </summary>
        public static string GetNetCardMAC()
        {
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && n.OperationalStatus == OperationalStatus.Up
                        && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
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
        /// 硬盘（系统盘）序列号，取不到时为空串
        /// </summary>
        public static string GetHardDiskID()
        {
            return ReadFirst("/sys/block/sda/device/serial", "/sys/block/vda/serial", "/sys/block/nvme0n1/device/serial", "/etc/machine-id");
        }

        /// <summary>
        /// CPU 标识，取不到时为空串
        /// </summary>
        public static string GetCPUNumber()
        {
            string id = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            if (!string.IsNullOrEmpty(id))
            {
                return id;
            }
            try
            {
                if (File.Exists("/proc/cpuinfo"))
                {
                    string line = File.ReadAllLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name"));
                    if (line != null)
                    {
                        return line.Substring(line.IndexOf(':') + 1).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// 主板序列号，取不到时为空串
        /// </summary>
        public static string GetBaseBoardNumber()
        {
            return ReadFirst("/sys/class/dmi/id/board_serial", "/sys/class/dmi/id/product_uuid");
        }

        /// <summary>
        /// 本机的第一个 IPv4 地址（非回环），没有时为 127.0.0.1
        /// </summary>
        public static string Get_UserIP()
        {
            try
            {
                IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName())
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                if (ip != null)
                {
                    return ip.ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// 依次读取系统信息文件，返回第一个非空内容
        /// </summary>
        private static string ReadFirst(params string[] files)
        {
            foreach (string file in files)
            {
                try
                {
                    if (File.Exists(file))
                    {
                        string text = File.ReadAllText(file).Trim();
                        if (!string.IsNullOrEmpty(text))
                        {
                            return text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return string.Empty;
        }
    }
}
