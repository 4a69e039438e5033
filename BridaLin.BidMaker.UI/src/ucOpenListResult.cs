/*
 * Shows the opening-summary values the bidder entered (OpenListResult.xml in the chapter folder)
 * as field/value rows, read-only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开标一览表填写结果
    /// </summary>
    public class ucOpenListResult : UserControl
    {
        private DataGridView gridResult;

        public ucOpenListResult()
        {
            this.gridResult = new DataGridView();
            this.gridResult.Dock = DockStyle.Fill;
            this.gridResult.ReadOnly = true;
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToDeleteRows = false;
            this.gridResult.RowHeadersVisible = false;
            this.gridResult.BackgroundColor = Color.White;
            this.gridResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridResult.Columns.Add("FieldID", "开标一览表项");
            this.gridResult.Columns.Add("Value", "填写内容");
            this.Controls.Add(this.gridResult);
        }

        /// <summary>
        /// 读取章节目录下的 OpenListResult.xml
        /// </summary>
        /// <param name="fileDir">章节目录</param>
        public void Init(string fileDir)
        {
            this.gridResult.Rows.Clear();
            AddResult(fileDir);
        }

        /// <summary>
        /// 追加目录下 OpenListResult.xml 的填写内容（文件不存在时不做处理）
        /// </summary>
        protected void AddResult(string fileDir)
        {
            try
            {
                string path = Path.Combine(fileDir ?? string.Empty, "OpenListResult.xml");
                if (!File.Exists(path))
                {
                    return;
                }
                List<OpenListResultVM> lstResult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(path);
                if (lstResult == null)
                {
                    return;
                }
                foreach (OpenListResultVM item in lstResult)
                {
                    this.gridResult.Rows.Add(item.FieldID, item.Value);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        protected void ClearResult()
        {
            this.gridResult.Rows.Clear();
        }
    }
}
