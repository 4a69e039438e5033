using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// CommonPhoneMsg 业务接口（实现：CommonPhoneMsgService）
    /// </summary>
    public interface ICommonPhoneMsgBLL
    {
        bool SendSms(NoteConfigVO dto);
        bool SendSmsV2(SmsDto dto);
    }
}
