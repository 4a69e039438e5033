/*
 * Holds process-wide state and folder locations shared across the application. The cached
 * properties are static with public setters. Any code can replace the current document, office
 * object, user, selected bidder or network mode, and every reader sees the last value written; no
 * locking is done here. The path properties are rebuilt from the application base directory on
 * each read and never create folders. Some file-name constants repeat values from ConstVar and
 * must stay equal to them.
 */
using System;
using BridaLin.Control;
using BridaLin.ViewModel;
using System.IO;
using BridaLin.Model;


namespace BridaLin.Word.Utility
{
    public class GlobalVariable
    {
        #region Cache(缓存)

        /// <summary>
        /// 当前操作文档绝对路径
        /// </summary>
        public static string Documentfile { set; get; }

        /// <summary>
        /// The shared VELTATECOffice instance is null until some caller assigns it.
        /// </summary>
        public static VELTATECOffice Office { set; get; }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserInfoModel User { set; get; }

        /// <summary>
        /// 如果现在的操作模式是选择投标人此字段一直保存现在选择的投标人
        /// </summary>
        public static BiddingSubInfoModel BidderInfo { get; set; }

        /// <summary>
        /// 是否为网络操作模式
        /// </summary>
        public static Boolean IsNet { get; set; }

        /// <summary>
        /// A public static delegate field, so callers can overwrite it with = or chain handlers
        /// with +=. Invoking it while it is null throws NullReferenceException.
        /// </summary>
        public static Action<EmTopRight> TopRightAction;

        /// <summary>
        /// Same text as ConstVar.XmlFileChapter; keep the two equal.
        /// </summary>
        public const string FileChapterXML = "FileChapter.xml";
        #endregion


        #region 路径变量
        /// <summary>
        /// 本地文档默认保存目录
        /// </summary>
        public static string Document
        {
            // Computed on every read from AppDomain.CurrentDomain.BaseDirectory; a base of C:\App\
            // gives C:\App\Document. The folder may not exist yet.
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Document");
            }
        }
        /// <summary>
        /// 网络文档默认保存目录
        /// </summary>
        public static string NetDocument
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetDocument");
            }
        }

        /// <summary>
        /// 本地Xmls目录
        /// </summary>
        public static string Xmls
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xmls");
            }
        }

        /// <summary>
        /// 网络文档Xmls目录
        /// </summary>
        public static string NetXmls
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetXmls");
            }
        }



        /// <summary>
        /// 临时文件夹
        /// </summary>
        public static string Temp
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
            }
        }

        /// <summary>
        /// 模板库目录
        /// </summary>
        public static string TemplateLibrary
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateLibrary");
            }
        }
        /// <summary>
        /// 模板库目录
        /// </summary>
        public static string TemplateLibraryFiles
        {
            get
            {
                // The three-part Path.Combine nests folders, so base C:\App\ yields
                // C:\App\TemplateLibrary\TemplateFiles.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateLibrary", "TemplateFiles");
            }
        }

        public static string TemplateFileExtract
        {
            get
            {
                // The Extract folder sits next to TemplateFiles under TemplateLibrary.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateLibrary", "Extract");
            }
        }

        /// <summary>
        /// 断点续载的文件目录
        /// </summary>
        public static string DownLoadFilePath
        {
            // Local folder for resumable downloads. It shares its name with the
            // ConstVar.DownLoadFilePath address template but holds a different kind of value.
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DownLoadFile");
            }
        }

        /// <summary>
        /// 口令文件默认保存位置
        /// 暂时评审办法保存在这里
        /// </summary>
        public static string MethodFile
        {
            get
            {
                // This is a file path, not a folder: it points at Method.doc directly in the base
                // directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Method.doc");
            }
        }

        /// <summary>
        /// 报表模板默认保存位置[暂时评审办法保存在这里]
        /// </summary>
        public static string HtmlPath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateLibrary", "ReportTemplate");
            }
        }
        /// <summary>
        /// 投标文件 实际上其扩展名经常是.doc ;投标文件的保存位置
        /// </summary>
        public static string BidDocument
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BidDocument");
            }
        }

        /// <summary>
        /// 个书签Xml 源文件
        /// </summary>
        public static string BookMarkTemplate
        {
            get
            {
                // Points into the same Xmls folder that the Xmls property returns.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xmls", "BookMarkTemplate.xml");
            }
        }


        /// <summary>
        /// 项目条目路径
        /// </summary>
        public static string TenderProject
        {
            get
            {
                // Also a file path, to a text file in the base directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TenderProject.txt");
            }
        }


        /// <summary>
        /// openlist的XML名称
        /// </summary>
        public const string XmlOpenList = "OpenList.xml";

        /// <summary>
        /// 解密生成的口令文件
        /// </summary>
        public const string XmlOpenListResult = "OpenListResult.xml";


        /// <summary>
        /// 项目信息的XML名称
        /// </summary>
        public const string XmlProjectInfo = "ProjectInfo.xml";

        /// <summary>
        /// 标段信息的XML名称
        /// </summary>
        public const string XmlStageInfo = "StageAttr.xml";

        /// <summary>
        /// 分割文件夹的名称
        /// </summary>
        public const string SplitDocuTempDir = "SplitDir";

        #endregion
    }
}
