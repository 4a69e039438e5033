using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// PriceEvalDetails 业务接口（实现：PriceEvalDetailsBLL, PriceEvalDetailsService）
    /// </summary>
    public interface IPriceEvalDetailsBLL
    {
        bool AddPriceEvalDetails(PriceEvalModel model);
        PriceEvalModel GetPriceEvalDetails(string bidSectionID);
    }
}
