/*
 * Shows one bid-clearing step as an editable grid and writes every change straight back through
 * EquipClearDAL. Loading builds dtECData from the step's field definitions (lstCurrentField) and
 * cached results (lstCurrentFieldResult), one DataRow per ListID, and binds it to gridView1. Every
 * later handler reads and changes those same two lists, so they must stay in step with the table.
 * A cell edit saves its value and recomputes and saves any formula fields that name it, while the
 * 操作 button either copies a StateCode 0 row into a new StateCode 1 row or deletes a StateCode 1
 * row. Export and import go through an .xls sheet matched to the grid row by row, and import and
 * clear both finish by calling Loading again to rebuild everything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Model;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BridaLin.Proxy.Utility;
using BridaLin.IBLL;
using DevExpress.XtraGrid.Views.Layout;
using BridaLin.Common.Utility.ExcelOper;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using BridaLin.Common.Utility;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class ucBidderClearList : UserControl
    {
        /// <summary>
        /// The step whose fields and results are shown; set once in the constructor and used by
        /// Loading and by the import to fetch that step.
        /// </summary>
        string ECStepID = "";
        //动态绑定的数据
        DataTable dtECData = new DataTable();
        /// <summary>
        /// Field definitions of the step, in the order that becomes the grid's column order;
        /// Loading replaces the whole list.
        /// </summary>
        List<ECFieldInfoModel> lstCurrentField = new List<ECFieldInfoModel>();//字段
        /// <summary>
        /// In-memory results for every cell, several per grid row, linked by ListID. Handlers
        /// change these objects in place before saving them, and add or remove entries together
        /// with grid rows so the list keeps mirroring dtECData.
        /// </summary>
        List<ECFieldResultModel> lstCurrentFieldResult = new List<ECFieldResultModel>();//字段
        /// <summary>
        /// Fields with IsRelation set; their Algorithm holds the expression that is recomputed when
        /// a field it names is edited.
        /// </summary>
        List<ECFieldInfoModel> lstFormula = new List<ECFieldInfoModel>();//公式
        /// <summary>
        /// One memo editor shared by all field columns, so long text wraps and rows grow in height.
        /// </summary>
        RepositoryItemMemoEdit rime = new RepositoryItemMemoEdit();
        /// <summary>
        /// A single button editor shared by every cell of the 操作 column. Because its caption is
        /// shared, the per-row "+" or "-" is set at paint time and edit time rather than here.
        /// </summary>
        MyRepositoryItemButtonEdit riButton = new MyRepositoryItemButtonEdit();
        /// <summary>
        /// Helper columns appended after the field columns (ListID, an optional 操作, StateCode);
        /// export removes these from its copy.
        /// </summary>
        List<DataColumn> lstExCol = new List<DataColumn>();
        /// <summary>
        /// Grid handlers are attached here, after InitializeComponent. CustomRowCellEditForEditing
        /// and the button clicks are attached in the designer code, and no data is loaded until the
        /// Load event.
        /// </summary>
        public ucBidderClearList(string StepID)
        {
            InitializeComponent();

            // The button shows only a caption, with no editable text box, and BestFitWidth keeps
            // the column narrow.
            riButton.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            riButton.Buttons[0].Caption = "+";
            riButton.Buttons[0].Visible = true;
            riButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            riButton.BestFitWidth = 30;
            gridControl1.RepositoryItems.Add(riButton);
            riButton.ButtonClick += Ri_ButtonClick;
            ECStepID = StepID;
            gridView1.CellValueChanged += GridView1_CellValueChanged;
            gridView1.CustomDrawCell += GridView_CustomDrawCell;
            gridView1.ShownEditor += GridView_ShownEditor;
        }

        /// <summary>
        /// Adds a user row under a StateCode "0" row or deletes a StateCode "1" row. The store is
        /// always written first, and dtECData and lstCurrentFieldResult change only when it reports
        /// success.
        /// </summary>
        private void Ri_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A data-source index is used because it indexes dtECData.Rows below. The designer
            // turns off sorting and filtering, so this index matches the row's position on screen.
            int rowIndex = gridView1.GetFocusedDataSourceRowIndex();
            string StateCode = gridView1.GetRowCellValue(rowIndex, "StateCode").ToString();
            string ListID = gridView1.GetRowCellValue(rowIndex, "ListID").ToString();
            EquipClearDAL ecDal = new EquipClearDAL();
            if (StateCode == "0")
            {
                // All cached results of the source row; if there are none, the method returns and
                // the grid stays unchanged.
                List<ECFieldResultModel> dtTemp = lstCurrentFieldResult.Where(s => s.ListID == ListID).Distinct().ToList();
                if (dtTemp == null || dtTemp.Count == 0) return;

                List<ECFieldResultModel> lstECFieldCopy = new List<ECFieldResultModel>();
                // The work is done on copies, so the source row's cached results keep their own
                // ID, ListID and values.
                dtTemp.ForEach(ed =>
                {
                    ECFieldResultModel ecRModel = ed.ToModel<ECFieldResultModel, ECFieldResultModel>();
                    lstECFieldCopy.Add(ecRModel);
                 });

                // Never null here, because dtTemp was checked to be non-empty; the first copy
                // serves only as the query key.
                ECFieldResultModel firstFieldResultModel = new ECFieldResultModel();
                firstFieldResultModel = lstECFieldCopy.FirstOrDefault();
                firstFieldResultModel.RelationListID = firstFieldResultModel.ListID;
                firstFieldResultModel.StateCode = 1;
                // Asks the store for the user rows already added under this source row, matched
                // through RelationListID set to the source ListID and StateCode 1.
                List<ECFieldResultModel> dtDATABASEUserRows = ecDal.GetFieldResultUserRows(firstFieldResultModel);

                DataRow dr = dtECData.NewRow();
                string NewListID = Guid.NewGuid().ToString();

                int dtDataBaseAccessibleCount = 0;
                // Numbering of the new row: with no earlier user rows the base is 1, so the new
                // row gets 2; if the highest existing UserAddRowIndex is 3, the new row gets 4.
                int UserAddRowIndex = dtDATABASEUserRows.Count == 0 ? 1 : dtDATABASEUserRows.Max(s => s.UserAddRowIndex);
                
                if (dtDATABASEUserRows.Any())
                {
                    // Earlier user rows are counted by distinct ListID, so the new row is inserted
                    // after all of them.
                    dtDataBaseAccessibleCount = dtDATABASEUserRows.GroupBy(s => s.ListID).Count();
                }

                // Each copied result is moved into the new row: it gets a fresh ID and the new
                // ListID, keeps the source ListID as RelationListID, and gets StateCode 1.
                foreach (DataColumn column in dtECData.Columns)
                {                    
                    ECFieldResultModel ecFieldResult = lstECFieldCopy.Where(s => s.FieldName == column.ColumnName).FirstOrDefault();
                    if (ecFieldResult == null) continue;

                    ecFieldResult.ID = Guid.NewGuid().ToString();
                    ecFieldResult.RelationListID = ecFieldResult.ListID;
                    ecFieldResult.ListID = NewListID;
                    ecFieldResult.StateCode = 1;
                    ecFieldResult.UserAddRowIndex = UserAddRowIndex + 1;
                    // The column was built from lstCurrentField, so a matching definition is
                    // expected.
                    var model = lstCurrentField.Where(s => s.FieldName == column.ColumnName).FirstOrDefault();
                    // Type 6 fields and non-editable fields carry over the source row's value (a
                    // null or empty non-editable value becomes empty). Editable fields start blank
                    // so the bidder fills them in.
                    if (model.FieldType == 6)
                    {
                        dr[column.ColumnName] = ecFieldResult.Value.ToString();
                    }
                    else
                    {
                        if (model.IsEdit==false)
                        {
                            if (!string.IsNullOrEmpty(ecFieldResult.Value))
                            {
                                dr[column.ColumnName] = ecFieldResult.Value;
                            }
                            else
                            {
                                ecFieldResult.Value = "";
                                dr[column.ColumnName] = "";
                            }
                        }
                        else
                        {
                            ecFieldResult.Value = "";
                            dr[column.ColumnName] = "";
                        }
                    }

                }

                // StateCode is stored as the text "1" to match the string column and the "0"/"1"
                // checks elsewhere.
                dr["ListID"] = NewListID;
                dr["StateCode"] = "1";
                // Saved before the grid changes; if the save fails, nothing is inserted and the
                // cache is untouched.
                bool isResult = ecDal.AddECResult(lstECFieldCopy);
                if (isResult)
                {
                    this.lstCurrentFieldResult.AddRange(lstECFieldCopy);
                    // Example of the insert position: a source row at index 4 with two earlier
                    // user rows puts the new row at 7, directly below them.
                    dtECData.Rows.InsertAt(dr, rowIndex + dtDataBaseAccessibleCount + 1);
                }
            }
            else if (StateCode == "1")
            {
                // A separate list is made so the cache can be changed while this list is iterated
                // below.
                List<ECFieldResultModel> dtTemp = new List<ECFieldResultModel> (lstCurrentFieldResult.Where(s => s.ListID == ListID));
                ECFieldResultModel firstDelModel = dtTemp.FirstOrDefault();
                // The whole row is removed through its first result. Only after success are all of
                // its results dropped from the cache and its DataRow removed.
                bool isResult = ecDal.RemoveECResultByListID(firstDelModel);
                if (isResult)
                {
                    dtTemp.ForEach(r =>
                   {
                       lstCurrentFieldResult.Remove(r);
                   });
                    dtECData.Rows.RemoveAt(rowIndex);
                }
            }
        }

        /// <summary>
        /// Paints the shared button with "+" on StateCode "0" rows and "-" on all others, since one
        /// repository item serves every row.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName.Equals("操作"))
            {
                // Equals compares against the string "0": the StateCode column has no DataType, so
                // DataColumn stores its values as text.
                if (gridView1.GetRowCellValue(e.RowHandle, "StateCode").Equals("0"))
                {
                    DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo vi = (DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo)e.Cell).ViewInfo;

                    int count = vi.RightButtons.Count;
                    if (count > 0)
                    {
                        vi.RightButtons[0].Button.Caption = "+";
                    }
                }
                else
                {
                    DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo vi = (DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo)e.Cell).ViewInfo;

                    int count = vi.RightButtons.Count;
                    if (count > 0)
                    {
                        vi.RightButtons[0].Button.Caption = "-";
                    }
                }
            }
        }

        //在单元格显示之前，处理Button显示方式
        private void GridView_ShownEditor(object sender, EventArgs e)
        {
            // The open editor is a separate control from the painted cell, so its caption is set
            // again from the focused row's StateCode.
            GridView view = sender as GridView;

            if (view.FocusedColumn.FieldName == "操作")
            {
                ButtonEdit editor = (ButtonEdit)view.ActiveEditor;
                DataRow Dr = gridView1.GetFocusedDataRow();
                if (Dr["StateCode"].ToString().Trim().Equals("0"))
                {
                    editor.Properties.Buttons[0].Caption = "+";
                }
                else
                {
                    editor.Properties.Buttons[0].Caption = "-";
                }
            }
        }
    
        /// <summary>
        /// Validates the edit, recomputes the formula columns that mention the field, then saves
        /// the edited value. Any exception is reported and blanks the edited cell, while a failure
        /// part way through leaves the earlier saves in place.
        /// </summary>
        private void GridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Value == null) return;
            try
            {

                string ListID = gridView1.GetRowCellValue(e.RowHandle, "ListID").ToString();
                ECFieldInfoModel fieldInfo = lstCurrentField.Where(f => f.FieldName == e.Column.FieldName).FirstOrDefault();

                if (fieldInfo != null)
                {
                    // Type 2 fields must parse as decimal; otherwise the cell is blanked and
                    // nothing is saved.
                    if (fieldInfo.FieldType == 2)
                    {
                        decimal result;
                        if (!decimal.TryParse(e.Value.ToString(), out result))
                        {
                            MessageBoxWin.ShowTip("报价字段需填写数字！", ConfirmButtonType.OK, this.FindForm());
                            int rowIndex = e.RowHandle;
                            gridView1.GetDataRow(rowIndex)[fieldInfo.FieldName] = "";
                            return;
                        }
                    }
                }
            

            // The edited cell's cached result, plus all results of the same row, which supply the
            // operands of the formulas.
            ECFieldResultModel curECField = lstCurrentFieldResult.Where(s => s.FieldName == e.Column.FieldName&&s.ListID==ListID).FirstOrDefault();
            List<ECFieldResultModel> rows = lstCurrentFieldResult.Where(s => s.ListID == ListID).ToList();
            // Formulas are picked by a plain substring match on the field name.
            var formulaList = lstFormula.Where(s => s.Algorithm.Contains(fieldInfo.FieldName)).ToList();
            if (formulaList.Count > 0)
            {
                foreach (var item in formulaList)
                {
                    try
                    {
                        // Each "$Name" token is replaced as text: the edited field uses the new
                        // value and the other fields use their cached value or empty. For example,
                        // "$A*$B" with A just set to 3 and a cached B of 4 becomes "3*4", which
                        // Compute evaluates to 12. A field with no cached result in this row keeps
                        // its token.
                        string formula = item.Algorithm;
                        foreach (var gField in lstCurrentField.OrderByDescending(f => f.FieldName.Length))
                        {
                            if (item.Algorithm.Contains(gField.FieldName))
                            {
                                ECFieldResultModel temp = rows.Where(s => s.FieldName == gField.FieldName).FirstOrDefault();
                                if (temp != null)
                                {
                                    if (temp.FieldName == fieldInfo.FieldName)
                                    {
                                        formula = formula.Replace(string.Format("${0}", gField.FieldName), e.Value.ToString());
                                    }
                                    else
                                    {
                                        string tempValue = temp.Value == null ? "" : temp.Value.ToString();
                                        formula = formula.Replace(string.Format("${0}", gField.FieldName), tempValue);
                                    }
                                }
                            }
                        }
                        //计算表达式
                        formula = formula.ToDBC();
                        // DataTable.Compute evaluates the expression with an empty filter. If it
                        // throws (bad syntax, a blank operand), the catch below blanks the formula
                        // cell.
                        DataTable dt = new DataTable();
                        object obj = dt.Compute(formula, "");
                        // The result goes into both the grid row and the cached result, which is
                        // stamped with the current user and time before it is saved.
                        gridView1.GetDataRow(e.RowHandle)[item.FieldName] = obj;
                        ECFieldResultModel curECResultField = rows.Where(s => s.FieldName == item.FieldName).FirstOrDefault();
                        curECResultField.Value = obj.ToString();
                        curECResultField.Creator = GlobalVariableEx.CurrentUser.UserId;
                        curECResultField.CreateTime = DateTime.Now;
                        curECResultField.BidderID = GlobalVariableEx.CurrentUser.UserId;
                        curECResultField.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                        //更新数据库
                        EquipClearDAL ecDal = new EquipClearDAL();
                        bool isResult = ecDal.UpdateFieldResult(curECResultField);
                        // A failed save blanks the formula cell and returns, so on this path the
                        // edited value itself is never saved.
                        if (!isResult)
                        {
                            gridView1.GetDataRow(e.RowHandle)[item.FieldName] = "";
                            return;
                        }
                    }
                    catch (Exception)
                    { 
                        gridView1.GetDataRow(e.RowHandle)[item.FieldName] = "";
                    }
                }
            }
           
            
            // Usual case: the cell already has a cached result, which is updated in place and
            // saved.
            if (curECField != null)
            {
                curECField.Value = e.Value.ToString();
                curECField.Creator = GlobalVariableEx.CurrentUser.UserId;
                curECField.CreateTime = DateTime.Now;
                curECField.BidderID = GlobalVariableEx.CurrentUser.UserId;
                curECField.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                EquipClearDAL ecDal = new EquipClearDAL();
                bool isResult = ecDal.UpdateFieldResult(curECField);
                if (!isResult)
                {
                    MessageBoxWin.ShowTip("更新失败,请重试！", ConfirmButtonType.OK, this.FindForm());
                    int rowIndex = e.RowHandle;
                    gridView1.GetDataRow(rowIndex)[fieldInfo.FieldName] = "";
                    return;
                }
            }
            else
            {
                // No result exists for this field yet, so a copy of the row's first cached result is
                // used: it gets this field's FieldID, FieldName, the value and a new ID, is sent to
                // UpdateFieldResult, and is added to the cache on success.
                ECFieldResultModel firstRowModel = lstCurrentFieldResult.Where(s => s.ListID == ListID).FirstOrDefault();
                if (firstRowModel != null)
                {
                    firstRowModel = firstRowModel.ToModel<ECFieldResultModel, ECFieldResultModel>();
                    ECFieldInfoModel fieldModel = lstCurrentField.Where(s => s.FieldName == e.Column.FieldName).FirstOrDefault();
                    firstRowModel.FieldID = fieldModel.FieldID;
                    firstRowModel.FieldName = fieldModel.FieldName;
                    firstRowModel.Value = e.Value.ToString();
                    firstRowModel.ID = Guid.NewGuid().ToString();
                    firstRowModel.Creator = GlobalVariableEx.CurrentUser.UserId;
                    firstRowModel.CreateTime = DateTime.Now;
                    firstRowModel.BidderID = GlobalVariableEx.CurrentUser.UserId;
                    firstRowModel.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                    EquipClearDAL ecDal = new EquipClearDAL();
                    bool isResult = ecDal.UpdateFieldResult(firstRowModel);
                    if (!isResult)
                    {
                        MessageBoxWin.ShowTip("更新失败,请重试！", ConfirmButtonType.OK, this.FindForm());
                        int rowIndex = e.RowHandle;
                        gridView1.GetDataRow(rowIndex)[fieldInfo.FieldName] = "";
                        return;
                    }
                    lstCurrentFieldResult.Add(firstRowModel);
                }
            }
           }catch(Exception)
            {
                MessageBoxWin.ShowTip("更新失败,请重试！", ConfirmButtonType.OK, this.FindForm());
                gridView1.GetDataRow(e.RowHandle)[e.Column.FieldName] = "";
            }
        }

        private void ConvertFormula()
        {
          
        }

        #region 加载数据
        /// <summary>
        /// Builds the grid first, so the columns exist. On the IsUploadFile path it then makes
        /// every column read-only and disables the RoundBorderButton controls in plTop.
        /// </summary>
        private void UcBidderClearList_Load(object sender, EventArgs e)
        {
            Loading();
            //录入，审核，上架界面    
            if (GlobalVariableEx.IsUploadFile)
            {
                foreach (GridColumn gridColumn in gridView1.Columns)
                {
                    gridColumn.OptionsColumn.AllowEdit = false;
                }
                foreach (var uiControl in plTop.Controls)
                {
                    if (uiControl is RoundBorderButton)
                    {
                        RoundBorderButton button = uiControl as RoundBorderButton;
                        button.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds everything from the store: fetches the step list and the current step, resets
        /// the field and result lists, recreates dtECData's columns and rows, and binds the grid
        /// again. Import and clear call it again after changing data.
        /// </summary>
        private void Loading()
        {
           
            bool isBiderDetailShow = false;
            ECClearStepModel cstSearch = new ECClearStepModel();
            cstSearch.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            cstSearch.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();
            IEquipClearBLL iEquipClearBLL = ContractMrg.CreateProxy<IEquipClearBLL>();
            List<ECClearStepModel> stepList = iEquipClearBLL.QueryClearStep(cstSearch);
            EquipClearDAL ecDal = new EquipClearDAL();
            cstSearch.StepID = ECStepID;
            ECClearStepModel nowStepModel = ecDal.GetECStep(cstSearch);
            // If either query returns nothing, an error is shown and the grid is left as it was.
            if (stepList == null || stepList.Count() == 0 || nowStepModel == null)
            {
                MessageBoxWin.ShowTip("清标数据错误,请刷新节点!", ConfirmButtonType.OK);
            }
            else
            {
                ECClearStepModel model = stepList.Where(s => s.StepID == ECStepID).FirstOrDefault();
                if (model != null)
                {
                    // TemplateType 1 is the only case that adds the 操作 column and its add/remove
                    // button.
                    if (model.TemplateType == 1)
                    {
                        isBiderDetailShow = true;
                    }
                }
                this.lstCurrentField = nowStepModel.lstECFieldInfo;
                this.lstCurrentFieldResult = nowStepModel.lstECFieldResult;
                // A step without fields stops here, before any column is built.
                if (!lstCurrentField.Any()) return;
                lstFormula.Clear();
                lstFormula = lstCurrentField.Where(f => f.IsRelation == true).ToList();
                dtECData.Rows.Clear();
                dtECData.Columns.Clear();
                // Each field gets one untyped (and therefore string) column named by FieldName, so
                // results and imported sheets can be matched by name.
                foreach (ECFieldInfoModel ecField in this.lstCurrentField)
                {
                    DataColumn dcField = new DataColumn();
                    dcField.ColumnName = ecField.FieldName;
                    dcField.Caption = ecField.FieldName;
                    dtECData.Columns.Add(dcField);
                   }
             
                //数据库字段
                lstExCol.Clear();
                DataColumn dcListID = new DataColumn();
                dcListID.ColumnName = "ListID";
                dcListID.Caption = "ListID";
                lstExCol.Add(dcListID);

                if (isBiderDetailShow)
                {
                    DataColumn dcOption = new DataColumn();
                    dcOption.ColumnName = "操作";
                    dcOption.Caption = "操作";
                    lstExCol.Add(dcOption);
                }

                DataColumn dcStateCode = new DataColumn();
                dcStateCode.ColumnName = "StateCode";
                dcStateCode.Caption = "StateCode";
                lstExCol.Add(dcStateCode);
              
                // Helper columns come after the field columns, in the order ListID, 操作, StateCode.
                dtECData.Columns.AddRange(lstExCol.ToArray());

                Dictionary<int, List<ECFieldResultModel>> dtList = new Dictionary<int, List<ECFieldResultModel>>();
                // Min and Max throw on an empty list, so at this point the step is expected to
                // have at least one result.
                int minIndex = lstCurrentFieldResult.Select(r => r.RowIndex).Min();
                int maxIndex = lstCurrentFieldResult.Select(r => r.RowIndex).Max();
                // Every RowIndex between the lowest and the highest gets an entry; an index with
                // no results gives an empty list and so adds no grid rows.
                for (int index = minIndex; index <= maxIndex; index++)
                {
                    List<ECFieldResultModel> tempList = lstCurrentFieldResult.Where(c => c.RowIndex == index).ToList().OrderBy(s => s.ColIndex).ToList();
                    if (tempList != null)
                    {
                        dtList.Add(index, tempList);
                    }
                }
                List<IGrouping<string, ECFieldResultModel>> listGroup;
                foreach (var item in dtList)
                {
                    // LINQ OrderBy is stable, so the second OrderBy leaves the results sorted by
                    // UserAddRowIndex, with StateCode only breaking ties. GroupBy keeps that
                    // first-appearance order, so each ListID becomes one DataRow in that order.
                    listGroup = item.Value.OrderBy(s => s.StateCode).OrderBy(s => s.UserAddRowIndex).GroupBy(s => s.ListID).ToList();
                    foreach (var fieldItem in listGroup)
                    {
                        DataRow dr = dtECData.NewRow();
                        foreach (var modelResult in fieldItem)
                        {
                            dr[modelResult.FieldName] = modelResult.Value;
                        }
                        dr["ListID"] = fieldItem.Key;
                        // The row's state is taken from its first result.
                        dr["StateCode"] = fieldItem.First().StateCode;
                        dtECData.Rows.Add(dr);
                    }
                }
                // The grid is unbound before dtECData is bound again, since it is the same
                // instance on every call to Loading.
                gridControl1.DataSource = null;
                gridControl1.DataSource = this.dtECData;

                foreach (GridColumn gcField in gridView1.Columns)
                {
                    if (gcField.FieldName == "ListID")
                    {
                        gcField.Visible = false;
                    }
                    if (gcField.FieldName == "StateCode")
                    {
                        gcField.Visible = false;
                    }
                    if (gcField.FieldName == "操作")
                    {
                        gcField.Width = 50;
                    }

                    // Field columns take their edit permission from IsEdit and use the shared memo
                    // editor; helper columns have no matching field and are skipped.
                    ECFieldInfoModel fieldModel = lstCurrentField.Where(s => s.FieldName == gcField.FieldName).FirstOrDefault();
                    if (fieldModel != null)
                    {
                        gcField.OptionsColumn.AllowEdit = fieldModel.IsEdit;

                        //自动换行
                        rime.WordWrap = true;
                        rime.AutoHeight = true;
                        gcField.ColumnEdit = rime;
                        gcField.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    }
                }
                if (isBiderDetailShow)
                {
                    // Guarded by the same flag that added the 操作 column.
                    gridView1.Columns["操作"].ColumnEdit = riButton;
                }
                gridView1.OptionsView.RowAutoHeight = true;
                gridView1.OptionsView.ColumnAutoWidth = true;
                // With more than ten columns (helper columns included), headers may grow in height
                // to fit wrapped captions.
                if (dtECData.Columns.Count > 10)
                {
                    gridView1.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
                }
                //设置文字按照单元格宽度自动换行
                gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            }
        }
        #endregion
        /// <summary>
        /// For the three 类别 columns, opening the editor shows frmECLevel modally for that row
        /// instead of an in-cell editor.
        /// </summary>
        private void GridView1_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            //单元格编辑控件
            RepositoryItemComboBox reItem = new RepositoryItemComboBox();
            reItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            IEquipClearBLL iEquipClearBLL = ContractMrg.CreateProxy<IEquipClearBLL>();
            if (e.Column.FieldName == "一级类别" || e.Column.FieldName == "二级类别" || e.Column.FieldName == "三级类别")
            {
                frmECLevel frmLevel = new frmECLevel(e.RowHandle);
                // Removing the handler before adding it keeps it attached only once.
                frmLevel.evtMedicalCodeLevel -= MedicalCodeLevel_evtMedicalCodeLevel;
                frmLevel.evtMedicalCodeLevel += MedicalCodeLevel_evtMedicalCodeLevel;
                frmLevel.StartPosition = FormStartPosition.CenterParent;
                frmLevel.ShowDialog();
                frmLevel.Dispose();
            }
        }
        /// <summary>
        /// Writes the three chosen levels into the row. SetRowCellValue goes through the view, so
        /// GridView1_CellValueChanged handles and saves each value.
        /// </summary>
        private void MedicalCodeLevel_evtMedicalCodeLevel(int rowIndex, MedicalCodeLevel model)
        {
            gridView1.SetRowCellValue(rowIndex, "一级类别", model.Level1);
            gridView1.SetRowCellValue(rowIndex, "二级类别", model.Level2);
            gridView1.SetRowCellValue(rowIndex, "三级类别", model.Level3);
        }

        #region Excel操作
        /// <summary>
        /// Writes the grid's current rows to an .xls file. The copy made below keeps the bound
        /// table untouched while columns are dropped.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "导出EXCEL";
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.FileName = string.Format("{0}_{1}", DateTime.Now.ToString("yyyy-MM-dd HH时mm分ss秒"), "导出");
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {

                DataTable dtSelect = (DataTable)gridControl1.DataSource;
                DataRow[] drs = dtSelect.Select("StateCode='1'");
                // Helper columns and the three 类别 columns are removed from the copy only, so the
                // sheet holds just the ordinary field columns, in grid order.
                DataTable dt = dtSelect.Copy();
                foreach (DataColumn item in lstExCol)
                {
                    if (dt.Columns.Contains(item.ColumnName))
                    {
                        dt.Columns.Remove(item.ColumnName);
                    }
                }
                if (dt.Columns.Contains("一级类别"))
                {
                    dt.Columns.Remove("一级类别");
                }
                if (dt.Columns.Contains("二级类别"))
                {
                    dt.Columns.Remove("二级类别");
                }
                if (dt.Columns.Contains("三级类别"))
                {
                    dt.Columns.Remove("三级类别");
                }
                string message = string.Empty;
                AsposeExcelTools.DataTableToExcel2(dt, saveFileDialog.FileName, out message);
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBoxWin.ShowTip(message, ConfirmButtonType.OK);
                    return;
                }
                MessageBoxWin.Show("导出模板成功");
            }
        }

        /// <summary>
        /// Reads an .xls produced by export and writes its values over the step's results, matching
        /// sheet rows to grid rows purely by position.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "xls文件(*.xls)|*.xls";
                //选择excel文件
                if (ofd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                string path = ofd.FileName;
                string message = string.Empty;
                DataTable dtPreview = (DataTable)gridControl1.DataSource;
                DataTable dtImport = null;

                AsposeExcelTools.ExcelFileToDataTable(path, ref dtImport, ref message, true);
                if (dtImport == null)
                {
                    MessageBoxWin.ShowTip(string.IsNullOrEmpty(message) ? "请检查正确的Excel文件!" : message, ConfirmButtonType.OK);
                    return;
                }
                ExcelCommonHelper.DataTableRemoveEmpty(dtImport);
                // Every sheet column must exist in the grid table; any extra column stops the
                // import.
                foreach (DataColumn item in dtImport.Columns)
                {
                    if (!dtPreview.Columns.Contains(item.ColumnName))
                    {
                        MessageBoxWin.ShowTip("请检查正确的Excel文件!", ConfirmButtonType.OK);
                        return;
                    }
                }
                // Equal row counts are required because row i of the sheet updates grid row i.
                if (dtPreview.Rows.Count != dtImport.Rows.Count)
                {
                    MessageBoxWin.ShowTip("导入的excel模板必须从系统导出![系统中行数和导入行数不一样]", ConfirmButtonType.OK);
                    return;
                }
                bool isSuccess = false;
                // The work runs inside frmWaiting's DoAction. isSuccess is captured by the lambda
                // and read once ShowDialog returns.
                frmWaiting m_Waiting = new frmWaiting(true, 30000);
                m_Waiting.DoAction += (bkw) =>
                {
                    bkw.ReportProgress(0, "正在导入数据,请稍等...");
                    EquipClearDAL ecDal = new EquipClearDAL();
                    ECClearStepModel cstSearch = new ECClearStepModel();
                    cstSearch.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                    cstSearch.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();
                    cstSearch.StepID = ECStepID;
                    // The step is fetched from the store again, so the field list is current.
                    ECClearStepModel nowStepModel = ecDal.GetECStep(cstSearch);
                    // First throws if the step has no field of type 6; that field's result serves
                    // as the template for each row.
                    ECFieldInfoModel keyFieldModel = nowStepModel.lstECFieldInfo.Where(s => s.FieldType == 6).First();
                    List<ECFieldResultModel> lstECResult = new List<ECFieldResultModel>();
                    for (int i = 0; i < dtPreview.Rows.Count; i++)
                    {
                        DataRow dr = dtPreview.Rows[i];
                        DataRow drImport = dtImport.Rows[i];
                        // The type 6 result for this grid row's ListID is copied, and each field's
                        // result is built from that copy. ListID, StateCode and the other row data
                        // come from the copy, while FieldID, FieldName and Value are replaced.
                        // Every field name other than the 类别 ones must be a column of the sheet.
                        ECFieldResultModel keyModel = lstCurrentFieldResult.Where(s => s.ListID == dr["ListID"].ToString() && s.FieldID == keyFieldModel.FieldID).FirstOrDefault();
                        ECFieldResultModel newKeyModel = keyModel.ToModel<ECFieldResultModel, ECFieldResultModel>();
                        foreach (ECFieldInfoModel item in nowStepModel.lstECFieldInfo)
                        {
                            // The 类别 fields are skipped, matching export, which drops those
                            // columns.
                            if (item.FieldName == "一级类别" || item.FieldName == "二级类别" || item.FieldName == "三级类别")
                            {
                                continue;
                            }
                            ECFieldResultModel fieldResultModel = newKeyModel.ToModel<ECFieldResultModel, ECFieldResultModel>();
                            fieldResultModel.FieldID = item.FieldID;
                            fieldResultModel.FieldName = item.FieldName;
                            fieldResultModel.Value = drImport[item.FieldName].ToString();
                            lstECResult.Add(fieldResultModel);
                        }
                    }
                    var newlstECResult = lstECResult.Where(s => s.StateCode == 1).ToList();
                    try
                    {
                        // An exception from the store is treated as a failed import.
                        isSuccess = ecDal.BatchUpdateListFieldResult(lstECResult);
                    }
                    catch (Exception)
                    {
                        isSuccess = false;
                    }

                };
                m_Waiting.ShowDialog();
                if (!isSuccess)
                {
                    MessageBoxWin.ShowTip("导入失败！", ConfirmButtonType.OK);
                    return;
                }
                // On success the grid is rebuilt from the store.
                Loading();
            }
        }

        /// <summary>
        /// After confirmation, calls CommonHelperEx.ImportECStepList and reloads the grid from the
        /// store; cancelling changes nothing.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            bool isSure = MessageBoxWin.ShowQuestion("请确认是否清空数据?",ConfirmButtonType.OKCancel, false, this.FindForm());
            if (!isSure) return;
            CommonHelperEx.ImportECStepList();
            Loading();
        }

        #endregion
    }
}
