using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidderExtractRecord 业务接口（实现：BidderExtractRecordBLL, BidderExtractRecordService）
    /// </summary>
    public interface IBidderExtractRecordBLL
    {
        bool Insert(BidderExtractRecordModel model);
        List<BidderExtractRecordVM> GetRecordList(BidderExtractRecordVM vm);
    }
}
