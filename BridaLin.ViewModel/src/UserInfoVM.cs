/*
 * Holds one system user's profile: identity and contact details, a numeric group code for the
 * role, a numeric review status, login credentials, a CA serial, photo bytes, site and project
 * context for on-site hosts, and bank details. It inherits from BaseVM and has no behaviour.
 * UserTelephone and UserQQ are int?, so they only hold values up to 2147483647 and cannot keep
 * leading zeros, while Phone is a string that keeps any text.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Marked Serializable so runtime serializers such as BinaryFormatter can copy it; that also
    /// needs BaseVM to be serializable, or serialization throws at runtime. Every auto-property
    /// backing field is included, among them the UserPicture byte array. On a new instance
    /// NodeAuthority starts false and LoginType starts 0.
    /// </summary>
    [Serializable]
    public class UserInfoVM : BaseVM
    {
        /// <summary>
        /// 数据表主键标识
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 所属公司
        /// </summary>
        public string UserCompany { get; set; }
        /// <summary>
        /// 岗位
        /// </summary>
        public string UserPosition { get; set; }
        /// <summary>
        /// 员工简介
        /// </summary>
        public string UserBriefIntroduction { get; set; }
        /// <summary>
        /// 座机
        /// </summary>
        public int? UserTelephone { get; set; }
        /// <summary>
        /// 公司地址
        /// </summary>
        public string UserAddress { get; set; }
        /// <summary>
        /// 用户组别（0.系统管理员，1.资格预审评审专家，2.监督人，3.复审评审专家，4.唱标人，5.投标人，6.数据采集管理员，7.抽标设置人）
        /// </summary>
        public int? UserGroup { get; set; }
        /// <summary>
        /// 员工特长
        /// </summary>
        public string UserProfessional { get; set; }
        /// <summary>
        /// 员工照片
        /// </summary>
        public byte[] UserPicture { get; set; }
        /// <summary>
        /// 用户当前状态（0.待审核，1.已审核，2.审核失败，-1.已插入数据库，但未通过身份认证）
        /// </summary>
        public int? UserStatus { get; set; }
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string UserCardID { get; set; }
        /// <summary>
        /// CA证书锁序列号
        /// </summary>
        public string UserCA { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        public int? UserQQ { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string UserMailbox { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 专家登录ID
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// 专家登录密码
        /// </summary>
        public string UserPwd { get; set; }


        /// <summary>
        /// 专家所在部门
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 所属企业ID(关联TB_Enterprise.EnterpriseID)
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 登录类型
        /// </summary>
        public int LoginType { get; set; }
        /// <summary>
        /// 结点权限(是否可以评定阶段进入专家)
        /// </summary>
        public bool NodeAuthority { get; set; }

        /// <summary>
        /// 企业代码(与企业名称/电子交易平台id对应)
        /// </summary>
        public string CompanyID { get; set; }

        /// <summary>
        /// 现场Url
        /// </summary>
        public string SceneURL { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 委员账号
        /// </summary>
        public string FtpAcc { get; set; }
        /// <summary>
        /// 委员账号密码
        /// </summary>
        public string FtpPwd { get; set; }
        /// <summary>
        /// 现场唱表人ID
        /// </summary>
        public string HSTName { get; set; }
        /// <summary>
        /// 现场主持人登录标段
        /// </summary>
        public string BidSectionId { get; set; }
        /// <summary>
        /// 现场主持人登录项目
        /// </summary>
        public string ProjectId { get; set; }

        /// <summary>
        /// The four bank members are plain strings without doc comments; nothing here checks their
        /// format, and they start null.
        /// </summary>
        public string BankName { get; set; }
        public string BankCard { get; set; }
        public string BankPro { get; set; }
        public string BankCity { get; set; }
    }
}
