/*
 * Describes one exportable data set: its display name, checked state, source table, output file
 * name and an untyped view object.
 */
namespace BridaLin.ViewModel
{
    public class ProjectExportInforVM
    {
        public string ProExportID { get; set; }
        public string ProExportName { get; set; }
        public bool IsChecked { get; set; }
        /// <summary>
        /// 项目导出数据时 check该数据时候有数据
        /// </summary>
        public string IsHaveData { get; set; }
        public string TableName { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Typed as object, so callers must cast it to the view type they expect.
        /// </summary>
        public object TransformView { get; set; }
        public string EnterpriseID { get; set; }//数据平台企业识别ID
    }
}
