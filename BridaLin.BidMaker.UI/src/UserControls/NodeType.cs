/*
 * Workspace steps that ucMain marks finished by type. The values are the EvalNodeType values of
 * the steps InitSysNode builds, so they compare with SystemNodeVM.NodeType.
 */
using BridaLin.Model;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 投标步骤类型
    /// </summary>
    public enum NodeType
    {
        /// <summary>
        /// 文件编辑
        /// </summary>
        EditBodyFile = EvalNodeType.EditFile,

        /// <summary>
        /// 电子签章（确认投标文件）
        /// </summary>
        ConfirmFile = EvalNodeType.SignatureFile,

        /// <summary>
        /// 评标办法索引（标注页码）
        /// </summary>
        SignPointProcess = EvalNodeType.PreviewFile,

        /// <summary>
        /// 文件上传
        /// </summary>
        BidUpload = EvalNodeType.UploadFile
    }
}
