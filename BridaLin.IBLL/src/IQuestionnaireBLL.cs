using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Questionnaire 业务接口（实现：QuestionnaireBLL, QuestionnaireService）
    /// </summary>
    public interface IQuestionnaireBLL
    {
        bool Insert(QuestionnaireModel model);
        bool IsBidderInsert(string bidderId);
    }
}
