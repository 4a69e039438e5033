// 代用品：Microsoft.Office.Interop.Word 的互操作接口（只含代码调用的成员）。Word 是宿主程序：
// 代码经 Marshal.GetActiveObject("Word.Application") 取实例，Mono/Linux 上取不到（抛异常，调用方已捕获），
// 这里只声明类型，让代码照常编译、运行。
using System.Collections;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Word 应用程序
    /// </summary>
    public interface Application
    {
        bool Visible { get; set; }

        Document ActiveDocument { get; }

        Application Application { get; }

        Documents Documents { get; }

        void Activate();
    }

    /// <summary>
    /// 打开的文档集合
    /// </summary>
    public interface Documents : IEnumerable
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
    }

    /// <summary>
    /// 文档
    /// </summary>
    public interface Document
    {
        string FullName { get; }

        void Activate();

        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>
    /// 关闭时的保存方式
    /// </summary>
    public enum WdSaveOptions
    {
        wdPromptToSaveChanges = -2,
        wdSaveChanges = -1,
        wdDoNotSaveChanges = 0
    }

    /// <summary>
    /// 关闭时的保存格式
    /// </summary>
    public enum WdOriginalFormat
    {
        wdWordDocument = 0,
        wdOriginalDocumentFormat = 1,
        wdPromptUser = 2
    }
}
