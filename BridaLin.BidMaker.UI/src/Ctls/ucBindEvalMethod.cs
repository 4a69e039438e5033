/*
 * Links each criterion of a tender's evaluation method to page ranges in the bidder's generated
 * PDF. A navigation bar of evaluation steps is docked on the left and an ActiveX PDF viewer fills
 * plView. GetEvalStepList reads EvalMethod.xml, drops quotation steps, fills lstEvalItemBind
 * (EvalItemBind.xml replaces it when that file exists, keeping the defaults of criteria missing
 * from the file) and builds one nav group per step.
 * Expanding a group builds a new TreeList through BindTreeListToNavBar, LoadTreeList and the
 * recursive TreeList helpers. Page-range edits come back through the custom editor's events,
 * update lstEvalItemBind and rewrite EvalItemBind.xml. CheckBindEvalMethod rereads both files and
 * flags criteria that have no pages.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraLayout;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using DevExpress.XtraLayout.Utils;
using BridaLin.IBLL;
using BridaLin.Base.Utility;


namespace BridaLin.BidMaker.UI.Ctls
{
    public partial class ucBindEvalMethod : UserControl
    {
        /// <summary>
        /// Created in the constructor, not by InitializeComponent. GetEvalStepList fills it and
        /// adds it to this control docked left, so it stays empty until that method runs.
        /// </summary>
        private NavBarControl navBarControl1;
        /// <summary>
        /// Collects only the groups that GetEvalStepList newly creates. Groups it reuses from
        /// navBarControl1 are not added here.
        /// </summary>
        private List<NavBarGroup> lstnavBarGroup;
        /// <summary>
        /// Replaced on every LoadTreeList call and built over the memo editor created there.
        /// evalItemTreeList_CalcNodeHeight measures row heights with it, so it must exist before
        /// any tree computes node heights.
        /// </summary>
        private CustomNodeHeightHelper _Helper;
        /// <summary>
        /// The memo editor for the ItemName column, also replaced on every LoadTreeList call.
        /// _Helper and evalItemTreeList_CustomNodeCellEdit both use whichever instance was created
        /// last.
        /// </summary>
        private RepositoryItemMemoEdit repositoryItemMemoEdit;
        /// <summary>
        /// 当前PDF工作文档获取到的总页码数
        /// </summary>
        private int PageNumCnt { get; set; }

        /// <summary>
        /// 当前打开的投标文件类型
        /// </summary>
        private string currBidFileType { get; set; }
        /// <summary>
        /// 绑定数据XML完整路径
        /// </summary>
        private string BindEvalItemXmlPath { get; set; }


        /// <summary>
        /// 当前使用的活动TreeList列表
        /// </summary>
        private TreeList activeTreeList = new TreeList();
        //评标办法步骤步骤(模型)
        private List<EvalStepModel> lstStepModel = new List<EvalStepModel>();
        //评标办法步骤步骤(视图模型)
        private List<EvalStepVM> lstEvalStepVM = new List<EvalStepVM>();
        //评标办法 绑定  对象
        private List<EvalItemBindPageVM> lstEvalItemBind = new List<EvalItemBindPageVM>();
        #region PDF浏览器
        //创建一个APDF对象
        public AxXSPDFComSDKEpLib.AxActiveX axActiveX1 = null;
        #endregion



        /// <summary>
        /// Builds the designer controls, then the PDF viewer. The step groups and the PDF are not
        /// loaded here: GetEvalStepList and LoadBidFile are called separately.
        /// </summary>
        public ucBindEvalMethod()
        {
            InitializeComponent();
            lstnavBarGroup = new List<NavBarGroup>();
            navBarControl1 = new NavBarControl();
            // Must come after InitializeComponent because it clears plView and sizes the viewer
            // from plMain, and both panels are created there.
            LoadHWPostil();
            // IsSecondBid == 1 is the mode in which LoadBidFile switches between separate
            // technical and business PDFs. The radio buttons are set before their handlers are
            // attached, so this initial selection neither reloads a file nor rebuilds the groups.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                rdTech.Checked = true;
                rdBus.Checked = false;
                rdTech.CheckedChanged += rdTech_CheckedChanged;
                rdBus.CheckedChanged += rdBus_CheckedChanged;
            }
        }

        /// <summary>
        /// 关闭PDF文件
        /// </summary>
        public void ClosePDF()
        {
            // Closes the open document, disposes the viewer and clears the field. Any exception is
            // logged and not rethrown.
            try
            {
                if (axActiveX1 != null)
                {
                    this.axActiveX1.CloseFile();
                    this.axActiveX1.Dispose();
                    // After this, every method that checks axActiveX1 for null does nothing.
                    // ucBindEvalMethod_IndexNumClick returns 0, and OpenPDFfile no longer opens
                    // files, because only LoadHWPostil creates the viewer and the constructor is
                    // its only caller.
                    this.axActiveX1 = null;
                }
                // Runs whether or not a viewer was present.
                GC.Collect();
            }
            catch(Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #region  页面初始化
        /// <summary>
        /// 初始化页码下拉框值
        /// </summary>
        /// <param name="axPostil"></param>
        private void LoadDrapDownList(AxXSPDFComSDKEpLib.AxActiveX axPostil)
        {

            // Clearing first lets the method run again for a newly opened PDF without duplicating
            // entries.
            cmbCurrPage.Properties.Items.Clear();

            cmbCurrPage.Properties.AutoComplete = true;//自动匹配
            cmbCurrPage.Properties.ImmediatePopup = true;
            Font txtFont = new Font("微软雅黑", 10, FontStyle.Bold);//字号加粗 
            cmbCurrPage.Font = txtFont;//修改控件字体
            cmbCurrPage.Properties.ShowDropDown = ShowDropDown.DoubleClick;//双击才出现下拉框
            cmbCurrPage.Properties.DropDownRows = 12;//下拉行数
            // With the text editor hidden, the user can only pick an entry from the list, so the
            // handler below always receives one of the strings built in the loop.
            cmbCurrPage.Properties.TextEditStyle = TextEditStyles.HideTextEditor;//TextEditStyles.HideTextEditor 隐藏文本编辑器，只能选择 
            // Detaching before attaching leaves exactly one subscription however many times the
            // list is rebuilt.
            cmbCurrPage.SelectedValueChanged -= this.comboBoxEdit_SelectedValueChanged;
            cmbCurrPage.SelectedValueChanged += new EventHandler(comboBoxEdit_SelectedValueChanged);

            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cmbCurrPage.Properties.Items;
            // BeginUpdate/EndUpdate in try/finally batches the additions, and the list is
            // re-enabled even if GetPageCounts throws.
            coll.BeginUpdate();
            try
            {
                int PageCount = axPostil.GetPageCounts();
                for (int i = 1; i <= PageCount; i++)
                {
                    // Entries have the form "页码 N " with a trailing space. For a three-page PDF
                    // they are "页码 1 ", "页码 2 " and "页码 3 ".
                    string pageNum = string.Format("页码 {0} ", i.ToString());
                    coll.Add(pageNum);
                }
            }
            finally
            {
                coll.EndUpdate();
            }
            // Selecting the first entry raises SelectedValueChanged, so the handler below runs
            // once for this selection.
            cmbCurrPage.SelectedIndex = 0;//选择当前页

        }
        /// <summary>
        /// 选中页码下拉框后发生的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            string Strtemp = cmbCurrPage.SelectedItem as string;
            // An empty or non-string selection is ignored.
            if (string.IsNullOrEmpty(Strtemp))
                return;
            // Removes every non-digit character. For example "页码 12 " becomes "12", while a string
            // with no digits becomes empty and fails the parse below.
            string pageDigits = System.Text.RegularExpressions.Regex.Replace(Strtemp, @"[^\d]*", "");
            int pageNumber;
            if (int.TryParse(pageDigits, out pageNumber))
            {
                if (axActiveX1 == null)
                    return;
                // The page passed to XSGoToPage is the number parsed from the selection, cast to
                // short.
                axActiveX1.XSGoToPage((short)pageNumber);//设置当前要显示的页码
            }
        }
        #endregion

        #region 封装方法
        /// <summary>
        /// 绑定对应的列表  根据上次保存的内容获取保存的页码内容  需要进行对应的判断
        /// </summary>
        /// <param name="maxLevel"></param>
        /// <param name="parentId"></param>
        /// <param name="listData"></param>
        /// <param name="modelList"></param>
        private void TreeList(int maxLevel, string parentId, ref List<BindPagesTableModel> listData, List<EvalConformItemModel> modelList)
        {
            // Flattens one level of the criteria tree into listData, then recurses into each child
            // before moving to the next sibling. Parents are therefore always added before their
            // descendants. Each row carries ParentID so the TreeList can rebuild the hierarchy
            // from KeyFieldName/ParentFieldName. Recursion stops at items that no model names as
            // its parent.
            List<EvalConformItemModel> modelTemp = modelList.Where(model => model.ItemParentID == parentId).ToList();

            int index = 0;
            foreach (var item in modelTemp)
            {
                EvalItemBindPages evalPages = new EvalItemBindPages();
                evalPages.StepID = item.StepID;
                evalPages.ItemID = item.ID;
                evalPages.ItemName = item.ItemName;
                // Every row gets the page count read by OpenPDFfile, so rows built before a PDF
                // opens carry the previous or default count.
                evalPages.PageCount = PageNumCnt;
                // Only criteria at the deepest level (Level == maxLevel) get IsShow; higher-level
                // rows carry it as false.
                evalPages.IsShow = (item.Level == maxLevel) ? true : false;
                evalPages.IsBind = item.IsBind;
                List<BindPagePointVM> tempBindPages = new List<BindPagePointVM>();
                // A null page list becomes an empty one, so PageList is never null for the cell
                // editor.
                if (item.lstBindPageNum != null)
                {
                    // Pages are stored on the model as BindPagePointModel and converted back to
                    // view models for the editor cell.
                    tempBindPages = item.lstBindPageNum.Select(s => s.ToModel<BindPagePointModel, BindPagePointVM>()).ToList();
                }
                BindingList<BindPagePointVM> tempPages = new BindingList<BindPagePointVM>(tempBindPages);
                evalPages.PageList = tempPages;

                BindPagesTableModel temp = new BindPagesTableModel()
                {
                    ID = item.ID,
                    ItemName = item.ItemName,
                    ParentID = parentId,
                    Tag = item,
                    IsCatalog = item.IsCatalog.Value,
                    EvalItemPages = evalPages,
                };
                // Items without a sort number are given their position among the siblings that
                // also lack one. The counter advances only when it is used. For siblings A (null),
                // B (5) and C (null), A gets 0, B keeps 5 and C gets 1. The value is written back
                // to the item itself.
                if (item.SortNumber == null)
                {
                    item.SortNumber = index++;
                }
                temp.SortNumber = item.SortNumber.Value;
                listData.Add(temp);
                // Recursing right after adding the row gives pre-order: the parent row first, then
                // its whole subtree.
                TreeList(maxLevel, item.ID, ref listData, modelList);
            }
        }
        /// <summary>
        /// Same flattening as the overload above, for technical-condition items. Here PageList is a
        /// second BindingList wrapped around the first, over the same converted page list.
        /// </summary>
        private void TreeList(int maxLevel, string parentId, ref List<BindPagesTableModel> listData, List<TechnologyItemModel> modelList)
        {
            List<TechnologyItemModel> modelTemp = modelList.Where(model => model.ItemParentID == parentId).ToList();
            int index = 0;
            foreach (var item in modelTemp)
            {
                EvalItemBindPages evalPages = new EvalItemBindPages();
                evalPages.StepID = item.StepID;
                evalPages.ItemID = item.ID;
                evalPages.ItemName = item.ItemName;
                evalPages.PageCount = PageNumCnt;
                evalPages.IsShow = (item.Level == maxLevel) ? true : false;
                evalPages.IsBind = item.IsBind;
                List<BindPagePointVM> tempBindPages = new List<BindPagePointVM>();
                if (item.lstBindPageNum != null)
                {
                    tempBindPages = item.lstBindPageNum.Select(s => s.ToModel<BindPagePointModel, BindPagePointVM>()).ToList();
                }
                BindingList<BindPagePointVM> tempPages = new BindingList<BindPagePointVM>(tempBindPages);
                evalPages.PageList = new BindingList<BindPagePointVM>(tempPages);

                BindPagesTableModel temp = new BindPagesTableModel()
                {
                    ID = item.ID,
                    ItemName = item.ItemName,
                    ParentID = parentId,
                    Tag = item,
                    IsCatalog = item.IsCatalog.Value,
                    EvalItemPages = evalPages,
                };
                if (item.SortNumber == null)
                {
                    item.SortNumber = index++;
                }
                temp.SortNumber = item.SortNumber.Value;
                listData.Add(temp);
                TreeList(maxLevel, item.ID, ref listData, modelList);
            }
        }
        #endregion
        /// <summary>
        /// 检查是否绑定了页码 Item1是否通过,Item2是哪个点未绑定页码
        /// </summary>
        /// <returns></returns>
        public Tuple<bool,string> CheckBindEvalMethod()
        {
            // Returns (passed, message) and rereads both XML files, replacing lstEvalItemBind and
            // lstEvalStepVM that the trees use. A missing EvalMethod.xml fails.
            string evalFileName = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");//评审办法结构化数据xml
            if (!File.Exists(evalFileName)) return Tuple.Create(false, "还有评审项未增加索引");
            //加载评审办法
            var evalMethodVM = XMLHelp.LoadFromXml<EvalMethodVM>(evalFileName);
            // A method with no steps counts as passed.
            if (evalMethodVM.EvalStepList.Count == 0) return Tuple.Create(true, "没有设置评标办法");
            //只有一个步骤并且是投标报价 那么直接跳过
            if (evalMethodVM.EvalStepList.Count == 1 && evalMethodVM.EvalStepList[0].StepType == (int) StepType.Quotation) return Tuple.Create(true, "无需要绑定页码的评标步骤");
            //取得之前的数据
            string LBEI_FileName = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalItemBind.xml");//评审步骤绑定文件
            // EvalMethod.xml has non-quotation steps but no bindings have ever been saved, so the
            // check fails.
            if (!File.Exists(LBEI_FileName)) return Tuple.Create(false, "还有评审项未增加索引");
            // Replaces the in-memory bindings with the saved file, so any unsaved state in
            // lstEvalItemBind is discarded.
            lstEvalItemBind = XMLHelp.LoadFromXml<List<EvalItemBindPageVM>>(LBEI_FileName);

            //必须符合条件 Isbind =1
            Tuple<bool, string> flag = Tuple.Create(true, string.Empty);


            //只验证除了报价步骤的其他步骤
            lstEvalStepVM = evalMethodVM.EvalStepList.OrderBy(item => item.SortNumber).Where(item => item.StepType != (int)StepType.Quotation).ToList();
            bool isCheckEndFlag = false;
            List<EvalStepModel> evalStepList = new List<EvalStepModel>();
            #region 商务条件符合性评审
            // Steps are visited in SortNumber order and every non-catalog criterion of every step
            // is checked, so all unbound criteria are marked in one pass, not just the first.
            foreach (var eval in lstEvalStepVM)
            {
                if (isCheckEndFlag)
                {
                    break;
                }
                #region 商务条件
                if (eval.StepType == (int)StepType.EvalBaseCondition)
                {
                    // Catalog (heading) entries are skipped; only criteria with IsCatalog == 0
                    // need pages.
                    List<EvalConformItemVM> evalConformVM = eval.ConformItemList.Where(item=>item.IsCatalog==0).OrderBy(item => item.SortNumber).ToList();
                    foreach (EvalConformItemVM vm in evalConformVM)
                    {
                        // A criterion with no entry in EvalItemBind.xml counts as unbound.
                        EvalItemBindPageVM itemBindPageVM = lstEvalItemBind.Where(item => item.StepID == eval.StepID && item.ItemID == vm.ID).FirstOrDefault();
                        if (itemBindPageVM == null || itemBindPageVM.lstBindPages == null || itemBindPageVM.lstBindPages.Count() == 0)
                        {
                            flag = Tuple.Create(false, string.Format("还有评审项未增加索引"));
                            // IsBind 2 marks the entry as checked and unbound. LoadTreeList copies
                            // IsBind into the row's cell value, so the marker reaches the
                            // page-range editor when the tree is rebuilt.
                            if (itemBindPageVM != null)
                                itemBindPageVM.IsBind = 2;
                            // The step is added once per unbound criterion, so it can appear
                            // several times. Only the first element is used, which is the earliest
                            // step in sort order that has a gap.
                            evalStepList.Add(eval.ToModel<EvalStepVM, EvalStepModel>());
                        }
                    }
                }
                #endregion
                #region 技术条件
                else if (eval.StepType == (int)StepType.EvalTechCondition)
                {
                    List<TechnologyItemVM> evalConformVM = eval.TechnologyItemList.Where(item=>item.IsCatalog==0).OrderBy(item => item.SortNumber).ToList();
                    foreach (TechnologyItemVM vm in evalConformVM)
                    {
                        EvalItemBindPageVM itemBindPageVM = lstEvalItemBind.Where(item => item.StepID == eval.StepID && item.ItemID == vm.ID).FirstOrDefault();
                        // Same lookup and precondition as in the base-condition branch, for
                        // technical items.
                        if (itemBindPageVM == null || itemBindPageVM.lstBindPages == null || itemBindPageVM.lstBindPages.Count() == 0)
                        {
                            flag = Tuple.Create(false, string.Format("还有评审项未增加索引"));
                            if (itemBindPageVM != null)
                                itemBindPageVM.IsBind = 2;
                            evalStepList.Add(eval.ToModel<EvalStepVM, EvalStepModel>());
                        }
                    }
                }
                #endregion
            }
            #endregion
            // When something is unbound, the marks are saved and the nav bar jumps to the first
            // failing step. BindEvalItemXmlPath and the groups come from GetEvalStepList, which
            // must have run before.
            if (evalStepList != null && evalStepList.Count() > 0)
            {
                //保存一下
                XMLHelp.SaveToXML(BindEvalItemXmlPath, lstEvalItemBind);
                // Matches by exact Name; GetEvalStepList sets each group's Name to its step name.
                NavBarGroup group = navBarControl1.Groups.Where(navbar => navbar.Name == evalStepList[0].StepName).FirstOrDefault();
                navBarControl1.ActiveGroup = group;
                // Rebuilding the tree shows the IsBind marks just set, because LoadTreeList reads
                // IsBind from lstEvalItemBind.
                BindTreeListToNavBar(navBarControl1.ActiveGroup, evalStepList[0]);
            }
            return flag;
        }
        /// <summary>
        /// 封装TreeList
        /// 带绑定的TreeList
        /// </summary>
        /// <param name="stepModel">评标步骤</param>
        /// <param name="evalItemTreeList"></param>
        /// <returns></returns>
        public void LoadTreeList(EvalStepModel stepModel, TreeList evalItemTreeList)
        {
            // Paired with EndUnboundLoad at the end, so the tree is updated once after columns and
            // data source are in place.
            evalItemTreeList.BeginUnboundLoad();
            evalItemTreeList.AllowDrop = false;
            evalItemTreeList.OptionsBehavior.AutoNodeHeight = true;//自动高度
            evalItemTreeList.BandPanelRowHeight = 30;
            evalItemTreeList.CaptionHeight = 30;
            evalItemTreeList.ColumnPanelRowHeight = 30;
            evalItemTreeList.Appearance.BandPanel.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evalItemTreeList.Appearance.BandPanel.Options.UseFont = true;
            evalItemTreeList.Appearance.Caption.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evalItemTreeList.Appearance.Caption.Options.UseFont = true;
            evalItemTreeList.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            #region TreeList

            evalItemTreeList.BestFitColumns();//自适应列宽

            // Detach then attach keeps a single height handler even if the same tree is loaded
            // twice.
            evalItemTreeList.CalcNodeHeight -= new CalcNodeHeightEventHandler(evalItemTreeList_CalcNodeHeight);
            evalItemTreeList.CalcNodeHeight += new CalcNodeHeightEventHandler(evalItemTreeList_CalcNodeHeight);
            #endregion
            #region TreeList列
            TreeListColumn tlcEvalItem = new TreeListColumn();//「评标办法」列
            TreeListColumn tlcBindPageNum = new TreeListColumn();////「绑定页码」列
            // Columns split the tree's current client width 65/35, with the page column at least
            // 30%. For a width of 500 that gives 325, 175 and a minimum of 150.
            int width = evalItemTreeList.ClientRectangle.Width;
            tlcEvalItem.Width = Convert.ToInt32(Math.Round(width * 0.65));
            tlcBindPageNum.Width = Convert.ToInt32(Math.Round(width * 0.35));
            tlcBindPageNum.MinWidth = Convert.ToInt32(Math.Round(width * 0.3));
            tlcEvalItem.Caption = "评标办法";
            // The field name must match BindPagesTableModel.ItemName;
            // evalItemTreeList_CalcNodeHeight finds this column through the same name.
            tlcEvalItem.FieldName = "ItemName";
            tlcEvalItem.Name = "tlcEvalItem";
            tlcEvalItem.AppearanceHeader.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tlcEvalItem.AppearanceHeader.Options.UseFont = true;
            tlcEvalItem.OptionsColumn.AllowEdit = false;//避免编辑
            tlcEvalItem.OptionsColumn.AllowMove = false;//避免拖动
            tlcEvalItem.OptionsColumn.AllowSort = false;//避免排序
            tlcEvalItem.AppearanceCell.Options.UseFont = true;
            tlcEvalItem.Visible = true;
            tlcEvalItem.VisibleIndex = 0;
            tlcEvalItem.OptionsColumn.AllowEdit = false;

            tlcBindPageNum.Caption = " 响应点页码范围 | 操作";

            // Binds the whole EvalItemBindPages object for the row, not a scalar, so the custom
            // editor receives step, item, page count and page list together.
            tlcBindPageNum.FieldName = "EvalItemPages";
            tlcBindPageNum.Name = "tlcBindPageNum";
            tlcBindPageNum.AppearanceHeader.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tlcBindPageNum.AppearanceHeader.Options.UseFont = true;
            tlcBindPageNum.AppearanceCell.Options.UseFont = true;

            tlcBindPageNum.OptionsColumn.AllowMove = false;//避免拖动
            tlcBindPageNum.OptionsColumn.AllowSort = false;//避免排序
            tlcBindPageNum.Visible = true;
            tlcBindPageNum.VisibleIndex = 1;
            evalItemTreeList.Appearance.BandPanel.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evalItemTreeList.Appearance.BandPanel.Options.UseFont = true;
            evalItemTreeList.Appearance.Caption.Font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            evalItemTreeList.Appearance.Caption.Options.UseFont = true;

            // A new memo editor and height helper are created per load, replacing the instances
            // used by the previously loaded tree.
            repositoryItemMemoEdit = new RepositoryItemMemoEdit();

            _Helper = new CustomNodeHeightHelper(repositoryItemMemoEdit);
            tlcEvalItem.ColumnEdit = repositoryItemMemoEdit;


            #endregion
            // Rows form a hierarchy through ID/ParentID. Root rows have ParentID "0", matching the
            // start key of the recursion below.
            evalItemTreeList.KeyFieldName = "ID";
            evalItemTreeList.ParentFieldName = "ParentID";

            //用于动态生成数据报表
            List<BindPagesTableModel> listData = new List<BindPagesTableModel>();
            List<EvalConformItemModel> lstConformModel = new List<EvalConformItemModel>();
            // Only BidderID and StepID are assigned on this object; its BindFileName is copied
            // unchanged into every row.
            EvalItemBindPageVM bindModel = new EvalItemBindPageVM();
            bindModel.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            bindModel.StepID = stepModel.StepID;

            if (stepModel.StepType == (int)StepType.EvalBaseCondition)
            {
                // The step must be present in lstEvalStepVM, which GetEvalStepList or
                // CheckBindEvalMethod fill.
                EvalStepVM vm = lstEvalStepVM.Where(item => item.StepID == stepModel.StepID).FirstOrDefault();
             
                vm.ConformItemList.ForEach(item =>
                {
                    // Empty parent IDs become "0" on the view model itself, so top-level criteria
                    // are found when the recursion starts from "0".
                    if (string.IsNullOrEmpty(item.ItemParentID))
                    {
                        item.ItemParentID = "0";
                    }
                    EvalConformItemModel temp = item.ToModel<EvalConformItemVM, EvalConformItemModel>();
                    // A criterion without an entry in lstEvalItemBind keeps the IsBind copied from
                    // the item and gets no page list.
                    EvalItemBindPageVM pageVM = lstEvalItemBind.Where(bind => bind.StepID == stepModel.StepID && bind.ItemID == item.ID).FirstOrDefault();
                    if (pageVM != null)
                        temp.IsBind = pageVM.IsBind;
                    temp.BidderID = bindModel.BidderID;
                    temp.BindFileName = bindModel.BindFileName;
                    temp.ItemParentID = item.ItemParentID;
                    if (pageVM != null && pageVM.lstBindPages != null)
                    {
                        List<BindPagePointModel> tempModel = pageVM.lstBindPages.ConvertAll(s => s.ToModel<BindPagePointVM, BindPagePointModel>());
                        temp.lstBindPageNum = tempModel;
                    }
                    lstConformModel.Add(temp);
                });
                // The maximum is taken over all items, catalog entries included, and decides which
                // level gets IsShow.
                int max = vm.ConformItemList.Max(l => l.Level);
                TreeList(max, "0", ref listData,lstConformModel);
            }
            else if (stepModel.StepType == (int)StepType.EvalTechCondition)
            {
                // Mirrors the base-condition branch for technical items.
                EvalStepVM vm = lstEvalStepVM.Where(item => item.StepID == stepModel.StepID).FirstOrDefault();
                List<TechnologyItemModel> lstTechModel = new List<TechnologyItemModel>();
                vm.TechnologyItemList.ForEach(item =>
                {
                    if (string.IsNullOrEmpty(item.ItemParentID))
                    {
                        item.ItemParentID = "0";
                    }
                    TechnologyItemModel temp = item.ToModel<TechnologyItemVM, TechnologyItemModel>();
                    EvalItemBindPageVM pageVM = lstEvalItemBind.Where(bind => bind.StepID == stepModel.StepID && bind.ItemID == item.ID).FirstOrDefault();
                    if (pageVM != null)
                        temp.IsBind = pageVM.IsBind;
                    temp.BidderID = bindModel.BidderID;
                    temp.BindFileName = bindModel.BindFileName;
                    if (pageVM != null && pageVM.lstBindPages != null)
                    {
                        List<BindPagePointModel> tempModel = pageVM.lstBindPages.ConvertAll(s => s.ToModel<BindPagePointVM, BindPagePointModel>());
                        temp.lstBindPageNum =  tempModel;
                    }
                    lstTechModel.Add(temp);
                });
                int max = vm.TechnologyItemList.Max(l => l.Level);
                TreeList(max, "0", ref listData, lstTechModel);

            }


            // OrderBy is stable, so rows with equal SortNumber keep their pre-order position. The
            // order decides how siblings are listed, while the hierarchy still comes from
            // ParentID.
            listData = listData.OrderBy(l => l.SortNumber).ToList();

            CustomRepositoryItem customRepositoryItem;
            customRepositoryItem = new CustomRepositoryItem();
            // Page-range cells are edited with an EvalItemBindPagesControl hosted by the custom
            // repository item.
            customRepositoryItem.ControlType = typeof(EvalItemBindPagesControl);
            customRepositoryItem.EditValueChanged -= this.customRepositoryItem_EditValueChanged;
            // Edits of a cell's page list come back through EditValueChanged and are saved to
            // EvalItemBind.xml.
            customRepositoryItem.EditValueChanged += this.customRepositoryItem_EditValueChanged;
            customRepositoryItem.BindPageNumChanged -= this.CustomRepositoryItem_BindPageNumChanged;
            // BindPageNumChanged is raised with the clicked page entry and moves the viewer to
            // that entry's start page.
            customRepositoryItem.BindPageNumChanged += this.CustomRepositoryItem_BindPageNumChanged;
            customRepositoryItem.IndexNumEventChanged -= ucBindEvalMethod_IndexNumClick;
            // IndexNumEventChanged asks this control for the page the viewer is currently showing.
            customRepositoryItem.IndexNumEventChanged += ucBindEvalMethod_IndexNumClick;
            tlcBindPageNum.ColumnEdit = customRepositoryItem;

            // Clearing first prevents duplicate columns if the same tree is loaded more than once.
            evalItemTreeList.Columns.Clear();
            evalItemTreeList.Columns.AddRange(new TreeListColumn[] { tlcEvalItem, tlcBindPageNum });

            // Wrapping the list in a BindingList lets RefreshDataSource in the edit handler redraw
            // changed rows.
            BindingList<BindPagesTableModel> bindingList = new BindingList<BindPagesTableModel>(listData);
            evalItemTreeList.DataSource = bindingList;
            evalItemTreeList.EndUnboundLoad();

        }
        /// <summary>
        /// Answers the editor's request for the viewer's current page, read inside SafeInvoke.
        /// Returns 0 when no viewer exists, for example after ClosePDF.
        /// </summary>
        int ucBindEvalMethod_IndexNumClick()
        {
            int CurrPage = 0;
            this.SafeInvoke(() =>
                {
                    if (axActiveX1 != null)
                    {
                        CurrPage = axActiveX1.GetCurPageNo();
                    }
                });
            return CurrPage;
        }
        #region 获取页码按钮点击事件
        private void CustomRepositoryItem_BindPageNumChanged(object sender, EventArgs e)
        {
            // The sender is the page entry the user clicked in the editor.
            BindPagePointVM pages = sender as BindPagePointVM;
            // In two-stage mode a binding may refer to the other PDF. It is matched by ItemID
            // alone, and if its saved BindFileName differs from the open file, that file is loaded
            // first.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                EvalItemBindPageVM evalItemBindPageVM = lstEvalItemBind.Where(item => item.ItemID == pages.ItemID).FirstOrDefault();
                if (evalItemBindPageVM != null)
                {
                    if (evalItemBindPageVM.BindFileName != currBidFileType)
                    {
                        // LoadBidFile switches the radio buttons, which raises their
                        // CheckedChanged handlers. Those load the file again and rebuild the step
                        // groups before the page jump.
                        LoadBidFile(NameToBidFileType(evalItemBindPageVM.BindFileName));
                        btnGotoPosition(pages.PageFrom - 1);
                        return;
                    }
                }
            }
            // PageFrom is one-based and the viewer's page index is zero-based, so PageFrom 5 jumps
            // to index 4.
            btnGotoPosition(pages.PageFrom - 1);
        }
        /// <summary>
        /// 「绑定页码」列绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void customRepositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            //修改实体 赋值给content
            CustomControl control = sender as CustomControl;
            // The cell value is the row's EvalItemBindPages, edited in place by the page-range
            // editor.
            EvalItemBindPages lstBindPages = control.EditValue as EvalItemBindPages;
            // An emptied page list replaces the stored pages with none and saves. The entry's
            // IsBind is left as it was.
            if (lstBindPages.PageList == null || lstBindPages.PageList.Count() == 0)
            {
                EvalItemBindPageVM evalItemBindPageVM = lstEvalItemBind.Where(item => item.StepID == lstBindPages.StepID && item.ItemID == lstBindPages.ItemID).FirstOrDefault();
                evalItemBindPageVM.lstBindPages = lstBindPages.PageList.ToList();
                XMLHelp.SaveToXML(BindEvalItemXmlPath, lstEvalItemBind);
            }
            else
            {
                // A non-empty list is copied into a new model with IsBind 1. RefeshBindNode then
                // writes it into the matching lstEvalItemBind entry and saves the file.
                EvalItemBindPageVM model = new EvalItemBindPageVM();
                if (lstBindPages.PageList != null && lstBindPages.PageList.Count() > 0)
                {
                    model.IsBind = 1;
                }
                model.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                model.ItemID = lstBindPages.ItemID;
                model.StepID = lstBindPages.StepID;
                model.BindFileName = string.Empty;
                model.lstBindPages = lstBindPages.PageList.ToList();
                RefeshBindNode(model);
                // The focused column is saved and restored around the refresh, so the editor
                // reopens in the page column once the redrawn values are shown.
                TreeListColumn tlcColumn = activeTreeList.FocusedColumn;
                activeTreeList.PostEditor();
                activeTreeList.HideEditor();
                activeTreeList.RefreshDataSource();
                activeTreeList.FocusedColumn = tlcColumn;
                activeTreeList.ShowEditor();

            }


        }

        /// <summary>
        /// 「绑定页码」列点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CustomRepositoryItem2_AcceptButtonClick(object sender, EventArgs e)
        {
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
        }
        #endregion
        #region PDF文档操作
        /// <summary>
        /// 文档名转换为对应的文档类型
        /// </summary>
        /// <param name="currBidFileType"></param>
        /// <returns></returns>
        public string NameToBidFileType(string currBidFileType)
        {
            // Maps a PDF file name without extension, as stored in currBidFileType and
            // BindFileName, to the folder key that LoadBidFile expects. "投标文件（技术标）" gives
            // "TechBid", "投标文件（商务标）" gives "BusBid", and any other value, including empty, gives
            // "BasicBid".
            string fileType = string.Empty;
            if (currBidFileType == "投标文件（技术标）")
            {
                fileType = "TechBid";
            }
            else if (currBidFileType == "投标文件（商务标）")
            {
                fileType = "BusBid";
            }
            else
            {
                fileType = "BasicBid";
            }
            return fileType;
        }

        /// <summary>
        /// 根据两个阶段投标文件类型 加载对应的pdf
        /// </summary>
        /// <param name="strType"></param>
        public void LoadBidFile(string strType = "")
        {
            try
            {
                // PDFs live under
                // DocumentTemp/<bidSectionID>/BidFilesCreate/<TechBid|BusBid|BasicBid>/.
                string chaptPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string strPath = string.Empty;

                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)               //两个阶段(如果两阶段默认打开技术标)
                {
                    // With no type given, two-stage mode opens the technical PDF.
                    if (string.IsNullOrEmpty(strType))
                    {
                        strType = "TechBid";
                        rdTech.Checked = true;
                        rdBus.Checked = false;
                    }
                    if (strType == "TechBid")
                    {
                        string chapterPathTechBid = Path.Combine(chaptPath, "BidFilesCreate", "TechBid");
                        strPath = Path.Combine(chapterPathTechBid, "投标文件（技术标）.pdf");
                        rdTech.Checked = true;
                        rdBus.Checked = false;
                    }
                    else if (strType == "BusBid")
                    {
                        string chapterPathBusBid = Path.Combine(chaptPath, "BidFilesCreate", "BusBid");
                        strPath = Path.Combine(chapterPathBusBid, "投标文件（商务标）.pdf");
                        rdTech.Checked = false;
                        rdBus.Checked = true;
                    }
                    // The file name without extension becomes currBidFileType, which
                    // RefeshBindNode stores as BindFileName. In two-stage mode a type other than
                    // TechBid or BusBid leaves strPath empty, so currBidFileType becomes empty and
                    // OpenPDFfile opens nothing.
                    currBidFileType = Path.GetFileNameWithoutExtension(strPath);
                    OpenPDFfile(strPath);
                }
                else                                          //一个阶段
                {
                    this.rdTech.Visible = false;
                    this.rdBus.Visible = false;
                    // Single-stage mode takes the whole top bar out of plMain, which removes the
                    // radio buttons, page controls and search box with it.
                    plMain.Controls.Remove(plTop);
                    string chapterPathBidFile = Path.Combine(chaptPath, "BidFilesCreate", "BasicBid");
                    strPath = Path.Combine(chapterPathBidFile, "投标文件.pdf");
                    currBidFileType = Path.GetFileNameWithoutExtension(strPath);

                    OpenPDFfile(strPath);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only, leaving the previous document and currBidFileType in
                // place.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 根据文件路径加载对应的PDF文档
        /// </summary>
        /// <param name="pdfPath"></param>
        private void OpenPDFfile(string pdfPath)
        {
            // Does nothing for an empty path or when no viewer exists. Otherwise the current file
            // is closed before the new one is opened.
            if (!string.IsNullOrEmpty(pdfPath))
            {
                if (axActiveX1 != null)
                {
                    axActiveX1.CloseFile();
                    this.SafeInvoke(() =>
                            {
                                axActiveX1.XSOpenFile(pdfPath, "");//打开的文档
                                // The page count is cached in PageNumCnt, and the TreeList helpers
                                // copy it into every row built afterwards.
                                PageNumCnt = axActiveX1.GetPageCounts();//获取总页数
                            });
                }
            }
        }
        #endregion TreeList节点

        //绘画节点的额外事件
        private void EvalItemTreeList_CustomDrawNodeIndicator(object sender, DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventArgs e)
        {
            TreeList tree = sender as TreeList;
            tree.IndicatorWidth = 30;//自动设置文本所在列的宽
            IndicatorObjectInfoArgs objArgs = e.ObjectArgs as IndicatorObjectInfoArgs;
            // Shows a one-based row number in the indicator column; the first visible node gets
            // "1".
            objArgs.DisplayText = (tree.GetVisibleIndexByNode(e.Node) + 1).ToString();
        }
        private void evalItemTreeList_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
        {
            // Rows default to 24 pixels. Taller item names get their measured height plus another
            // 24, so 40 becomes 64, while any height of 24 or less stays 24.
            int h = 24;//初始化一个节点的高度 
            TreeList tl = sender as TreeList;
            using (RepositoryItemMemoEdit repositoryItemMemoEdit = new RepositoryItemMemoEdit())
            {
                using (MemoEditViewInfo mevi = repositoryItemMemoEdit.CreateViewInfo() as MemoEditViewInfo)
                {
                    mevi.PaintAppearance.FontSizeDelta = +1;
                    using (Graphics g = tl.CreateGraphics())
                    using (new DevExpress.Utils.Drawing.GraphicsCache(g))
                    {
                        // The column is looked up by field name. A tree without an ItemName
                        // column, or a node with no name value, keeps the default height.
                        TreeListColumn columnLineContent = tl.Columns["ItemName"];
                        if (columnLineContent == null)
                        {
                            h = 24;
                        }
                        else
                        {
                            object item = e.Node.GetValue(columnLineContent);
                            if (item == null)
                            {
                                h = 24;
                            }
                            else
                            {
                                //根据编辑器
                                h = _Helper.GetBestHeight(item.ToString(), columnLineContent.Width, tl.Appearance.BandPanel.Font);
                                if (h > 24)
                                    h = h + 24;
                                else
                                { h = 24; }
                            }
                        }
                    }
                }
            }

            e.NodeHeight = h;
        }
        private void evalItemTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.FieldName == "ItemName")
            {
                // ItemName cells use the memo editor created by the latest LoadTreeList call.
                e.RepositoryItem = this.repositoryItemMemoEdit;
            }
        }
        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.FieldName == "ItemBindPage")
            {
                ItemBindPage itempage = e.CellValue as ItemBindPage;
            }
        }

        /// <summary>
        /// 加载评标步骤，补齐绑定数据并生成导航分组
        /// </summary>
        public void GetEvalStepList()
        {
            try
            {
                // Rebuilds all step groups from EvalMethod.xml and is called again whenever the
                // radio buttons switch PDFs. When there are no non-quotation steps it returns
                // before touching the nav bar.
                string evalFileName = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
                EvalMethodVM evalMethodVM = XMLHelp.LoadFromXml<EvalMethodVM>(evalFileName);
                lstEvalStepVM = evalMethodVM.EvalStepList.OrderBy(item => item.SortNumber).Where(item => item.StepType != (int)StepType.Quotation).ToList();
                if (lstEvalStepVM.Count == 0) return;
                // Cleared so that repeated calls do not duplicate steps.
                lstStepModel.Clear();
                lstEvalStepVM.ForEach(step =>
                {
                    if (step.StepType == (int)StepType.EvalBaseCondition)
                    {
                        step.ConformItemList.ForEach(conform =>
                        {
                            // Entries are matched by ItemID only, and a missing one is added with
                            // empty defaults. Catalog entries are included here, unlike in
                            // CheckBindEvalMethod.
                            EvalItemBindPageVM bindPage = lstEvalItemBind.Where(item => item.ItemID == conform.ID).FirstOrDefault();
                            if (bindPage == null)
                            {
                                EvalItemBindPageVM newBind = new EvalItemBindPageVM();
                                newBind.StepID = step.StepID;
                                newBind.ItemID = conform.ID;
                                newBind.ItemName = conform.ItemName;
                                newBind.IsCatalog = conform.IsCatalog;
                                newBind.BidderID = string.Empty;
                                newBind.BindFileName = string.Empty;
                                newBind.OperType = 0;
                                newBind.StepType = 0;
                                lstEvalItemBind.Add(newBind);
                            }
                        });
                    }
                    else if (step.StepType == (int)StepType.EvalTechCondition)
                    {
                        step.TechnologyItemList.ForEach(tech =>
                        {
                            EvalItemBindPageVM bindPage = lstEvalItemBind.Where(item => item.ItemID == tech.ID).FirstOrDefault();
                            if (bindPage == null)
                            {
                                EvalItemBindPageVM newBind = new EvalItemBindPageVM();
                                newBind.StepID = step.StepID;
                                newBind.ItemID = tech.ID;
                                newBind.ItemName = tech.ItemName;
                                newBind.IsCatalog = tech.IsCatalog;
                                newBind.BidderID = string.Empty;
                                newBind.BindFileName = string.Empty;
                                newBind.OperType = 0;
                                newBind.StepType = 0;
                                lstEvalItemBind.Add(newBind);
                            }
                        });
                    }
                    // Groups are built from these models; each group's Tag holds its
                    // EvalStepModel.
                    EvalStepModel stepModel = step.ToModel<EvalStepVM, EvalStepModel>();
                    lstStepModel.Add(stepModel);
                });
                string bindFileName = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalItemBind.xml");
                // Set here so that edits and CheckBindEvalMethod save to the same file.
                BindEvalItemXmlPath = bindFileName;
                // When the file exists its contents replace the list, and default entries for
                // criteria missing from the file are kept.
                if (File.Exists(bindFileName))
                {
                    List<EvalItemBindPageVM> savedBind = XMLHelp.LoadFromXml<List<EvalItemBindPageVM>>(bindFileName);
                    savedBind.AddRange(lstEvalItemBind.Where(added => !savedBind.Any(saved => saved.ItemID == added.ItemID)).ToList());
                    lstEvalItemBind.Clear();
                    lstEvalItemBind = savedBind;
                }
                ((ISupportInitialize)navBarControl1).BeginInit();
                navBarControl1.SuspendLayout();
                lstStepModel.OrderBy(s => s.SortNumber).ToList().ForEach(item =>
                {
                    // An existing group with exactly the step name is reused. Groups for steps
                    // that are no longer present are kept.
                    NavBarGroup group = navBarControl1.Groups.Where(g => g.Name == item.StepName).FirstOrDefault();
                    if (group != null)
                    {
                        group.Name = item.StepName;
                        group.Caption = item.StepName;
                        group.Expanded = false;
                        group.Tag = item;
                    }
                    else
                    {
                        NavBarGroup newGroup = new NavBarGroup();
                        newGroup.Name = item.StepName;
                        newGroup.Caption = item.StepName;
                        newGroup.Expanded = false;
                        newGroup.Tag = item;
                        lstnavBarGroup.Add(newGroup);
                        navBarControl1.Groups.Add(newGroup);
                    }
                });
                // Detach then attach keeps one handler across repeated calls.
                navBarControl1.GroupExpanded -= NavBarControl1_GroupExpanded;
                navBarControl1.GroupExpanded += NavBarControl1_GroupExpanded;
                navBarControl1.Location = new Point(0, 0);
                navBarControl1.Name = "navBarControl1";
                // Height is taken from the control once; Dock Left keeps the bar full height
                // afterwards.
                navBarControl1.Size = new Size(500, this.Height);
                navBarControl1.TabIndex = 0;
                navBarControl1.Text = "navBarControl1";
                navBarControl1.PaintStyleKind = NavBarViewKind.NavigationPane;
                this.Controls.Add(navBarControl1);
                navBarControl1.Dock = DockStyle.Left;
                ((ISupportInitialize)navBarControl1).EndInit();
                navBarControl1.ResumeLayout(false);
                this.ResumeLayout(false);
                // Loads the tree for whichever group the nav bar reports as active. That group
                // must exist and carry an EvalStepModel in its Tag.
                if (lstStepModel.Count > 0)
                {
                    NavBarGroup activeGroup = navBarControl1.ActiveGroup;
                    EvalStepModel activeStep = (EvalStepModel)activeGroup.Tag;
                    BindTreeListToNavBar(activeGroup, activeStep);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void NavBarControl1_GroupExpanded(object sender, NavBarGroupEventArgs e)
        {
            // Uses the nav bar's active group rather than the group in the event arguments. Each
            // expansion rebuilds the tree, which is safe only because edits are saved to XML as
            // they happen.
            NavBarGroup activeGroup = navBarControl1.ActiveGroup;
            EvalStepModel activeStep = (EvalStepModel)activeGroup.Tag;
            BindTreeListToNavBar(activeGroup, activeStep);
        }

        /// <summary>
        /// 在导航分组中加载评标步骤对应的TreeList
        /// </summary>
        /// <param name="group"></param>
        /// <param name="evalStep"></param>
        private void BindTreeListToNavBar(NavBarGroup group, EvalStepModel evalStep)
        {
            // A new TreeList is created on every call and becomes activeTreeList, which the edit
            // handlers and RefeshBindNode work on.
            activeTreeList = new TreeList();
            activeTreeList.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            ((ISupportInitialize)navBarControl1).BeginInit();
            navBarControl1.SuspendLayout();
            LayoutControlItem layoutControlItem = new LayoutControlItem();
            LayoutControlGroup layoutControlGroup = new LayoutControlGroup();
            LayoutControl layoutControl = new LayoutControl();
            NavBarGroupControlContainer oldContainer = group.ControlContainer;
            NavBarGroupControlContainer groupContainer = new NavBarGroupControlContainer();
            navBarControl1.Controls.Add(groupContainer);
            // The group gets a new container each time, holding a LayoutControl whose single item
            // shows the tree.
            group.ControlContainer = groupContainer;
            if (oldContainer != null && oldContainer != groupContainer)
            {
                navBarControl1.Controls.Remove(oldContainer);
                oldContainer.Dispose();
            }
            group.Expanded = true;
            group.GroupStyle = NavBarGroupStyle.ControlContainer;
            groupContainer.Controls.Add(layoutControl);
            groupContainer.Name = string.Format("{0}_{1}", evalStep.StepID, evalStep.StepName);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Root = layoutControlGroup;
            // LoadTreeList runs before the tree is placed in the layout item, so the column widths
            // it derives from ClientRectangle come from the new tree's initial size.
            LoadTreeList(evalStep, activeTreeList);
            layoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new BaseLayoutItem[] { layoutControlItem });
            layoutControlGroup.Location = new Point(0, 0);
            layoutControlGroup.Name = "layoutControlGroup1";
            layoutControlGroup.TextVisible = false;
            layoutControlItem.Control = activeTreeList;
            layoutControlItem.Location = new Point(0, 0);
            layoutControlItem.Name = "layoutControlItem1";
            layoutControlItem.TextSize = new Size(0, 0);
            layoutControlItem.TextVisible = false;
            // Expands every level so leaf criteria are visible without clicking.
            activeTreeList.ExpandAll();
            ((ISupportInitialize)navBarControl1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 子类，用于自定义节点高度
        /// </summary>
        public class CustomNodeHeightHelper
        {
            /// <summary>
            /// The repository item the measuring editor is created from.
            /// </summary>
            private readonly RepositoryItem _Ri;
            /// <summary>
            /// One editor and its MemoEditViewInfo are reused for every measurement, so each call
            /// overwrites the previous text and font.
            /// </summary>
            private BaseEdit _Editor;
            private MemoEditViewInfo _Vi;
            public CustomNodeHeightHelper(RepositoryItem ri)
            {
                _Ri = ri;
                _Editor = _Ri.CreateEditor();
                _Vi = _Editor.GetViewInfo() as MemoEditViewInfo;

            }
            public void RecalcViewInfo()
            {
                // Recreates the editor and view info from the same repository item.
                _Editor = _Ri.CreateEditor();
                _Vi = _Editor.GetViewInfo() as MemoEditViewInfo;

            }
            // 计算出显示所需的最小高度，用于确定文本超出显示区域的范围,返回此高度
            public int GetBestHeight(string text, int width, Font font)
            {
                // Returns the height the memo view needs to show text at the given width, for
                // example a long name wrapping to three lines at a narrow column width.
                _Vi.SetDisplayText(text);
                _Vi.PaintAppearance.Font = font;
                using (Graphics g = _Editor.CreateGraphics())
                using (GraphicsCache cache = new GraphicsCache(g))
                {
                    return _Vi.CalcHeight(cache, width);
                }
            }
        }

        private NavBarViewInfo GetViewInfo(NavBarControl navBar)
        {
            // Reads NavBarControl's non-public viewInfo field through reflection; the as cast
            // yields null if the value is some other type.
            System.Reflection.FieldInfo field = typeof(NavBarControl).GetField("viewInfo",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field.GetValue(navBar) as NavBarViewInfo;
        }

        private ExplorerBarNavGroupPainter GetGroupPainter(NavBarControl navBar)
        {
            // Reads the non-public groupPainter field the same way, as an
            // ExplorerBarNavGroupPainter.
            System.Reflection.FieldInfo field = typeof(NavBarControl).GetField("groupPainter",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field.GetValue(navBar) as ExplorerBarNavGroupPainter;
        }
        private void navBarGroup_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
        {
            NavBarViewInfo viewInfo = GetViewInfo(navBarControl1);
            // Always measures the last group in the view info, not the group in the event
            // arguments.
            NavGroupInfoArgs groupInfo = viewInfo.Groups[viewInfo.Groups.Count - 1] as NavGroupInfoArgs;
            ExplorerBarNavGroupPainter painter = GetGroupPainter(navBarControl1);
            Size footerConentSize;
            int footerHeight = painter.CalcFooterHeight(groupInfo, out footerConentSize);
            int startControlRectangle = groupInfo.Bounds.Top - viewInfo.Client.Top;
            // Gives the group the client height left below its header and above its footer. A
            // client of 600 with the group starting at 120, a 30-pixel header and a 10-pixel
            // footer gives 600 - 120 - 30 - 10 = 440.
            int controlRectangleHeight = viewInfo.Client.Height - startControlRectangle - groupInfo.Bounds.Height - footerHeight;
            e.Height = controlRectangleHeight;
        }
        /// <summary>
        /// 重新编辑树状列表
        /// </summary>
        /// <param name="model"></param>
        private void RefeshBindNode(EvalItemBindPageVM model)
        {
            // A tree with no nodes leaves the bindings untouched.
            if (activeTreeList.GetNodeList().Count == 0) return;
            object obj = activeTreeList.FocusedNode.GetValue("EvalItemPages");
            EvalItemBindPages temp = (EvalItemBindPages)obj;
            // The entry for the step and item must exist; its fields are overwritten from the
            // model passed in.
            EvalItemBindPageVM vm = lstEvalItemBind.Where(item => item.StepID == model.StepID && item.ItemID == model.ItemID).FirstOrDefault();
            vm.OperType = model.OperType;
            vm.IsBind = model.IsBind;
            vm.StepType = model.StepType;
            // Records which PDF the pages refer to, which CustomRepositoryItem_BindPageNumChanged
            // uses to switch files in two-stage mode.
            vm.BindFileName = currBidFileType;
            // Stores a copy of the page list, then saves the whole binding list.
            vm.lstBindPages = model.lstBindPages.ToList();
            XMLHelp.SaveToXML(BindEvalItemXmlPath, lstEvalItemBind);
        }
        #region 加载PDF浏览器
        private void LoadHWPostil()
        {
            // Clearing removes everything InitializeComponent put in plView, including
            // splitContainerEx1, so the viewer becomes plView's only child.
            plView.Controls.Clear();
            this.axActiveX1 = new AxXSPDFComSDKEpLib.AxActiveX();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBindEvalMethod));
            ((System.ComponentModel.ISupportInitialize)(this.axActiveX1)).BeginInit();
            this.axActiveX1.Enabled = true;
            this.axActiveX1.Size = this.plMain.Size;
            this.axActiveX1.Name = "axActiveX1";
            // The control's saved state must exist in the resources under "axActiveX1.OcxState".
            this.axActiveX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axActiveX1.OcxState")));
            this.axActiveX1.TabIndex = 4;
            this.axActiveX1.Visible = true;
            this.axActiveX1.Dock = DockStyle.Fill;
            // Toolbar setup waits for this event, because the control cannot be configured before
            // it is ready.
            this.axActiveX1.AfterControlReady += axActiveX1_AfterControlReady;
            plView.Controls.Add(this.axActiveX1);
            ((System.ComponentModel.ISupportInitialize)(this.axActiveX1)).EndInit();
        }

        private void axActiveX1_AfterControlReady(object sender, EventArgs e)
        {
            try
            {
                // Registers the licence value from GlobalInI before any other call to the control.
                axActiveX1.FX_SignPDF_AddAboutLicense(BridaLin.Common.Utility.GlobalInI.DriveLicese);

                axActiveX1.XSSetAutoHideToolBar(0);

                // Hides several toolbar buttons by index, some labelled below. Any exception is
                // swallowed, so a failure part-way leaves the later buttons visible.
                axActiveX1.ShowToolBarButton(0, false);
                axActiveX1.ShowToolBarButton(1, false);
                axActiveX1.ShowToolBarButton(42, false);//安全功能
                axActiveX1.ShowToolBarButton(36, false);//书签
                axActiveX1.ShowToolBarButton(33, false);//右键菜单

                axActiveX1.ShowToolBarButton(34, false);//打印

            }
            catch
            { }
        }

        private AxXSPDFComSDKEpLib.AxActiveX getHWPostilCtrl()
        {
            // Returns the first viewer found among plView's children, or null when there is none.
            foreach (object ctrl in plView.Controls)
            {
                if (ctrl is AxXSPDFComSDKEpLib.AxActiveX)
                {
                    return (ctrl as AxXSPDFComSDKEpLib.AxActiveX);
                }
            }
            return null;
        }

        private void axActiveX1_NotifyChangePage(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// ToolTip提示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList)                  //如果当前弹出的内容是TreeList的内容
            {
                TreeList Tree = e.SelectedControl as TreeList;
                // Only hits on a cell produce a tooltip. Its text shows the cell value, the
                // column's visible index and the node ID, for example "(Colomn: 1, Node ID: 3)".
                TreeListHitInfo info = Tree.CalcHitInfo(e.ControlMousePosition);
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    object o = new TreeListCellToolTipInfo(info.Node, info.Column, null);
                    string Txt = string.Format("{0} (Colomn: {1}, Node ID: {2})", info.Node[info.Column], info.Column.VisibleIndex, info.Node.Id);
                    e.Info = new ToolTipControlInfo(o, Txt);
                }
            }
        }
        void rdTech_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged when the selection moves, so only the one
            // becoming checked acts. It reloads the PDF and rebuilds the step groups.
            if (rdTech.Checked)
            {
                LoadBidFile("TechBid");
                GetEvalStepList();
            }
        }
        void rdBus_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBus.Checked)
            {
                // Same as the technical button, loading the business PDF instead.
                LoadBidFile("BusBid");
                GetEvalStepList();
            }
        }

        private void ucBindEvalMethod_Load(object sender, EventArgs e)
        {
        }
        #region  PDF页面按钮事件
        /// <summary>
        /// 跳转上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Does nothing until a viewer exists or after ClosePDF.
            if (axActiveX1 != null)
            {
                axActiveX1.XSGotoPrevPage();
            }
        }
        /// <summary>
        /// 跳转下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnPageDown_Click(object sender, EventArgs e)
        {
            if (axActiveX1 != null)
            {
                axActiveX1.XSGotoNextPage();
            }
        }
        /// <summary>
        /// Takes a zero-based page index. The short cast wraps values above 32767, so 40000 becomes
        /// -25536.
        /// </summary>
        public void btnGotoPosition(int PageNum)
        {
            if (axActiveX1 != null)
            {
                axActiveX1.GoToPage((short)PageNum);
            }
        }
        private void btSearchText_Click(object sender, EventArgs e)
        {
            // Input is trimmed, so whitespace alone shows the prompt and no search runs. The
            // button and box start hidden in InitializeComponent.
            string str = tbSearchBox.Text.Trim();
            if (string.IsNullOrEmpty(str))
            {
                MessageBoxWin.ShowTip("请输入要查找的内容");
                return;
            }
            if (axActiveX1 != null)
            {
                axActiveX1.XSSearchTxt(str, 1, 1);
            }
            else
            {
                MessageBoxWin.ShowTip("文档未加载，无法查找");
                return;

            }
        }
        #endregion
    }
}
