using System;
using System.Data;
using System.Linq;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// Excel 数据公共方法
    /// </summary>
    public static class ExcelCommonHelper
    {
        /// <summary>
        /// 删除所有单元格都为空的行
        /// </summary>
        public static void DataTableRemoveEmpty(DataTable dt)
        {
            if (dt == null)
            {
                return;
            }
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.Rows[i];
                if (dr.ItemArray.All(v => v == null || v == DBNull.Value || string.IsNullOrWhiteSpace(v.ToString())))
                {
                    dt.Rows.RemoveAt(i);
                }
            }
        }
    }
}
