using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// CaRenewal 业务接口（实现：CaRenewalService）
    /// </summary>
    public interface ICaRenewalBLL
    {
        CaRenewalModel GetCaRenewalNoSuccess(string cano);
        bool SaveCaRenewalInfo(CaRenewalModel dto);
        bool IsHaveInHandCARenewal(string cano, int type);
        bool UpdateCaWriteState(CaWriteStateDto dto);
        bool UpdateAhcaWriteState(CaWriteStateDto dto);
        bool GetOrderState(CaWriteStateDto dto);
        bool GetOrderStateByNo(CaWriteStateDto dto);
        SystemConfigVM GetConfigByNameForOther(string name);
    }
}
