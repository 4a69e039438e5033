using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Signature record for a bid section, holding the signed file and who must sign next.
    /// </summary>
    public class SignatureRecordVM : BaseVM
    {

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidsectionID { get; set; }

        

        /// <summary>
        /// 签章文件名称
        /// </summary>
        public string FileName { get; set; }


        /// <summary>
        /// 签章文件内容
        /// </summary>
        public byte[] FileContent { get; set; }


        /// <summary>
        /// 签章签名上传表的文件ID
        /// </summary>
        public string UploadFileID { get; set; }

        /// <summary>
        /// 当前评审人ID，格式json  
        /// 当是单独专家循环签字时值为专家ID,
        /// 当流程为集体签字时值为空；集体订单结束更新专家ID与单独专家循环签字的专家ID，附专家签字状态。
        /// </summary>
        public string CurrentSignaturer { get; set; }

        /// <summary>
        /// 评审人ID签章时间，格式json。用于专家是否签字
        /// </summary>
        public Nullable<DateTime> CheckOutTime { get; set; }

        /// <summary>
        /// 签章结果,集体签章对专家进行状态结果赋值
        /// </summary>
        public string SignatureResult { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creater { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> CreateTime { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string Updater { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public Nullable<DateTime> UpdateTime { get; set; }

        /// <summary>
        /// 备注/签章失败提示等信息
        /// </summary>
        public string Remark { get; set; }
    }
}
