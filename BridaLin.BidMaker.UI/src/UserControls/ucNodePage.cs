/*
 * The workspace's step menu: one UINode per level-one SystemNodeVM in SortNum order, laid out in
 * a row with connecting lines, at its natural size so ucMain can size panelNodes from Width and
 * Height. A click (by mouse or through ClickOneNode) marks the node selected and raises
 * ClickEvent with the UINode as sender; RefreshNodeState copies the states of a node list onto
 * the nodes by ID and redraws them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 投标步骤菜单
    /// </summary>
    public class ucNodePage : UserControl
    {
        private const int NodeWidth = 100;
        private const int NodeHeight = 64;
        private const int LineWidth = 30;

        /// <summary>
        /// 节点点击，sender 为被点击的 UINode
        /// </summary>
        public event Action<object, MouseEventArgs> ClickEvent;

        private readonly List<UINode> lstUINode = new List<UINode>();

        public ucNodePage()
        {
            this.BackColor = Color.White;
            this.Size = new Size(NodeWidth, NodeHeight);
        }

        /// <summary>
        /// 按一级节点生成菜单
        /// </summary>
        public ucNodePage(List<SystemNodeVM> lstNode)
            : this()
        {
            List<SystemNodeVM> nodes = (lstNode ?? new List<SystemNodeVM>()).OrderBy(a => a.SortNum).ToList();
            int x = 0;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (i > 0)
                {
                    Panel line = new Panel();
                    line.BackColor = Color.FromArgb(199, 203, 212);
                    line.Size = new Size(LineWidth, 2);
                    line.Location = new Point(x, 16);
                    this.Controls.Add(line);
                    x += LineWidth;
                }
                UINode node = new UINode();
                node.Tag = nodes[i];
                node.Index = i + 1;
                node.Location = new Point(x, 0);
                node.Size = new Size(NodeWidth, NodeHeight);
                node.Init();
                node.MouseClick += Node_MouseClick;
                this.Controls.Add(node);
                lstUINode.Add(node);
                x += NodeWidth;
            }
            this.Size = new Size(Math.Max(x, NodeWidth), NodeHeight);
        }

        private void Node_MouseClick(object sender, MouseEventArgs e)
        {
            SelectNode(sender as UINode, e);
        }

        private void SelectNode(UINode node, MouseEventArgs e)
        {
            if (node == null)
            {
                return;
            }
            foreach (UINode item in lstUINode)
            {
                item.Selected = item == node;
            }
            if (ClickEvent != null)
            {
                ClickEvent(node, e);
            }
        }

        /// <summary>
        /// 以代码方式点击一个节点（按 ID 查找；找不到则不做处理）
        /// </summary>
        public void ClickOneNode(SystemNodeVM nodeVM)
        {
            if (nodeVM == null)
            {
                return;
            }
            UINode node = lstUINode.FirstOrDefault(a => (a.Tag as SystemNodeVM).ID == nodeVM.ID);
            SelectNode(node, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// 刷新节点状态
        /// </summary>
        public void RefreshNodeState(List<SystemNodeVM> lstNode)
        {
            if (lstNode == null)
            {
                return;
            }
            foreach (UINode node in lstUINode)
            {
                SystemNodeVM vm = node.Tag as SystemNodeVM;
                SystemNodeVM newVM = lstNode.FirstOrDefault(a => a.ID == vm.ID);
                if (newVM != null)
                {
                    node.Tag = newVM;
                }
                node.Init();
            }
        }
    }
}
