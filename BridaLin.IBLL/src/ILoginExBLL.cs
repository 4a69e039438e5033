using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// LoginEx 业务接口（实现：LoginExBLL, LoginExService）
    /// </summary>
    public interface ILoginExBLL
    {
        List<LoginVM> GetLoginAccountList(UserInfoVM user);
        UserInfoVM GetUserInfoByLogin(UserInfoVM user);
        UserInfoVM GetLogin(UserInfoVM user);
        List<UserInfoVM> GetUserInfo(UserInfoVM user);
        bool IsHavingUser(UserInfoVM user);
        UnifiedUserDTO GetUserByDTO(UserManageDto dto);
        bool InsertManager(UserInfoVM user);
        bool GetUserRoleByUserId(string userId);
        LoginVM GetSupervisionLoginVM(LoginVM vm);
        BiddingSubInfoModel GetBidderInfoByID(UserInfoVM user);
        UnifiedUserDTO GetUserBySSO(UnifiedUserDTO dto);
        UnifiedUserDTO GetForCALogin(CompanyCaDto dto);
        CompanyCaDto GetForCADto(string caCode);
        bool UpdateDeptManagerSupervisionRole(UserInfoVM vm);
        bool RecordUserLoginLog(SystemLogDTO systemLog);
        bool InsertExpertSmsValidateCodeInfo(ExperterValidateDto dto);
        ExperterValidateDto GetSmsValidateCodeInfo(ExperterValidateDto dto);
        bool UpdateValidateCode(ExperterValidateDto dto);
        bool ResetExpertValidateCode(ExperterValidateDto dto);
        ExperterValidateCodeListDto GetExpertValidateInfo(ExperterValidateDto dto);
    }
}
