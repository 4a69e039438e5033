namespace BridaLin.ViewModel
{
    /// <summary>
    /// Signature record for one person in a section, with the e-signature flow state.
    /// </summary>
    public class ElectronicSignatureVM : BaseVM
    {
        public string ID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// No comment here says whom this ID belongs to; read it with PersonType.
        /// </summary>
        public string PersonID { get; set; }
        /// <summary>
        /// 人物类型人数与经办人0：人物类型1：经办人
        /// </summary>
        public string PersonType { get; set; }

        /// <summary>
        /// 投标人名称同步时修改此名
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 角色 总分工:5大类11小类项目经理、技术负责人、组长、设计负责人、现场负责人、贸易负责人、组员、其他、技术人员、调查员、供货商
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// 手印图片
        /// </summary>
        public byte[] NameImage { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IdCardNum { get; set; }

        /// <summary>
        /// 身份
        /// </summary>
        public int UserRole { get; set; }

        /// <summary>
        ///账号ID
        /// </summary>
        public string ESignAccountId { get; set; }

        /// <summary>
        /// 电子签章关键字
        /// </summary>
        public int ESignSort { get; set; }

        /// <summary>
        /// 流程编号
        /// </summary>
        public string ESignFlowId { get; set; }

        /// <summary>
        /// 在线地址
        /// </summary>
        public string ESignOnlineUrl { get; set; }

        /// <summary>
        /// 电子签章状态(签字状态 0 未签字 1 已签字)
        /// </summary>
        public int ESignStatus { get; set; }

        /// <summary>
        /// 电子签章状态名称(签字状态 0 未签字 1 已签字)
        /// </summary>
        public string ESignStatusName { get; set; }

        /// <summary>
        /// 电子签章设置密码
        /// </summary>
        public string ESignPwd { get; set; }
    }
}
