/*
 * Holds the application's shared constants: item-kind codes, file extensions, names of project XML
 * files, tag names and service address templates. Most members are const, so their values are
 * compiled into every calling assembly and a change reaches callers only after they are rebuilt.
 * The two address fields and XmlEvalPriceConfig are static fields instead, so they can be
 * reassigned at run time. Several names repeat values also declared in GlobalVariable.
 */
namespace BridaLin.Word.Utility
{
    /// <summary>
    /// 应用程序的常量
    /// </summary>
    public class ConstVar
    {
        /// <summary>
        /// Distinct integer codes 0 to 4 for the kind of item being handled; callers compare
        /// against these values, so they must stay unique.
        /// </summary>
        public const int Dir = 0;
        public const int File = 1;
        public const int OpenFile = 2;
        public const int NetFile = 3;
        public const int NetOpenFile = 4;

        /// <summary>
        /// Integer forms of true (1) and false (0) for places that store flags as numbers.
        /// </summary>
        public const int iTrue = 1;
        public const int iFalse = 0;
        /// <summary>
        /// The product is 120000.
        /// </summary>
        public const int Interval = 1000 * 120;  

        /// <summary>
        /// 默认密码      
        /// </summary>
        public const string DefaultPsw = "123456";

        /// <summary>
        /// 口令文件的扩展名
        /// </summary>
        public const string DocExtension = ".doc"; 
        /// <summary>
        /// Extensions include the leading dot so they can be appended directly to a name, e.g.
        /// "Bid" + BidFileExtension gives "Bid.bzc".
        /// </summary>
        public const string TemplateExtension = ".mzc";
        public const string BidFileExtension = ".bzc";
        public const string BidFileTempExtension = ".bzcTemp";
        public const string TendFileExtension = ".tzc";
        public const string ZipFileExtension = ".zip";
        public const string PdfExtension = ".pdf";

        /// <summary>
        /// 右下角 生成文档快捷文本 图片的名称
        /// </summary>
        public const string Thumb = "Thumb.png";

        /// <summary>
        /// 解密生成的口令文件
        /// </summary>
        public const string XmlOpenListResult = "OpenListResult.xml";

        /// <summary>
        ///  投标文件的XML名称
        /// </summary>
        public const string XmlBidInfo = "BidInfo.xml";

        /// <summary>
        /// 书签的XML名称
        /// </summary>
        public const string XmlBookMark = "BookMark.xml";

        
        /// <summary>
        /// openlist的XML名称
        /// </summary>
        public const string XmlOpenList = "OpenList.xml";
             /// <summary>
             /// Backup name for the open list file, differing from XmlOpenList only by the "Bak"
             /// suffix.
             /// </summary>
             public const string XmlOpenListBak = "OpenListBak.xml";       
        public const string XmlOpenListP = "OpenListP.xml";

        /// <summary>
        /// 由项目负责人端加密后的口令文件
        /// </summary>
        public const string XmlOpenListT = "OpenListT.xml";

        /// <summary>
        /// 评审办法的XML名称
        /// </summary>
        public const string XmlEvalMethod = "EvalMethod.xml";
        public const string XmlTemdVM = "TemdVM.xml";

        /// <summary>
        /// 评审响应信息的XML名称(评标办法只满足定的废标条件)
        /// </summary>
        public const string XmlMethodResponse = "MethodResponse.xml";

        /// <summary>
        /// 投标文件批注的XML名称
        /// </summary>
        public const string XmlBidderAttach = "BidderAttach.xml";

        /// <summary>
        /// 需要修改的Word字段的XML名称
        /// </summary>
        public const string XmlMaterialList = "MaterialList.xml";

        /// <summary>
        /// 修改记录的XML名称
        /// </summary>        
        public const string Attach = "Attach";
        /// <summary>
        /// Same value as GlobalVariable.XmlProjectInfo; keep the two equal if either changes.
        /// </summary>
        public const string XmlProjectInfo = "ProjectInfo.xml";

        /// <summary>
        /// 修改章
        /// </summary>
        public const string XmlFileChapter = "FileChapter.xml";

        /// <summary>
        /// 关键参数
        /// </summary>
        public const string XmlEquipmentModel = "EquipmentModel.xml";
        public  const string XmlItemizedQuote = "ItemizedQuote.xml";
        /// <summary>
        /// Declared static rather than const. It can therefore be reassigned at run time, but it
        /// cannot be used where a compile-time constant is required, such as a switch case.
        /// </summary>
        public static string XmlEvalPriceConfig = "EvalPriceConfig.xml";

        /// <summary>
        /// 标签
        /// </summary>
        public const string PO_EvalConform = "PO_EvalConform";//符合性评审口令单(附表1) 
        public const string PO_Technology = "PO_Technology";//技术标评审口令单(附表2)  
        public const string PO_EvalPrice = "PO_EvalPrice";//价格标评审口令单(附表6)

        public const string PO_BidOpeningList = "PO_BidOpeningList";//商务评审口令单(附表4) 
        public const string PO_TOpeningList = "PO_TOpeningList";//投标文件技术标开标一览表 
        public const string PO_POpeningList = "PO_POpeningList";// 投标文件报价标开标一览表

        public const string PO_MaterialList = "PO_MaterialList";// 投标保证金交纳书及投标保证金递交保管登记表

        public const string PO_LinkName = "PO_LinkName";// 联系人姓名
        public const string PO_BidderStructStart = "PO_BidderStructStart";//投标文件-规范性响应
        public const string PO_BidderStructEnd = "PO_BidderStructEnd";//投标文件-其他证明资料：

        /// <summary>
        /// 上传文件
        /// </summary>
        public static string UpLoadFilePath = "http://tools.file.example/api/ClientFileUploadService/";
        /// <summary>
        /// A composite format string: string.Format fills {0} with the Id query value and {1} with
        /// the fname value. A file name containing characters such as &amp; or spaces needs URL
        /// encoding before it is formatted in. Not to be confused with
        /// GlobalVariable.DownLoadFilePath, which is a local folder path.
        /// </summary>
        public static string DownLoadFilePath = "http://tools.file.example/api/ClientFileDownloadService?Id={0}&fname={1}";
    }
}
