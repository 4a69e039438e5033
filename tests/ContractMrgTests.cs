using BridaLin.Common.Utility;
using BridaLin.Proxy.Utility;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// ContractMrg 的代理模式选择
    /// </summary>
    [Collection("config.txt")]
    public class ContractMrgTests
    {
        [Fact]
        public void ProxyModeDefaultApiChoosesApiOtherwiseLocal()
        {
            string saved = GlobalInI.ProxyModeDefault;
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                Assert.Equal(EnumConnectMode.API, ContractMrg.ProxyMode);
                GlobalInI.ProxyModeDefault = "Remote";
                Assert.Equal(EnumConnectMode.Local, ContractMrg.ProxyMode);
                GlobalInI.ProxyModeDefault = null;
                Assert.Equal(EnumConnectMode.Local, ContractMrg.ProxyMode);
            }
            finally
            {
                GlobalInI.ProxyModeDefault = saved;
            }
        }
    }
}
