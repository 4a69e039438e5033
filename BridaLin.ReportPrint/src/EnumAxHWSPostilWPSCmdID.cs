namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 文档阅读控件（AxHWTDPostil.RunCommand）的命令号
    /// </summary>
    public enum EnumAxHWSPostilWPSCmdID
    {
        /// <summary>
        /// 手写批注笔
        /// </summary>
        ID_WritePen = 1
    }
}
