using System;
using System.Linq;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 公共短信发送BLL层实现（每个接收号码记一条短信记录）
    /// </summary>
    public class CommonPhoneMsgBLL : ICommonPhoneMsgBLL
    {
        private readonly IPhoneMsgDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonPhoneMsgBLL()
        {
            this.dal = new PhoneMsgDAL();
        }

        /// <summary>
        /// 发送短信（Mobiles 以逗号分隔）
        /// </summary>
        public bool SendSms(NoteConfigVO dto)
        {
            return Send(dto.Mobiles, dto.Content, dto.ModelType, dto.CompanyCode, dto.SendUserName);
        }

        /// <summary>
        /// 发送短信（V2）
        /// </summary>
        public bool SendSmsV2(SmsDto dto)
        {
            if (dto.companyPhoneList == null)
            {
                return false;
            }
            return Send(string.Join(",", dto.companyPhoneList.Select(s => s.phoneNo)), dto.msgContent, dto.moduleCode, dto.sendCompanyId, null);
        }

        private bool Send(string mobiles, string content, string moduleCode, string companyId, string creator)
        {
            if (string.IsNullOrEmpty(mobiles) || string.IsNullOrEmpty(content))
            {
                return false;
            }
            bool result = true;
            foreach (string phone in mobiles.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()))
            {
                result &= dal.Insert(new PhoneMsgModel
                {
                    PhoneMsgID = Guid.NewGuid().ToString(),
                    ModuleCode = moduleCode,
                    MsgContent = content,
                    PhoneNo = phone,
                    SendCompanyId = companyId,
                    Creator = creator,
                    CreateTime = DateTime.Now
                });
            }
            return result;
        }
    }
}
