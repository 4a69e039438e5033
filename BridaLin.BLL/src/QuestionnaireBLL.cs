/*
 * Business layer for questionnaires. It stores answers and checks whether a bidder has already
 * submitted one, passing both calls to an IQuestionnaireDAL.
 */
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class QuestionnaireBLL : IQuestionnaireBLL
    {
        private readonly IQuestionnaireDAL dal;

        public QuestionnaireBLL(IQuestionnaireDAL _dal)
        {
            dal = _dal;
        }

        public QuestionnaireBLL()
        {
            dal = new QuestionnaireDAL();
        }

        public bool Insert(QuestionnaireModel model)
        {
            return dal.Insert(model);
        }

        public bool IsBidderInsert(string bidderId)
        {
            // The DAL's bool is returned as is; no deduplication happens here.
            return dal.IsBidderInsert(bidderId);
        }
    }
}
