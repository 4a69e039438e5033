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
    /// 数据访问接口:IBidderExtractRecordDAL
    /// </summary>
    public interface IBidderExtractRecordDAL
    {
        List<BidderExtractRecordVM> GetRecordList(BidderExtractRecordVM model);
        bool Insert(BidderExtractRecordModel model);
    }
}
