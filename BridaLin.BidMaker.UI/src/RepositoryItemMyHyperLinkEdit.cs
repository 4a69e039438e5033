using DevExpress.XtraEditors.Repository;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 表格中的超链接按钮（显示固定文字 Caption，点击触发 Click）
    /// </summary>
    public class RepositoryItemMyHyperLinkEdit : RepositoryItemHyperLinkEdit
    {
    }
}
