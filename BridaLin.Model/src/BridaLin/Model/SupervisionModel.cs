/*
 * Describes one supervisor of a bid section: name, phone, title, company, login ID, role and
 * department-manager flag, and a submitted flag. It also holds the electronic-signing details
 * (account, flow ID, ID card number, password), an HST account name and nickname, and an int that
 * chooses whether an import adds a signing account.
 */
using System;

namespace BridaLin.Model
{
    public class SupervisionModel
    {
        public string ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 标段
        /// </summary>
        public string BidSectionID { get; set; }
        public string Phone { get; set; }
        public string Title { get; set; }
        public string Company { get; set; }
        /// <summary>
        /// IsSubmit is nullable, so null and 0 are different states to any check that uses
        /// HasValue.
        /// </summary>
        public Nullable<int> IsSubmit { get; set; }
        /// <summary>
        /// 组长 科室管理者1 副组长 3
        /// </summary>
        public string LoginID { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        /// <summary>
        /// IsDeptManager is a non-nullable int that defaults to 0, while Role is nullable, so a
        /// missing role reads as null and not as 0.
        /// </summary>
        public int IsDeptManager { get; set; }
        public Nullable<int> Role { get; set; }


        /// <summary>
        /// 电子签章-账户ID
        /// </summary>
        public string ESignAccountId { get; set; }

        /// <summary>
        /// 电子签章-文件流ID
        /// </summary>
        public string ESignFlowId { get; set; }

        /// <summary>
        /// 签章人身份证
        /// </summary>
        public string IDCardNum { get; set; }

        /// <summary>
        /// 电子签章-密码
        /// </summary>
        public string ESignPwd { get; set; }

        /// <summary>
        /// 华税通-账户名
        /// </summary>
        public string HSTName { get; set; }

        /// <summary>
        /// 华税通-昵称
        /// </summary>
        public string HSTNick { get; set; }
        /// <summary>
        /// 导入结果是否添加电子签章帐号，0--不添加，1--添加
        /// </summary>
        public int IsESign { get; set; }
    }
}
