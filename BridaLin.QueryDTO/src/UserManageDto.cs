/*
 * Carries a user's working context: name and id, login and admin models, pending steps, the
 * current bid section and step, a leader flag, a return url, a unified user object, a
 * government-procurement flag and the committee type.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// CommitteeType is an int that reads 0 when unset, the same as the documented evaluator
    /// committee.
    /// </summary>
    public class UserManageDto
    {
        public string name { get; set; }
        public string id { get; set; }
        public LoginModel loginModel { get; set; }
        public SysAdminModel sysAdminModel { get; set; }
        /// <summary>
        /// 用户Id 获取用户需要办理的事项
        /// </summary>
        public List<NoevalStepModel> lsNoevalStep { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string bidID { get; set; }

        /// <summary>
        /// 步骤Id
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 组长 IsLeader
        /// </summary>
        public int IsLeader { get; set; }

        /// <summary>
        /// 返回地址
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// 统一用户对象
        /// </summary>
        public UnifiedUserDTO unifiedUserDTO { get; set; }
        /// <summary>
        /// 是不是政采项目
        /// </summary>
        public bool IsGovPur { get; set; }

        /// <summary>
        /// 委员会 0  是评委，1 是磋商委员会，2是谈判员
        /// </summary>
        public int CommitteeType { get; set; }
    }
}
