namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 提示框按钮类型
    /// </summary>
    public enum ConfirmButtonType
    {
        /// <summary>
        /// 只有"确定"按钮
        /// </summary>
        OK = 0,
        Ok = OK,
        OKButton = OK,
        Determine = OK,
        Certain = OK,
        OnlyConfirm = OK,
        Single = OK,
        ShowOne = OK,
        Default = OK,
        /// <summary>
        /// 只有"是"按钮
        /// </summary>
        YES = 1,
        /// <summary>
        /// 只有"取消"按钮
        /// </summary>
        Cancel = 2,
        /// <summary>
        /// 只有"否"按钮
        /// </summary>
        No = 3,
        /// <summary>
        /// "是"、"否"两个按钮
        /// </summary>
        YesNo = 4,
        YESNO = YesNo,
        /// <summary>
        /// "确定"、"取消"两个按钮
        /// </summary>
        OKCancel = 5,
        ConfirmCancle = OKCancel
    }
}
