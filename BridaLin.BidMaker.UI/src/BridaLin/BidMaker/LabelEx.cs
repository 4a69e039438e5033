using System.Windows.Forms;
using System.Drawing;

namespace BridaLin.BidMaker
{
    public class LabelEx : Label
    {
        public LabelEx()
        {
            InitializeComponent();
            this.Font = new Font("宋体", 9.5f, FontStyle.Bold);
            this.ImageAlign = ContentAlignment.MiddleLeft;
            this.TextAlign = ContentAlignment.MiddleRight;
            Cursor = Cursors.Hand;
            ForeColor = Color.SteelBlue;
            AutoSize = false;
            BackColor = Color.Transparent;
            MouseEnter += (obj, e) =>
            {
                ForeColor = Color.Orange;
            };
            MouseLeave += (obj, e) =>
            {
                ForeColor = Color.SteelBlue;
            };
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        public string Directory { get; set; }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
