using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IDecryptStatusDAL
    /// </summary>
    public interface IDecryptStatusDAL
    {
        List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto model);
        List<DecryptStatusModel> GetDecryptNodeList(DecryptStatusModel model);
        DecryptStatusModel GetDecryptStatusById(Guid id);
        DecryptStatusModel GetDecryptStatusModel(DecryptStatusModel model);
        int GetDecryptedCount(DecryptStatusModel model);
        int GetDecryptingCount(DecryptStatusModel model);
        bool Insert(DecryptStatusModel model);
        bool SetStatusById(DecryptStatusModel model);
        bool UpdateDecryptStatus(DecryptStatusModel model);
        bool UpdateOverTimeFailture(DecryptStatusModel model);
    }
}
