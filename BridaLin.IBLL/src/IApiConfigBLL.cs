using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ApiConfig 业务接口（实现：ApiConfigBLL, ApiConfigService）
    /// </summary>
    public interface IApiConfigBLL
    {
        bool Insert(ApiConfigVM vm);
        ApiConfigVM GetSetModel(ApiConfigVM vm);
        List<ApiConfigVM> GetSetApiList(ApiConfigVM vm);
    }
}
