using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 医用耗材类别选择：一级、二级、三级类别逐级联动，确定后把所选类别交回清标表格的那一行
    /// </summary>
    public partial class frmECLevel : frmOut
    {
        /// <summary>
        /// 所选类别（行号、类别）
        /// </summary>
        public event Action<int, MedicalCodeLevel> evtMedicalCodeLevel;

        /// <summary>
        /// 清标表格中的行
        /// </summary>
        private int rowHandle;

        /// <summary>
        /// 平台上的全部类别
        /// </summary>
        private List<MedicalCodeLevel> lstLevel = new List<MedicalCodeLevel>();

        public frmECLevel(int rowHandle)
        {
            InitializeComponent();
            SetTitle("选择类别");
            this.rowHandle = rowHandle;
        }

        private void frmECLevel_Load(object sender, EventArgs e)
        {
            try
            {
                IEquipClearBLL bll = ContractMrg.CreateProxy<IEquipClearBLL>();
                lstLevel = bll.GetMedicalCodeLevel(new MedicalCodeLevel()) ?? new List<MedicalCodeLevel>();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                MessageBoxWin.ShowTip("获取类别失败,请检查网络!", ConfirmButtonType.OK, this);
                return;
            }
            cmbLevel1.Items.Clear();
            cmbLevel1.Items.AddRange(lstLevel.Where(a => !string.IsNullOrEmpty(a.Level1)).Select(a => a.Level1).Distinct().ToArray());
        }

        private void cmbLevel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string level1 = cmbLevel1.SelectedItem as string;
            cmbLevel2.Items.Clear();
            cmbLevel3.Items.Clear();
            cmbLevel2.Items.AddRange(lstLevel.Where(a => a.Level1 == level1 && !string.IsNullOrEmpty(a.Level2)).Select(a => a.Level2).Distinct().ToArray());
        }

        private void cmbLevel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string level1 = cmbLevel1.SelectedItem as string;
            string level2 = cmbLevel2.SelectedItem as string;
            cmbLevel3.Items.Clear();
            cmbLevel3.Items.AddRange(lstLevel.Where(a => a.Level1 == level1 && a.Level2 == level2 && !string.IsNullOrEmpty(a.Level3)).Select(a => a.Level3).Distinct().ToArray());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbLevel1.SelectedItem == null || cmbLevel2.SelectedItem == null || cmbLevel3.SelectedItem == null)
            {
                MessageBoxWin.ShowTip("请选择一级、二级、三级类别!", ConfirmButtonType.OK, this);
                return;
            }
            string level1 = cmbLevel1.SelectedItem as string;
            string level2 = cmbLevel2.SelectedItem as string;
            string level3 = cmbLevel3.SelectedItem as string;
            MedicalCodeLevel model = lstLevel.FirstOrDefault(a => a.Level1 == level1 && a.Level2 == level2 && a.Level3 == level3)
                ?? new MedicalCodeLevel { Level1 = level1, Level2 = level2, Level3 = level3 };
            if (evtMedicalCodeLevel != null)
            {
                evtMedicalCodeLevel(rowHandle, model);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
