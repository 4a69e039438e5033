/*
 * Carries a user's profile, login settings and connection details. Inheriting from BaseVM, the
 * same object also holds a page index, page size and total count.
 */
using System;
using BridaLin.ViewModel;

namespace BridaLin.ViewModel
{
/// <summary>
/// Serialization covers every field, including the inherited paging values, the picture bytes and
/// the password fields.
/// </summary>
[Serializable]
public class UserInfoModel:BaseVM
{
        #region ...
        public string UserId { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string UserCompany { get; set; }
        public string UserPosition { get; set; }
        public string UserBriefIntroduction { get; set; }
        /// <summary>
        /// Stored as a nullable int, so the value is limited to int's range, at most 2,147,483,647,
        /// and leading zeros are not kept.
        /// </summary>
        public int? UserTelephone { get; set; }
        public string UserAddress { get; set; }
        public int? UserGroup { get; set; }
        public string UserProfessional { get; set; }
        public byte[] UserPicture { get; set; }
        public int? UserStatus { get; set; }
        public string UserCardID { get; set; }
        public string UserCA { get; set; }
        /// <summary>
        /// Also a nullable int, with the same range limit and no leading zeros.
        /// </summary>
        public int? UserQQ { get; set; }
        public string UserMailbox { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? UpdateTime { get; set; }
        public string Memo { get; set; }
        public string LoginId { get; set; }
        public string UserPwd { get; set; }
        public string Department { get; set; }
        public string EnterpriseID { get; set; }
         /// <summary>
        /// 登录类型 本地登录/域账户登录
        /// </summary>
        public int LoginType { get; set; }
        /// <summary>
        /// 节点权限
        /// </summary>
        public bool NodeAuthority { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string Companyid { get; set; }

        /// <summary>
        /// 是否是本公司
        /// </summary>
        public int IsMain { get; set; }

        /// <summary>
        /// 是否保存密码
        /// </summary>
        public int IsSavePwd { get; set; }

        /// <summary>
        /// 是否是自动登录
        /// </summary>
        public int IsAutoRun { get; set; }

        /// <summary>
        /// ClientID
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// 智慧场景登录ip地址
        /// </summary>
        public string SceneURL { get; set; }

        /// <summary>
        /// Ftp账号
        /// </summary>
        public string FtpAcc { get; set; }

        /// <summary>
        /// Ftp密码
        /// </summary>
        public string FtpPwd { get; set; }
       #endregion
}
}
