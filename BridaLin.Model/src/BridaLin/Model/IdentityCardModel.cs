using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Data read from an identity card. Dates are kept as strings in whatever form the reader
    /// supplies them.
    /// </summary>
    public class IdentityCardModel
    {
        #region Model

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string PeopleName { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        public string PeopleNation { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string PeopleSex { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        public string PeopleBirthday { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string PeopleAddress { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public string PeopleIDCode { get; set; }

        /// <summary>
        /// 照片
        /// </summary>
        public byte[] Picuture { get; set; }

        /// <summary>
        /// 签发机关(所)
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 有效期开始时间
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 有效期结束时间
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// 有限期限
        /// </summary>
        public string ValidDate { get; set; }

        /// <summary>
        /// 唯一数据认证编号
        /// </summary>
        public string SAMID { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        #endregion Model
    }
}
