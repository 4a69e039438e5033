using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 清标响应表：按目录层级列出一个步骤的响应项，投标人逐项填写响应内容，改动即存入本地清标库
    /// </summary>
    public partial class ucResponseTableValue : UserControl
    {
        /// <summary>
        /// 步骤ID
        /// </summary>
        private string stepId;

        /// <summary>
        /// 本步骤的响应项（与表格行一一对应）
        /// </summary>
        private List<ClearResponseTableModel> lstResponse = new List<ClearResponseTableModel>();

        /// <summary>
        /// 目录行用的只读编辑器
        /// </summary>
        private RepositoryItemTextEdit riReadOnly = new RepositoryItemTextEdit();

        public ucResponseTableValue(string stepId)
        {
            InitializeComponent();
            this.stepId = stepId;
            riReadOnly.ReadOnly = true;
        }

        private void ucResponseTableValue_Load(object sender, EventArgs e)
        {
            Loading();
        }

        /// <summary>
        /// 从本地清标库读出响应项，按父子层级与排序号排好后绑定
        /// </summary>
        private void Loading()
        {
            EquipClearDAL ecDal = new EquipClearDAL();
            List<ClearResponseTableModel> lstAll = ecDal.GetResponseList(stepId);
            lstResponse = new List<ClearResponseTableModel>();
            AddChildren(lstAll, null);
            // 父ID不在本步骤中的项（孤立项）放在最后
            lstResponse.AddRange(lstAll.Except(lstResponse).OrderBy(a => a.SortNumber ?? int.MaxValue));

            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("响应项");
            dt.Columns.Add("响应内容");
            foreach (ClearResponseTableModel item in lstResponse)
            {
                string indent = new string(' ', Math.Max(0, (item.Level ?? 1) - 1) * 4);
                dt.Rows.Add(item.ID, indent + item.ItemName, item.Value);
            }
            gridControl1.DataSource = dt;
            foreach (GridColumn col in gridView1.Columns)
            {
                if (col.FieldName == "ID")
                {
                    col.Visible = false;
                }
                else if (col.FieldName == "响应项")
                {
                    col.OptionsColumn.AllowEdit = false;
                    col.Width = 300;
                }
                else
                {
                    col.Width = 500;
                }
            }
        }

        /// <summary>
        /// 先序排列：父项之后紧跟其子项，同级按排序号
        /// </summary>
        private void AddChildren(List<ClearResponseTableModel> lstAll, string parentId)
        {
            var children = lstAll.Where(a => string.IsNullOrEmpty(parentId)
                    ? (string.IsNullOrEmpty(a.ItemParentID) || a.ItemParentID == "0")
                    : a.ItemParentID == parentId)
                .OrderBy(a => a.SortNumber ?? int.MaxValue).ToList();
            foreach (ClearResponseTableModel item in children)
            {
                if (lstResponse.Contains(item))
                {
                    continue;
                }
                lstResponse.Add(item);
                AddChildren(lstAll, item.ID);
            }
        }

        /// <summary>
        /// 目录行（IsCatalog 不为 0）不可填写；IsCatalog 为 0 的响应项须填写（去索引页码时校验）
        /// </summary>
        private void gridView1_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0 || e.RowHandle >= lstResponse.Count)
            {
                return;
            }
            if (lstResponse[e.RowHandle].IsCatalog != 0)
            {
                e.RepositoryItem = riReadOnly;
            }
        }

        /// <summary>
        /// 填写的响应内容存入本地清标库；超过最大长度的不保存
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "响应内容" || e.RowHandle < 0 || e.RowHandle >= lstResponse.Count)
            {
                return;
            }
            ClearResponseTableModel model = lstResponse[e.RowHandle];
            string value = e.Value == null ? string.Empty : e.Value.ToString();
            if (model.MaxLength.HasValue && model.MaxLength.Value > 0 && value.Length > model.MaxLength.Value)
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowTip(string.Format("[{0}]最多填写{1}字!", model.ItemName, model.MaxLength.Value), BridaLin.Base.Utility.ConfirmButtonType.OK, this.FindForm());
                gridView1.SetRowCellValue(e.RowHandle, "响应内容", model.Value);
                return;
            }
            model.Value = value;
            if (GlobalVariableEx.CurrentUser != null)
            {
                model.BidderID = GlobalVariableEx.CurrentUser.UserId;
                model.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                model.Updator = GlobalVariableEx.CurrentUser.UserName;
            }
            model.UpdateTime = DateTime.Now;
            EquipClearDAL ecDal = new EquipClearDAL();
            ecDal.UpdateResponse(model);
        }
    }
}
