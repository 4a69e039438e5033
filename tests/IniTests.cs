using System;
using System.IO;
using BridaLin.Common.Utility;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// OprateIniHelper 读写程序目录下的 config.txt（[Root] 节）
    /// </summary>
    [Collection("config.txt")]
    public class IniTests
    {
        private static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");

        [Fact]
        public void ReadsAndWritesRootKeysOfConfigTxt()
        {
            File.WriteAllText(IniPath, "[Other]\nSkin=9\n[Root]\nSkin=2\nToolTest = 1\n");
            try
            {
                Assert.Equal("2", OprateIniHelper.Read("Skin"));
                Assert.Equal("1", GlobalInI.ToolTest);
                Assert.Equal("", OprateIniHelper.Read("Missing"));

                Assert.True(OprateIniHelper.Write("Skin", "3"));
                Assert.True(OprateIniHelper.Write("TenderUrl", "https://127.0.0.1/services/api/ToolService/"));
                Assert.Equal("3", OprateIniHelper.Read("Skin"));
                Assert.Equal("https://127.0.0.1/services/api/ToolService/", GlobalInI.TenderUrl);
                Assert.Equal("9", OprateIniHelper.ReadIniData("Other", "Skin", "", IniPath));
            }
            finally
            {
                File.Delete(IniPath);
            }
        }

        [Fact]
        public void WithoutConfigTxtReadIsEmptyAndWriteFails()
        {
            File.Delete(IniPath);
            Assert.Equal("", OprateIniHelper.Read("Skin"));
            Assert.False(OprateIniHelper.Write("Skin", "1"));
            Assert.False(File.Exists(IniPath));
        }
    }
}
