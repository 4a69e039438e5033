using System;
namespace BridaLin.Model
{
    /// <summary>
    /// 符合性评审报告实体类
    /// </summary>
    public class ConformReportModel
    {
        #region Model
        /// <summary>
        /// 符合性报告ID 唯一ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 标识Flag     标段ID+模板ID组合 
        /// </summary>
        public Guid FlagID { get; set; }
        /// <summary>
        /// 符合性报告所属总标段ID
        /// </summary>
        public Guid SectionID { get; set; }
        /// <summary>
        /// 符合性报告附件名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 符合性报告附件内容
        /// </summary>
        public byte[] FileContent { get; set; }
        /// <summary>
        /// 创建者
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改者
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 附件id
        /// </summary>
        public string AttRelaID { get; set; }

        #endregion Model

    }
}
