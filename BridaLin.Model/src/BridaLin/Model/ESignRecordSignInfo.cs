using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 签到记录电子签章信息
    /// </summary>
    public class ESignRecordSignInfo
    {
    }
}
