/*
 * Wraps a single string property and has no other members.
 */
using BridaLin.Model;

namespace BridaLin.QueryDTO
{
    public class ChapterRemark
    {
        /// <summary>
        /// 投标文件章节看高说明
        /// </summary>
        public string Remark { get; set; }
    }
}
