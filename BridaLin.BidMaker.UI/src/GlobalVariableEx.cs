/*
 * Gathers the tool's shared state into static members that any form can read or overwrite without
 * passing objects around. Folder and file locations are get-only properties, recomputed on every
 * read from the application's base directory. The file-name constants are meant to be joined onto
 * those folders, as OpenListXMLPath and OpenListResultXMLPath do with DocumentTemp. Session data
 * such as the current project, lot, user, deadlines and sign-in status live in mutable static
 * members that start as null, false or their type default. Nothing here ever resets them, so
 * whichever code wrote last decides their value. Small data types alongside carry certificate
 * details and tab labels, plus a colour palette whose first entry has the same RGB as the default
 * SkinColor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.Interface.Utility;
using VELTATEC.Model.Synchronous;
using BridaLin.Common.Utility.Signalr;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// Every member is static, so there is one shared copy per application domain, and creating an
    /// instance gives no separate state. CurrentProject, CurrentBidsection, ReceiveModel and
    /// wbBrowser start null, and auto-properties such as CurrentUser, BidderInfo, SubmitEndDate,
    /// SigninState and ContactInformation also read null until assigned, so readers must check
    /// before use. UnBindDefaultPageNum is a writable static field rather than a const, so any code
    /// can change the value everyone else sees.
    /// </summary>
    public class GlobalVariableEx
    {
        /// <summary>
        /// 未绑定处理完成的页数
        /// </summary>
        public static int UnBindDefaultPageNum = -1000;

        /// <summary>
        /// 自动更新的部分验标工具地址
        /// </summary>
        public static readonly string BidToolDownloadUrl = "http://www.bidtools.example/tools/BidderHelp.rar";
        /// <summary>
        /// 当前投标项目
        /// </summary>
        public static TenderViewModel CurrentProject = null;
        /// <summary>
        /// 当前标段信息
        /// </summary>
        public static ToolBidSectionInfoDto CurrentBidsection = null;
        /// <summary>
        /// 操作树节点的
        /// </summary>
        public static List<BridaLin.ViewModel.SystemNodeVM> lstSystemNode { get; set; }
        /// <summary>
        /// 目录
        /// </summary>
        public static List<FileChapterVM> lstFileChapters = new List<FileChapterVM>();
        /// <summary>
        /// 接受写入的xml文件名
        /// </summary>
        public const string XmlOpenList = "OpenList.xml";
        /// <summary>
        /// 接受写入的xml文件名
        /// </summary>
        public const string XmlOpenListResult = "OpenListResult.xml";
        /// <summary>
        /// 接受写入的xml文件名
        /// </summary>
        public const string XmlOpenListResultIndex = "OpenListResultIndex.xml";
        /// <summary>
        /// 唱标信息通知
        /// </summary>
        public static MessageNoticeModel ReceiveModel = null;
        /// <summary>
        /// 项目信息文件
        /// </summary>
        public const string XmlProjectInfo = "ProjectInfo.xml";
        /// <summary>
        /// 投标信息的文件
        /// </summary>
        public const string XmlBidInfo = "BidInfo.xml";
        /// <summary>
        /// 标段属性信息文件(开招标流程)
        /// </summary>
        public const string XmlStageInfo = "StageAttr.xml";
        /// <summary>
        /// 明细文件名
        /// </summary>
        public const string XmlSysNodes = "SysNodes.xml";
        /// <summary>
        /// 评标项绑定的xml文件名；
        /// </summary>
        public const string xmlEvalItemBind = "EvalItemBind.xml";
        /// <summary>
        /// 评审方法--目录 xml文件名
        /// </summary>
        public const string xmlEvalMethod = "EvalMethod.xml";
        /// <summary>
        /// 清理小工具的xml文件名；
        /// </summary>
        public const string xmlClearListEntity = "ClearListEntity.xml";
        /// <summary>
        /// 开标列表的xml文件名  候选人名单(标段列表)
        /// </summary>
        public const string XmlBidFileList = "BidFileList.xml";
        /// <summary>
        /// 开标列表的xml文件名  中标候选人
        /// </summary>
        public const string XmlRarFileList = "RarFileList.xml";
        /// <summary>
        /// 投标文件目录名
        /// </summary>
        public const string DirBidFiles = "BidFiles";
        /// <summary>
        /// 投标文件目录名;
        /// </summary>
        public const string DirBasicBid = "BasicBid";
        /// <summary>
        /// 投标文件目录名;
        /// </summary>
        public const string DirTechBid = "TechBid";
        /// <summary>
        /// 投标文件目录名;
        /// </summary>
        public const string DirBusBid = "BusBid";
        /// <summary>
        /// 投标文件附件目录名
        /// </summary>
        public const string DirAttachment = "Attachment";
        /// <summary>
        /// 创建的文件存放目录
        /// </summary>
        public const string DirBidFileCreate = "BidFilesCreate";
        /// <summary>
        /// 拆解后的投标文件目录名
        /// 基本信息部分
        /// </summary>
        public const string DirSplitBasicBid = "OneStageSection";
        /// <summary>
        /// 拆解后的投标文件目录名
        /// 技术部分
        /// </summary>
        public const string DirSplitTechBid = "TechnologySection";
        /// <summary>
        /// 拆解后的投标文件目录名
        /// 商务部分
        /// </summary>
        public const string DirSplitBusBid = "BusinessSection";
        /// <summary>
        /// 拆解后的源文件
        /// </summary>
        public const string DirSplitPriceBid = "PriceSection";
        /// <summary>
        /// 明细清单
        /// </summary>
        public const string DirSplitItemizedQuoteBid = "ItemizedQuoteSection";
        /// <summary>
        /// 项目信息文件
        /// </summary>
        public const string DirProjectXml = "ProjectXml";
        /// <summary>
        /// 中标候选人
        /// </summary>
        public const string DirRarXml = "RarXml";

        /// <summary>
        /// 表示时间广告是否显示？ true表示显示， false表示关闭
        /// </summary>
        public static bool IsShowAd { get; set; }

        /// <summary>
        /// 表示操作菜单是否显示？ true表示显示， false表示关闭
        /// </summary>
        public static bool IsShowMenu { get; set; }

        /// <summary>
        /// 接受写入的本地时间和中心的标间差
        /// </summary>
        public static TimeSpan timeGap { get; set; }

        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime CurrentDateTime { get; set; }

        /// <summary>
        /// 有效时长
        /// </summary>
        public static double DurationSeconds { get; set; }

        /// <summary>
        /// 加密文件保存路径
        /// </summary>
        public static string Documentfile { get; set; }

        /// <summary>
        /// 登录账户对象
        /// </summary>
        public static UserInfoModel CurrentUser { get; set; }

        /// <summary>
        /// 投标企业信息对象
        /// </summary>
        public static BiddingSubInfoModel BidderInfo { get; set; }

        /// <summary>
        /// 投标文件提交截止时间
        /// </summary>
        public static DateTime? SubmitEndDate { get; set; }

        /// <summary>
        /// 投标登记状态
        /// 0表示已登记 其他表示没有登记；
        /// 网上现场签到状态（0表示已登记; 109表示暂停登记; 110表示未到签到时间;122 表示登记已截止）
        /// </summary>
        public static int? SigninState { get; set; }

        /// <summary>
        /// 解密状态
        /// </summary>
        public static int? DecryptState { get; set; }

        /// <summary>
        /// 投标文件开标截止时间
        /// </summary>
        public static DateTime bidOpenDate;

        /// <summary>
        /// 投标保证金所在xml
        /// </summary>
        public static BidContactInformationVM ContactInformation { get; set; }

        /// <summary>
        /// 已登录--发起登记后--定时器查询状态时间
        /// </summary>
        public static BridaLin.ViewModel.StateHelpInfoVM StateHelpInfoVM_Login = new StateHelpInfoVM();

        /// <summary>
        /// 开标后
        /// </summary>
        public static BridaLin.ViewModel.StateHelpInfoVM StateHelpInfoVM_ClearListInfo = new StateHelpInfoVM();

        /// <summary>
        /// 登记后
        /// </summary>

        public static WebBrowser wbBrowser = null;

        /// <summary>
        /// 操作路径，该路径用于记录选择的地址
        /// </summary>
        public static List<string> ListURL = new List<string>();

        /// <summary>
        /// 是否可以编辑了文件
        /// </summary>
        public static bool IsUploadFile = false;

        /// <summary>
        /// 开标后处理---登录账户证书ID
        /// </summary>
        public static string AutoLoginCAByPassword = string.Empty;


        /// <summary>
        /// 开标后处理
        /// </summary>
        public static string FileVersion = string.Empty;

        /// <summary>
        /// 存储最后操作的标段信息--投标文件标段的最后更新时间
        /// </summary>
        public static DateTime BidFileTimeStamp = DateTime.MinValue;

        /// <summary>
        /// 编辑：投标/应答的文件
        /// </summary>
        public static bool ImportButtonEnabled = true;

        /// <summary>
        /// Export switch matching ImportButtonEnabled. Both begin true and are plain public fields,
        /// so a form that disables one must re-enable it itself, because nothing here restores it.
        /// </summary>
        public static bool ExportButtonEnabled = true;

        /// <summary>
        /// 目录文件名
        /// </summary>
        public static string XmlFileChapter = "FileChapter.xml";

        /// <summary>
        /// 0投标文件  1应答文件
        /// </summary>
        public static FileOperationType FileEditType = FileOperationType.DownLoadTendFile;

        /// <summary>
        /// （开标大厅、解密、唱标、募集资金）项目清单清理标识
        /// </summary>
        public static string ProjectListName = "Temp_111.pdf";

        /// <summary>
        /// 是否已经过了投标文件解密时间
        /// </summary>
        public static bool IsOverSubmitTime = false;

        /// <summary>
        /// 是否已经过了投标文件可以查看的时间：开标时间
        /// </summary>
        public static bool IsOverDecripTime = false;

        /// <summary>
        /// 皮肤颜色
        /// </summary>
        public static Color SkinColor = Color.FromArgb(237, 242, 245);

        /// <summary>
        /// 工作目录  
        /// WorkSpace/000000****
        /// </summary>
        public static string Document
        {
            // Built by plain string concatenation, so it is a well-formed path only when
            // BaseDirectory ends with a separator. For example, a base of C:\Tool\ gives
            // C:\Tool\WorkSpace\0000000000. Only a string is returned, and the folder is not
            // created here.
            get { return AppDomain.CurrentDomain.BaseDirectory + "WorkSpace\\" + "0000000000"; }
        }
        /// <summary>
        /// WorkSpace
        /// </summary>
        public static string WorkSpace
        {
            // Parent of Document, built with the same concatenation, so a base of C:\Tool\ yields
            // C:\Tool\WorkSpace with no trailing separator.
            get { return AppDomain.CurrentDomain.BaseDirectory + "WorkSpace"; }
        }
        /// <summary>
        /// 工程字典文档
        /// </summary>
        public static string ProjectDictionary
        {
            // Points to a text file directly in the base directory, for example
            // C:\Tool\TenderProject.txt. The path is returned whether or not the file exists.
            get { return AppDomain.CurrentDomain.BaseDirectory + "TenderProject.txt"; }
        }

        //存放模板
        public static string ReceiptTemplate
        {
            // Receipt template path beside the executable, for example C:\Tool\Receipt.docx. The
            // path is returned even when the file is absent, so whoever opens it must check that
            // it exists.
            get { return AppDomain.CurrentDomain.BaseDirectory + "Receipt.docx"; }
        }
        //临时回执存储文件夹模板
        public static string TempReceipt
        {
            // Folder for receipts kept directly under the base directory, outside the WorkSpace
            // tree, so it is unaffected by anything placed under Document.
            get { return AppDomain.CurrentDomain.BaseDirectory + "TempReceipt"; }
        }
        /// <summary>
        /// WorkSpace/000000****/Temp
        /// </summary>
        public static string DocumentTemp
        {
            // Document already begins with the absolute base directory, so Path.Combine restarts
            // at that rooted argument and ignores the first one. The result is simply Document
            // followed by \Temp, for example C:\Tool\WorkSpace\0000000000\Temp.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Document, "Temp"); }
        }
        /// <summary>
        /// WorkSpace/000000****/EncryptFiles
        /// </summary>
        public static string DocumentEncrypt
        {
            // Equals Document plus \EncryptFiles, but it repeats the same literals instead of
            // reusing Document. Changing the workspace folder name in one getter therefore
            // requires changing it here too.
            get { return AppDomain.CurrentDomain.BaseDirectory + "WorkSpace\\" + "0000000000" + "\\EncryptFiles"; }
        }
        /// <summary>
        /// Temp
        /// </summary>
        public static string Temp
        {
            // Application-level temp folder directly under the base directory, for example
            // C:\Tool\Temp, distinct from DocumentTemp inside the workspace. Unlike Document, it
            // uses Path.Combine, so a base without a trailing separator still gives a correct
            // path.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp"); }
        }
        /// <summary>
        /// DownLoadFile
        /// </summary>
        public static string DownLoadFilePath
        {
            // Concatenated the same way as Document, giving C:\Tool\DownLoadFile for a base of
            // C:\Tool\. It shares that getter's need for a trailing separator on the base.
            get { return AppDomain.CurrentDomain.BaseDirectory + "DownLoadFile"; }
        }

        /// <summary>
        /// 唱标程序OpenList.xml文件路径
        /// </summary>
        public static string OpenListXMLPath
        {
            // Joins DocumentTemp with the OpenList.xml constant. With a base of C:\Tool\, the
            // result is C:\Tool\WorkSpace\0000000000\Temp\OpenList.xml. It follows any change to
            // Document automatically, because it builds on DocumentTemp.
            get { return Path.Combine(DocumentTemp, XmlOpenList); }
        }
       
        /// <summary>
        /// 唱标程序OpenListResult.xml文件路径
        /// </summary>
        public static string OpenListResultXMLPath
        {
            // Uses the same folder as OpenListXMLPath with the OpenListResult.xml name.
            // XmlOpenListResultIndex has no matching path property here, so that name has to be
            // combined with a folder by whoever uses it.
            get { return Path.Combine(DocumentTemp, XmlOpenListResult); }
        }

        /// <summary>
        /// 聊天室的IP地址
        /// </summary>
        public static string ChatRoomApi { get; set; }

        /// <summary>
        /// Auto-property with no initializer, so like ChatRoomApi it reads null until some code
        /// assigns it.
        /// </summary>
        public static string ChatRoomSalt { get; set; }

        /// <summary>
        /// Read-only property whose getter returns the same literal on every call. Unlike the
        /// settable members around it, it cannot be changed at run time.
        /// </summary>
        public static string AuthorizedLoginInterface
        {
            get
            {
                // The text holds six fields separated by semicolons. The {0} and {1} items are
                // composite-format slots, so if the string is passed to String.Format it needs at
                // least two arguments, and fewer make it throw FormatException.
                return "APP_ID_PLACEHOLDER;CLIENT_SECRET_PLACEHOLDER;client_credential;{0};{1};SIGN_KEY_PLACEHOLDER";
            }
        }


    }


    /// <summary>
    /// 节点对操作控制类
    /// </summary>
    class NodeControl
    {
        /// <summary>
        /// NodeControl is declared without an access modifier, so it is internal to its assembly.
        /// This field starts null and holds a single BidSectionVM shared by every reader.
        /// </summary>
        public static BidSectionVM bidsectionvm = null;
    }

    /// <summary>
    /// Certificate details are kept entirely as strings, including the validity start and end.
    /// Nothing here parses or checks them, so code that compares CertTimeOut with the clock must
    /// parse it first and handle text that fails to parse.
    /// </summary>
    public class SignCertInfo
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 算法
        /// </summary>
        public string SignAlgorithm { get; set; }
        /// <summary>
        /// 证书开始时间
        /// </summary>
        public string CertTimeFrom { get; set; }
        /// <summary>
        /// 证书结束时间
        /// </summary>
        public string CertTimeOut { get; set; }
        /// <summary>
        /// 证书内信息
        /// </summary>
        public string SubjectDN { get; set; }
        /// <summary>
        /// 证书颁发机构
        /// </summary>
        public string IssuerDN { get; set; }
        /// <summary>
        /// 签名证书
        /// </summary>
        public string CertContent { get; set; }
    }


    /// <summary>
    /// 皮肤颜色--结构体
    /// </summary>
    public struct MySkinColors
    {
        /// <summary>
        /// 背景色1
        /// </summary>
        public static Color Color1 = Color.FromArgb(237, 242, 245);

        /// <summary>
        /// 背景色2
        /// </summary>
        public static Color Color2 = Color.FromArgb(255, 250, 240);

        /// <summary>
        /// 背景色3
        /// </summary>
        public static Color Color3 = Color.FromArgb(255, 225, 255);

        /// <summary>
        /// 背景色4
        /// </summary>
        public static Color Color4 = Color.FromArgb(46, 139, 87);

        /// <summary>
        /// 背景色5
        /// </summary>
        public static Color Color5 = Color.FromArgb(139, 69, 19);

        /// <summary>
        /// 背景色6
        /// </summary>
        public static Color Color6 = Color.FromArgb(47, 79, 79);

    }


    /// <summary>
    /// Plain data holder for one tab label with no validation. LabelType defaults to 0, IsSelect
    /// defaults to false, and the string members read null until set.
    /// </summary>
    public class TabLabelVM
    {
        /// <summary>
        /// 标签ID
        /// </summary>
        public string LabelID { get; set; }

        /// <summary>
        /// 标签编号
        /// </summary>
        public string LabelKey { get; set; }

        /// <summary>
        /// 标签简称
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// 标签类别
        /// </summary>
        public int LabelType { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }
    }


}
