using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// DecryptStatus 业务接口（实现：DecryptStatusBLL, DecryptStatusService）
    /// </summary>
    public interface IDecryptStatusBLL
    {
        bool Insert(DecryptStatusModel model);
        DecryptStatusModel GetDecryptStatusModel(DecryptStatusModel model);
        int GetDecryptStatusById(DecryptStatusModel mod);
        bool SetStatusById(DecryptStatusModel mod);
        List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto);
        bool UpdateDecryptStatus(DecryptStatusModel mod);
        int GetDecryptingCount(DecryptStatusModel mod);
        int GetDecryptedCount(DecryptStatusModel mod);
        bool UpdateOverTimeFailture(DecryptStatusModel mod);
        List<DecryptStatusModel> GetDecryptNodeList(DecryptStatusModel mod);
    }
}
