using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// PageNum, FileChapterType, SortNum, Level, IsMust and IsUseSign are ints and read 0 when unset,
/// even though Level is described as defaulting to 1. IsCreate, IsTransform and IsSign are strings.
/// IsSign and IsUseSign both describe signing but have different types.
/// </summary>
public class FileChapterVM
{
    #region ...
    /// <summary>
    /// 文件ID
    /// </summary>
    public string FileID { get; set; }
    /// <summary>
    /// 章节ID
    /// </summary>
    public string ChapterID { get; set; }
    /// <summary>
    /// 章节名称
    /// </summary>
    public string ChapterName { get; set; }
    /// <summary>
    /// 页数
    /// </summary>
    public int PageNum { get; set; }
    /// <summary>
    /// 路径
    /// </summary>
    public string FilePath { get; set; }
    /// <summary>
    /// 文件章节类别
    /// </summary>
    public int FileChapterType { get; set; }
    /// <summary>
    /// 排序
    /// </summary>
    public int SortNum { get; set; }
    /// <summary>
    /// 是否生成
    /// </summary>
    public string IsCreate { get; set; }
    /// <summary>
    /// WEB是否可生成
    /// </summary>
    public string IsTransform { get; set; }
    /// <summary>
    /// 是否需要签章
    /// </summary>
    public string IsSign { get; set; }
    /// <summary>
    /// 招标单位项目ID
    /// </summary>
    public string ProjectID { get; set; }
    /// <summary>
    /// 用户Guid
    /// </summary>
    public string UserId { get; set; }
    /// <summary>
    /// 上传时间
    /// </summary>
    public DateTime? UploadTime { get; set; }
    /// <summary>
    /// 章节Parent的Id
    /// </summary>
    public string ChapterParentID { get; set; }
    /// <summary>
    /// 层级 默认为1
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    /// 章节里子章节的文件路径
    /// </summary>
    public string FileDir { get; set; }

    /// <summary>
    /// 是否必填
    /// </summary>
    public int IsMust { get; set; }

    /// <summary>
    /// 是否需要签章
    /// </summary>
    public int IsUseSign { get; set; }
    #endregion
}
}
