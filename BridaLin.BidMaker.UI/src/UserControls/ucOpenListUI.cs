/*
 * Opening-summary values of the current bid section on the bid-file import screen: the
 * OpenListResult.xml of the one-stage folder, or of the technical and business folders of a
 * two-stage section, loaded when the control loads and again through LoadOpenList.
 */
using System;
using System.IO;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 开标一览表
    /// </summary>
    public class ucOpenListUI : ucOpenListResult
    {
        public ucOpenListUI()
        {
            this.Load += (sender, e) => LoadOpenList();
        }

        /// <summary>
        /// 重新读取开标一览表填写结果
        /// </summary>
        public void LoadOpenList()
        {
            ClearResult();
            if (GlobalVariableEx.CurrentBidsection == null)
            {
                return;
            }
            string dir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                AddResult(Path.Combine(dir, "TechnologySection"));
                AddResult(Path.Combine(dir, "BusinessSection"));
            }
            else
            {
                AddResult(Path.Combine(dir, "OneStageSection"));
            }
        }
    }
}
