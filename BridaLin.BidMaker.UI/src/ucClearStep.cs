/*
 * Hosts the clearing-step screen: a step list on the left and, on the right, a panel whose content
 * is replaced each time a step is chosen. On load it builds the step list, hooks this control's
 * ClickAction handler into it and selects the first step. ClickAction first commits any pending
 * grid edit in the current right-hand control, then replaces it with a bidder clearing list for
 * step type 2 or a response value table for step type 1. The stage-advance handlers forward to the
 * list's GotoNextStage or raise GotoEvalBid. FinishNodeInInit marks a node, its predecessors and
 * parents completed in the shared GlobalVariableEx.lstSystemNode.
 */
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.ViewModel;
using Newtonsoft.Json;
using BridaLin.Common.Utility;
using BridaLin.Base.Utility;
using System.Windows.Forms;
using BridaLin.Model;
using BridaLin.BidMaker.UI.NewStyleBidTool;

namespace BridaLin.BidMaker.UI
{
    public partial class ucClearStep : UserControl
    {
        List<ECClearStepModel> lstECStepModel = new List<ECClearStepModel>();
        public ucClearStep()
        {
            InitializeComponent();
            // Resets every icon and label already present in the step panel to the not-started
            // look before Load builds the real rows.
            this.ucClearBidNode1.InitializationState();
        }

        private void ucClearStep_Load(object sender, EventArgs e)
        {
            ucClearBidNode1.HeadText("货物类步骤");
            ucClearBidNode1.Init();
            // 初始化时把各步骤（连同其前置节点、父节点）置为已完成，各步骤均可切换填写
            FinishNodeInInit(ucClearBidNode1.lstNode.Last());
            ucClearBidNode1.UpdateUINode();
            // Removing the handler before adding it keeps ClickAction from running twice per click
            // if Load fires again.
            ucClearBidNode1.ClickAction -= ClickAction;
            ucClearBidNode1.ClickAction += ClickAction;
            // The first step is selected by calling the callback directly, so the right panel is
            // filled without the not-started check that only label clicks perform.
            string StetpID = ucClearBidNode1.lstNode.FirstOrDefault().StepID;
            ucClearBidNode1.ClickAction(StetpID);
        }

        /// <summary>
        /// 切换不同步骤时执行的方法
        /// </summary>
        /// <param name="obj"></param>
        private void ClickAction(object obj)
        {
            // 切换前提交右侧表格中正在编辑的内容
            foreach (System.Windows.Forms.Control control in splitContainer1.Panel2.Controls)
            {
                // CloseEditor commits the cell being edited before the panel is cleared below;
                // without it the last typed value would be lost along with the control. Only grids
                // that are direct children of the hosted control are reached.
                if (control is ucResponseTableValue)
                {
                    ucResponseTableValue currency = control as ucResponseTableValue;
                    foreach (System.Windows.Forms.Control ctrl in currency.Controls)
                    {
                        if (ctrl is GridControl)
                        {
                            GridControl gridctr = ctrl as GridControl;
                            gridctr.MainView.CloseEditor();
                        }
                    }
                }
                else if (control is ucBidderClearList)
                {
                    ucBidderClearList currency = control as ucBidderClearList;
                    foreach (System.Windows.Forms.Control ctrl in currency.Controls)
                    {
                        if (ctrl is GridControl)
                        {
                            GridControl gridctr = ctrl as GridControl;
                            gridctr.MainView.CloseEditor();
                        }
                    }
                }
            }

            // The argument is a StepID string when it comes from a label Tag, or an int stage from
            // GotoNextStage; ToString lets both match StepID, for example stage 5 becomes "5".
            string stepID = obj.ToString();
            SystemNodeVM node = ucClearBidNode1.lstNode.Where(s => s.StepID == stepID).FirstOrDefault();
            // Step types other than 1 and 2 leave the current right-hand control in place.
            switch (node.StepType)
            {
                case 2:
                    foreach (System.Windows.Forms.Control old in splitContainer1.Panel2.Controls.Cast<System.Windows.Forms.Control>().ToList()) old.Dispose();
                    splitContainer1.Panel2.Controls.Clear();
                    ucBidderClearList currency = new ucBidderClearList(node.StepID);
                    currency.Dock = DockStyle.Fill;
                    splitContainer1.Panel2.Controls.Add(currency);
                    break;
                case 1:
                    foreach (System.Windows.Forms.Control old in splitContainer1.Panel2.Controls.Cast<System.Windows.Forms.Control>().ToList()) old.Dispose();
                    splitContainer1.Panel2.Controls.Clear();
                    ucResponseTableValue ucResponseTableValue1 = new ucResponseTableValue(node.StepID);
                    ucResponseTableValue1.Dock = DockStyle.Fill;
                    splitContainer1.Panel2.Controls.Add(ucResponseTableValue1);
                    break;
            }
        }

        public event Action<object> GotoEvalBid;
        public event Action RefreshLevelOneNode;

        /// <summary>
        /// When arg1 is true, control leaves this screen through GotoEvalBid with a null argument;
        /// otherwise the list moves to stage arg2.
        /// </summary>
        private void ucopenresult_GotoNextPage(bool arg1, int arg2)
        {
            if (arg1)
            {
                if (GotoEvalBid != null)
                {
                    GotoEvalBid(null);
                }
            }
            else
            {
                ucClearBidNode1.GotoNextStage(arg2);
            }
        }

        private void ucdecrypt_GotoNext(int obj)
        {
            ucClearBidNode1.GotoNextStage(obj);
        }

        private void ucsigninUI_GotoDecrypt(int obj)
        {
            this.ucClearBidNode1.GotoNextStage(obj);
        }

        /// <summary>
        /// 初始化的时候就把节点设置为已完成状态
        /// </summary>
        /// <param name="nodevm"></param>
        private void FinishNodeInInit(SystemNodeVM nodevm)
        {
            // Recursing first marks the whole Pre_ID chain: for steps A, then B after A, then C
            // after B, finishing C marks A, B and C completed, and each one's parent as well.
            if (!string.IsNullOrEmpty(nodevm.Pre_ID))
            {
                var node = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.Pre_ID).FirstOrDefault();
                FinishNodeInInit(node);
            }
            nodevm.SysNodeState = (int)BidFlowNodeState.IsCompleted;
            if (!string.IsNullOrEmpty(nodevm.ParentID))
            {
                var node2 = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.ParentID).FirstOrDefault();
                node2.SysNodeState = (int)BidFlowNodeState.IsCompleted;
            }

        }
    }
}
