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
    /// 数据访问接口:ILoginExDAL
    /// </summary>
    public interface ILoginExDAL
    {
        List<LoginVM> GetLoginAccountList(UserInfoVM user);
        UserInfoVM GetLogin(UserInfoVM user);
        List<UserInfoVM> GetUserInfo(UserInfoVM user);
        UserInfoVM GetUserInfoByLogin(UserInfoVM user);
        bool IsHavingUser(UserInfoVM user);
        bool InsertManager(UserInfoVM user);
        LoginVM GetSupervisionLoginVM(LoginVM vm);
        ExperterValidateCodeListDto GetExpertValidateInfo(ExperterValidateDto model);
        ExperterValidateDto GetSmsValidateCodeInfo(ExperterValidateDto model);
        bool InsertExpertSmsValidateCodeInfo(ExperterValidateDto model);
        bool ResetExpertValidateCode(ExperterValidateDto model);
        bool UpdateDeptManagerSupervisionRole(UserInfoVM model);
        bool UpdateValidateCode(ExperterValidateDto model);
    }
}
