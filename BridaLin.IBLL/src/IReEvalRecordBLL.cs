using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ReEvalRecord 业务接口（实现：ReEvalRecordBLL, ReEvalRecordService）
    /// </summary>
    public interface IReEvalRecordBLL
    {
        bool Insert(ReEvalRecordModel mod);
    }
}
