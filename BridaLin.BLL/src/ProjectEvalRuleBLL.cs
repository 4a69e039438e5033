/*
 * Converts each evaluation rule view model to its stored model before insert or update, and
 * converts a found stored model back on single-id reads. Deletes and booleans pass straight
 * through to the data layer, which either constructor fixes for the object's lifetime.
 */
using System;

namespace BridaLin.BLL
{
    using IBLL;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    /// <summary>
    /// Business wrapper over IProjectEvalRuleDAL mapping ProjectEvalRuleVM to and from
    /// ProjectEvalRuleModel.
    /// </summary>
    public class ProjectEvalRuleBLL : IProjectEvalRuleBLL
    {
        private readonly IProjectEvalRuleDAL dal;
        /// <summary>
        /// Any IProjectEvalRuleDAL can be supplied here; the readonly field cannot be swapped
        /// afterwards.
        /// </summary>
        public ProjectEvalRuleBLL(IProjectEvalRuleDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Parameterless form binds to the concrete ProjectEvalRuleDAL.
        /// </summary>
        public ProjectEvalRuleBLL()
        {
            this.dal = new ProjectEvalRuleDAL();
        }
        public bool Insert(ProjectEvalRuleVM viewModel)
        {
            ProjectEvalRuleModel model = viewModel.ToModel<ProjectEvalRuleVM, ProjectEvalRuleModel>();
            return this.dal.Insert(model);
        }
        public bool Update(ProjectEvalRuleVM viewModel)
        {
            ProjectEvalRuleModel model = viewModel.ToModel<ProjectEvalRuleVM, ProjectEvalRuleModel>();
            return this.dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            // Ids arrive as strings, unlike Delete's Guid, and are forwarded without parsing or
            // validation here.
            return this.dal.MultiDelete(ids);
        }
        public ProjectEvalRuleVM GetVM(Guid id)
        {
            // Lookup is by Guid only; a found model is mapped to a fresh view model.
            ProjectEvalRuleModel model = this.dal.GetModel(id);
            // Returns null when no rule has the id.
            if (model != null) return model.ToModel<ProjectEvalRuleModel, ProjectEvalRuleVM>(); else return null;
        }
    }
}
