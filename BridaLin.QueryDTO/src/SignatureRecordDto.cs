/*
 * Carries one signing request and its outcome: the section, the file name and bytes, the expert,
 * the creator, a result message and whether the file was signed.
 */
namespace BridaLin.QueryDTO
{
    public class SignatureRecordDto
    {
        public string bidsectionID { get; set; }
        public string FileName { get; set; }
        public string ExperterID { get; set; }
        public string ExperterName { get; set; }
        /// <summary>
        /// The raw file bytes travel inside the object, so its size grows with the file.
        /// </summary>
        public byte[] fileContent { get; set; }

        /// <summary>
        /// 唯一创建者标识
        /// </summary>
        public string Creater { get; set; }

        /// <summary>
        /// 签章返回原因
        /// </summary>
        public string result { get; set; }

        /// <summary>
        /// 是否已签章
        /// </summary>
        public bool IsSigned { get; set; }
    }
}
