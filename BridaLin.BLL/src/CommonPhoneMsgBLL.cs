using System;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.Log.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 公共短信发送BLL层实现：短信网关不在本程序内，每条短信（号码、内容）交给日志
    /// </summary>
    public class CommonPhoneMsgBLL : ICommonPhoneMsgBLL
    {
        /// <summary>
        /// 发送短信（Mobiles 以逗号分隔）
        /// </summary>
        public bool SendSms(NoteConfigVO dto)
        {
            return Send(dto.Mobiles, dto.Content, dto.ModelType);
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
            return Send(string.Join(",", dto.companyPhoneList.Select(s => s.phoneNo)), dto.msgContent, dto.moduleCode);
        }

        private bool Send(string mobiles, string content, string moduleCode)
        {
            string[] phones = (mobiles ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (phones.Length == 0 || string.IsNullOrEmpty(content))
            {
                return false;
            }
            foreach (string phone in phones)
            {
                LogHelper.WriteInfo(string.Format("短信[{0}] {1}：{2}", moduleCode, phone.Trim(), content));
            }
            return true;
        }
    }
}
