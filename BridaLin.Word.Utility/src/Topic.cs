using System.Collections.Generic;

namespace BridaLin.ViewModel.AdminWin
{
    /// <summary>
    /// 按标题拆分文档得到的一个章节（标题、输出文件、所含节）
    /// </summary>
    public class Topic
    {
        /// <summary>
        /// 章节标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 章节输出文件
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 章节所含的节
        /// </summary>
        public List<Aspose.Words.Section> Content { get; set; }

        /// <summary>
        /// 章节起始节序号
        /// </summary>
        public int sectionIndex { get; set; }

        /// <summary>
        /// 拆分的章节类型:0 一般类型  1开标一览表  2初步评审(符合性审查) 3投标人资质  4商务偏差 5技术偏差  6算术性误差复核
        /// </summary>
        public int TopicType { get; set; }

        /// <summary>
        /// 章节标识
        /// </summary>
        public string ChapterID { get; set; }

        public Topic(string title, string fileName)
        {
            Title = title;
            FileName = fileName;
            Content = new List<Aspose.Words.Section>();
        }
    }
}
