/*
 * Defines the carriers for SMS notices: phone entries, a messaging-device configuration, a project
 * message with its recipients, a phone lookup by bid section, and a camelCase message with its own
 * recipient type. PhoneMsgDto and SmsDto carry the same kind of content. SmsDto fixes both its
 * module code and sending company ID in getters, while PhoneMsgDto lets the sending company be
 * set.
 */
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 公司电话
    /// </summary>
    public class CompanyPhoneDto
    {
        public string CompanyId { get; set; }

        public string PhoneNo { get; set; }
    }


    /// <summary>
    /// 短信猫配置
    /// </summary>
    public class NoteConfigVO
    {
        public string CompanyCode { get; set; }

        public string UserCode { get; set; }

        public string Pwd { get; set; }

        /// <summary>
        /// Mobiles is one string rather than a list.
        /// </summary>
        public string Mobiles { get; set; }

        public string Content { get; set; }

        public string SendUserName { get; set; }

        public string SendUserId { get; set; }

        public string SendIP { get; set; }

         public string ModelType { get; set; }
    }

    /// <summary>
    /// 短信Dto
    /// </summary>
    public class PhoneMsgDto
    {
        /// <summary>
        /// 项目Id
        /// </summary>
        public string ProjectId { get; set; }

        /// <summary>
        /// 项目名字
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 公司电话List
        /// </summary>
        public List<CompanyPhoneDto> CompanyPhoneList { get; set; }

        /// <summary>
        /// 发送公司ID
        /// </summary>
        public string SendCompanyId { get; set; }

        /// <summary>
        /// 默认000000
        /// </summary>
        public string ModuleCode {
            // Returns a constant and has no setter, so every message reports the same module code
            // and callers cannot change it.
            get {
                return "000000";
            }
        }

        /// <summary>
        /// 短信内容
        /// </summary>
        public string MsgContent { get; set; }
    }

    /// <summary>
    /// Pairs a phone number with a bid section ID as lookup input.
    /// </summary>
    public class QueryPhoneMsgDto
    {
        /// <summary>
        ///  电话号码
        /// </summary>
        public string PhoneNo { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
    }

    /// <summary>
    /// 短信Dto
    /// </summary>
    public class SmsDto
    {
        /// <summary>
        /// 短信内容
        /// </summary>
        public string msgContent { get; set; }

        /// <summary>
        /// 默认000000
        /// </summary>
        public string moduleCode {
            get {
                return "000000";
            }
        }

        /// <summary>
        /// 发送公司ID
        /// </summary>
        public string sendCompanyId { get {
            // Like moduleCode, returns a fixed string with no setter, so the sending company
            // cannot be chosen per message through this type.
            return "00000000-0000-0000-0000-000000000000";
        } }

        /// <summary>
        /// 接收者的telephone
        /// </summary>
        public List<SmsBidderDto> companyPhoneList { get; set; }
    }

    /// <summary>
    /// Mirrors CompanyPhoneDto with camelCase names, matching SmsDto's casing.
    /// </summary>
    public class SmsBidderDto {
        /// <summary>
        /// 接收者的BidderId
        /// </summary>
        public string companyId { get; set; }

        /// <summary>
        /// 接收者的telephone
        /// </summary>
        public string phoneNo { get; set; }
    }
}
