using System;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开标步骤列表：与清标步骤列表（ucClearBidNodes）是同一控件，列出一级开标节点（NodeType 3）的子节点，
    /// 单击某步骤时传出该步骤的 OpenBidEnum 值
    /// </summary>
    public class ucNewOpenBid : ucClearBidNodes
    {
        public ucNewOpenBid()
        {
            ParentNodeType = (int)Model.EvalNodeType.BidOpen;
            NodeValue = GetOpenBidStep;
        }

        /// <summary>
        /// 由节点类型取得开标步骤（二阶段项目的解密、检查结果为一阶段的步骤）
        /// </summary>
        private static object GetOpenBidStep(SystemNodeVM node)
        {
            bool isSecondBid = GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1;
            switch (node.NodeType)
            {
                case 11:
                    return (int)OpenBidEnum.BidderSign;
                case 25:
                    return isSecondBid ? (int)OpenBidEnum.DecryptTehBid : (int)OpenBidEnum.Decrypt;
                case 32:
                    return isSecondBid ? (int)OpenBidEnum.CheckTehBidResult : (int)OpenBidEnum.CheckResult;
                case 31:
                    return (int)OpenBidEnum.DecryptBusinessBid;
                case 33:
                    return (int)OpenBidEnum.CheckBusinessBidResult;
                default:
                    return node.StepID;
            }
        }
    }
}
