/*
 * Builds the merge view at load time by adding two import-file controls to plMain, one for
 * business and one for technical bid files. Each is docked to the top, so they stack above the
 * grid panel that the designer already placed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class frmBidFileMerge : Form
    {
        List<BidFileAttr> lstBidFileAttr = new List<BidFileAttr>();

        public frmBidFileMerge()
        {
            InitializeComponent();
        }

        private void btnMerge_Click(object sender, EventArgs e)
        { 
        }

        private void btnAttachImport_Click(object sender, EventArgs e)
        {

        }

        private void frmBidFileMerge_Load(object sender, EventArgs e)
        {
            BridaLin.BidMaker.UI.UserControls.ucImportFile uc = new BridaLin.BidMaker.UI.UserControls.ucImportFile();
            uc.SetImportFileType(EmBidFileType.BusBidFile);

            this.plMain.Controls.Add(uc);
            uc.Dock = System.Windows.Forms.DockStyle.Top;

            // A new instance is needed for the second type, because adding the same control again
            // would leave only one import control.
            uc = new BridaLin.BidMaker.UI.UserControls.ucImportFile();
            uc.SetImportFileType(EmBidFileType.TechBidFile);

            this.plMain.Controls.Add(uc);
            uc.Dock = System.Windows.Forms.DockStyle.Top;
        }
    }

}
