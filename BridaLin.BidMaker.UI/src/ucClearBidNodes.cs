/*
 * Builds a vertical list of clearing steps, each drawn as a status icon plus a clickable label,
 * and reports a chosen step through the ClickAction delegate. Init selects the children of the
 * level-1 node with NodeType 37 from GlobalVariableEx.lstSystemNode, orders them by SortNum and
 * gives each label its StepID as Tag and its node ID as AccessibleDescription. Those two values
 * tie the controls back to the data: clicks pass the Tag on, and icon refreshes look the node ID
 * up again in the global list to read its SysNodeState. Init must run before GotoNextStage or
 * UpdateUINode, because both only walk the controls it creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    public partial class ucClearBidNodes : UserControl
    {
        /// <summary>
        /// The icon and label of the currently selected step; _lab is reset to black when the
        /// selection moves.
        /// </summary>
        PictureBox _picBox;
        Label _lab;
        /// <summary>
        /// Receives the selected step's ID, as the label's Tag string on a click or as the int
        /// passed to GotoNextStage.
        /// </summary>
        public Action<object> ClickAction;

        /// <summary>
        /// Filled by Init in SortNum order, so lstNode[i] is the node behind the i-th row.
        /// </summary>
        public List<SystemNodeVM> lstNode = new List<SystemNodeVM>();

        /// <summary>
        /// 列出其子节点的一级节点类型（清标 37，开标 3）
        /// </summary>
        protected int ParentNodeType = (int)Model.EvalNodeType.EquipClearBid;

        /// <summary>
        /// 由节点取得单击时传出的值（清标为 StepID）
        /// </summary>
        protected Func<SystemNodeVM, object> NodeValue = node => node.StepID;

        public ucClearBidNodes()
        {
            InitializeComponent();
        }

        public void HeadText(string title)
        {

            labTitle.Text = title;
        }

        /// <summary>
        /// 初始化时生成所有节点
        /// </summary>
        public void Init()
        {
            // Clearing first makes a second Init call rebuild the rows instead of adding a
            // duplicate set.
            foreach (System.Windows.Forms.Control old in pnlTopSub.Controls.Cast<System.Windows.Forms.Control>().ToList())
            {
                toolTip1.SetToolTip(old, null);
                old.Dispose();
            }
            pnlTopSub.Controls.Clear();
            _lab = null;
            _picBox = null;
            // Each row is 40 pixels tall: row i places its icon at y = 22 + 40i, so the third row
            // (i = 2) has its icon at (20, 102) and its label at (40, 101).
            int height = 40;
            int i = 0;
            ArrayList arr = null;

            // The self-join pairs each node with its children; only the children of a level-1 node
            // with NodeType 37 are kept.
            lstNode = (from a in (from a in GlobalVariableEx.lstSystemNode
                                  join b in GlobalVariableEx.lstSystemNode on a.ID equals b.ParentID
                                  select new
                                  {
                                      a,
                                      b
                                  })
                       where a.a.Level == 1 && a.a.NodeType == ParentNodeType
                       select a.b).ToList();

            lstNode = lstNode.OrderBy(a => a.SortNum).ToList();

            arr = new ArrayList();


            // Each entry holds the display name as key and the StepID as value, in the same order
            // as lstNode, so index i lines up with both.
            lstNode.ForEach(node =>
            {
                DictionaryEntry entry = new DictionaryEntry(node.SysNodeName, NodeValue(node));
                arr.Add(entry);
            });
            foreach (DictionaryEntry item in arr)
            {
                //图片
                PictureBox picIcon = new PictureBox();
                picIcon.Size = new Size(16, 17);
                picIcon.Image = Properties.Resources.NotStart;
                this.pnlTopSub.Controls.Add(picIcon);
                picIcon.Location = new Point(20, 22 + i * height);

                picIcon.Tag = item.Value;
                // Stores the node ID so CangoNext and the icon refreshes can look the node up
                // later.
                picIcon.AccessibleDescription = lstNode[i].ID;
                //文本
                Label lab = new Label();
                lab.AutoSize = true;
                lab.Text = item.Key.ToString();
                lab.Tag = item.Value;
                lab.ForeColor = Color.Black;
                lab.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lab.AccessibleDescription = lstNode[i].ID;
                toolTip1.SetToolTip(lab, lab.Text);
                pnlTopSub.Controls.Add(lab);
                lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y - 1);

                //初始化状态
                UpdatePictureBox(lstNode[i], picIcon);
                //单击操作
                lab.Click += (sender, e) =>
                {
                    // Disabling the label while ClickAction rebuilds the right panel keeps a
                    // second click from starting another switch; it is enabled again afterwards.
                    if (lab.Enabled)
                    {
                        // Steps still in the not-started state are refused with a message, and the
                        // highlight stays where it was.
                        if (!CangoNext(lab.AccessibleDescription))
                        {
                            return;
                        }

                        lab.Enabled = false;

                        if (ClickAction != null)
                        {
                            ClickAction((sender as Label).Tag);
                        }

                        // The highlight moves: the previous label goes back to black and this one
                        // turns orange.
                        if (_lab != null)
                            _lab.ForeColor = Color.Black;
                        _lab = lab;
                        _picBox = picIcon;
                        lab.ForeColor = Color.FromArgb(255, 108, 38);
                        lab.Enabled = true;
                    }
                };
                lab.Cursor = Cursors.Hand;


                //线 
                if (i < arr.Count - 1)
                {
                    // The connector runs from y = 35 + 40i for 26 pixels and ends just above the
                    // next icon at 62 + 40i; no line is drawn after the last row.
                    Panel linep = new Panel();
                    linep.Size = new Size(1, 26);
                    linep.BackColor = Color.FromArgb(199, 203, 212);
                    this.pnlTopSub.Controls.Add(linep);
                    linep.Location = new Point(27, 35 + i * height);
                }

                // The first row starts highlighted, matching the first step that the host selects
                // on load.
                if (i == 0)
                {
                    //第一个
                    lab.ForeColor = Color.FromArgb(255, 108, 38);
                    _picBox = picIcon;
                    _lab = lab;
                }

                i++;
            }

            // With 5 steps the panel becomes 20 + 5 × 40 = 220 pixels tall.
            this.pnlTopSub.Height = 20 + arr.Count * height;
        }

        private bool CangoNext(string nodeid)
        {
            var node = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodeid).FirstOrDefault();
            if (node == null)
            {
                // An ID that is not in the global list is allowed through.
                return true;
            }
            if (node.SysNodeState == (int)Model.BidFlowNodeState.IsNotGo)
            {
                MessageBoxWin.ShowTip("此步骤尚未开始", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将所有节点恢复为未开始的显示状态
        /// </summary>
        public void InitializationState()
        {
            // Only pictures and labels are reset; connector panels are left as they are, and node
            // states are not consulted.
            var lst = pnlTopSub.Controls;
            foreach (var item in lst)
            {
                if (item is PictureBox)
                {
                    (item as PictureBox).Image = Properties.Resources.NotStart;
                }

                if (item is Label)
                {
                    (item as Label).ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 当控制流程进入下一个状态时需要重绘 
        /// </summary>
        public void GotoNextStage(int stage)
        {
            // The right panel is switched before the highlight moves; the label is then found by
            // comparing its Tag text with the stage number as text, and if none matches the
            // highlight stays unchanged.
            if (ClickAction != null)
            {
                ClickAction(stage);
            }
            //设置选中项颜色
            SystemNodeVM nodevm = null;
            foreach (System.Windows.Forms.Control item in pnlTopSub.Controls)
            {
                if (!(item is Label)) continue;
                Label lab = (Label)item;
                if (lab.Tag.ToString() == stage.ToString())
                {
                    _lab.ForeColor = Color.Black;
                    _lab = lab;
                    lab.ForeColor = Color.FromArgb(255, 108, 38);
                }

            }
            // Every icon is refreshed from the global list, since advancing a stage can change the
            // state of several nodes.
            foreach (System.Windows.Forms.Control item in pnlTopSub.Controls)
            {
                if (!(item is PictureBox)) continue;
                var pic = (PictureBox)item;
                nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pic.AccessibleDescription).FirstOrDefault();
                UpdatePictureBox(nodevm, pic);
            }
        }

        /// <summary>
        /// 更新节点的状态信息
        /// </summary>
        public void UpdateUINode()
        {
            // Same icon refresh as GotoNextStage, but without changing the selected step or
            // raising ClickAction.
            foreach (System.Windows.Forms.Control item in pnlTopSub.Controls)
            {
                if (!(item is PictureBox)) continue;
                var pic = (PictureBox)item;
                var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pic.AccessibleDescription).FirstOrDefault();
                UpdatePictureBox(nodevm, pic);
            }
        }

        private void UpdatePictureBox(SystemNodeVM node, PictureBox pic)
        {
            // State 0 shows the not-started image, 1 the processing image and 2 the
            // NavigationSeparator image; any other value falls back to the not-started image.
            if (node.SysNodeState == (int)Model.BidFlowNodeState.NotStart)
            {
                pic.Image = Properties.Resources.NotStart;
            }
            else if (node.SysNodeState == (int)Model.BidFlowNodeState.InProcess)
            {
                pic.Image = Properties.Resources.processing;
            }
            else if (node.SysNodeState == (int)Model.BidFlowNodeState.Complete)
            {
                pic.Image = Properties.Resources.NavigationSeparator;
            }
            else
            {
                pic.Image = Properties.Resources.NotStart;
            }
        }
    }
}
