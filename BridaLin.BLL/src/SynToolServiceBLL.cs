/*
 * Passes synchronization project records straight to an ISynToolServiceDAL: it reads one by
 * project ID, saves a SynProjectModel and updates one by project ID. The data layer is either
 * injected or created as a SynToolServiceDAL, and each result comes back unchanged.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    public class SynToolServiceBLL : ISynToolServiceBLL
    {
        private readonly ISynToolServiceDAL dal;

        public SynToolServiceBLL(ISynToolServiceDAL _dal)
        {
            this.dal = _dal;
        }

        public SynToolServiceBLL()
        {
            this.dal = new SynToolServiceDAL();
        }

        public SynProjectModel GetSynProjectModel(string ProjectID)
        {
            return dal.GetSynProjectModel(ProjectID);
        }

        public bool SaveSynProjectModel(SynProjectModel Model)
        {
            return dal.SaveSynProjectModel(Model);
        }

        public bool UpdateSynProject(string ProjectID)
        {
            return dal.UpdateSynProject(ProjectID);
        }
    }
}
