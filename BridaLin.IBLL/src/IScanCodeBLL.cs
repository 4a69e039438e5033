using System.Collections.Generic;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ScanCode 业务接口（实现：ScanCodeBLL, ScanCodeService）
    /// </summary>
    public interface IScanCodeBLL
    {
        string GetUserRoleByUserId(string parameter);
        EsignatureResultDto GetUserRoleByUserIdNew(string companyid, string agencyid, string userid);
        string GetScanCodeDecryptData(Dictionary<string, object> paramters);
        string GetScanCodeResult(Dictionary<string, object> paramters);
    }
}
