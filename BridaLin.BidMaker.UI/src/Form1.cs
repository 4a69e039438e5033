using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 证书锁读取控件的资源宿主窗体：ucUploadFile 通过 typeof(Form1) 的资源（Form1.resx）取
    /// axOcxToFennerel1.OcxState
    /// </summary>
    public class Form1 : Form
    {
    }
}
