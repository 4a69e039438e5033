/*
 * Shows one evaluation step of the tender's evaluation method: its name, then its review items
 * (qualification/compliance items) or scoring items (with the maximum score), in SortNumber order,
 * read-only.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 评标步骤
    /// </summary>
    public class ucMethod : UserControl
    {
        public ucMethod(EvalStepVM step)
        {
            Label lblStep = new Label();
            lblStep.Dock = DockStyle.Top;
            lblStep.Height = 40;
            lblStep.Padding = new Padding(10, 0, 0, 0);
            lblStep.TextAlign = ContentAlignment.MiddleLeft;
            lblStep.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblStep.Text = step.StepName;

            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = Color.White;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Columns.Add("colIndex", "序号");
            grid.Columns.Add("colItem", "评审项");
            grid.Columns.Add("colDescription", "评审标准");
            grid.Columns["colIndex"].FillWeight = 15;
            grid.Columns["colItem"].FillWeight = 60;
            grid.Columns["colDescription"].FillWeight = 100;
            int index = 1;
            if (step.TechnologyItemList != null && step.TechnologyItemList.Count > 0)
            {
                grid.Columns.Add("colMaxScore", "分值");
                grid.Columns["colMaxScore"].FillWeight = 20;
                foreach (TechnologyItemVM item in step.TechnologyItemList.OrderBy(a => a.SortNumber))
                {
                    grid.Rows.Add(index++, item.ItemName, item.Description, item.MaxScore);
                }
            }
            else if (step.ConformItemList != null)
            {
                foreach (EvalConformItemVM item in step.ConformItemList.OrderBy(a => a.SortNumber))
                {
                    grid.Rows.Add(index++, item.ItemName, item.Description);
                }
            }
            this.Controls.Add(grid);
            this.Controls.Add(lblStep);
            this.BackColor = Color.White;
        }
    }
}
