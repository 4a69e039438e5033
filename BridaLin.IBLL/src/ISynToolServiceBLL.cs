using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SynToolService 业务接口（实现：SynToolServiceBLL, SynToolServiceService）
    /// </summary>
    public interface ISynToolServiceBLL
    {
        SynProjectModel GetSynProjectModel(string ProjectID);
        bool SaveSynProjectModel(SynProjectModel Model);
        bool UpdateSynProject(string ProjectID);
    }
}
