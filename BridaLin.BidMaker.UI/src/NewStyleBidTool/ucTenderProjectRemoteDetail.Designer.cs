namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class ucTenderProjectRemoteDetail
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.plData = new System.Windows.Forms.Panel();
            this.plDetail = new System.Windows.Forms.Panel();
            this.plRoom = new System.Windows.Forms.Panel();
            this.plT = new System.Windows.Forms.Panel();
            this.plNode = new System.Windows.Forms.Panel();
            this.plNodes = new System.Windows.Forms.FlowLayoutPanel();
            this.plTop = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOpenDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.plData.SuspendLayout();
            this.plT.SuspendLayout();
            this.plNode.SuspendLayout();
            this.plTop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // plData
            // 
            this.plData.Controls.Add(this.plDetail);
            this.plData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plData.Location = new System.Drawing.Point(0, 190);
            this.plData.Name = "plData";
            this.plData.Size = new System.Drawing.Size(1000, 410);
            this.plData.TabIndex = 0;
            // 
            // plDetail
            // 
            this.plDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plDetail.Location = new System.Drawing.Point(0, 0);
            this.plDetail.Name = "plDetail";
            this.plDetail.Size = new System.Drawing.Size(1000, 410);
            this.plDetail.TabIndex = 2;
            // 
            // plRoom
            // 
            this.plRoom.BackColor = System.Drawing.Color.Transparent;
            this.plRoom.Dock = System.Windows.Forms.DockStyle.Right;
            this.plRoom.Location = new System.Drawing.Point(650, 190);
            this.plRoom.Name = "plRoom";
            this.plRoom.Size = new System.Drawing.Size(350, 410);
            this.plRoom.TabIndex = 2;
            // 
            // plT
            // 
            this.plT.BackColor = System.Drawing.Color.Transparent;
            this.plT.Controls.Add(this.plNode);
            this.plT.Controls.Add(this.plTop);
            this.plT.Dock = System.Windows.Forms.DockStyle.Top;
            this.plT.Location = new System.Drawing.Point(0, 0);
            this.plT.Name = "plT";
            this.plT.Size = new System.Drawing.Size(1000, 190);
            this.plT.TabIndex = 3;
            // 
            // plNode
            // 
            this.plNode.Controls.Add(this.plNodes);
            this.plNode.Dock = System.Windows.Forms.DockStyle.Top;
            this.plNode.Location = new System.Drawing.Point(0, 70);
            this.plNode.Name = "plNode";
            this.plNode.Size = new System.Drawing.Size(1000, 120);
            this.plNode.TabIndex = 2;
            // 
            // plNodes
            // 
            this.plNodes.AutoScroll = true;
            this.plNodes.AutoSize = true;
            this.plNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plNodes.Location = new System.Drawing.Point(0, 0);
            this.plNodes.Name = "plNodes";
            this.plNodes.Size = new System.Drawing.Size(1000, 120);
            this.plNodes.TabIndex = 0;
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.flowLayoutPanel1);
            this.plTop.Controls.Add(this.panel1);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(1000, 70);
            this.plTop.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.lblOpenDate);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.lblTenderName);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1000, 30);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "开标时间：";
            // 
            // lblOpenDate
            // 
            this.lblOpenDate.AutoSize = true;
            this.lblOpenDate.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpenDate.Location = new System.Drawing.Point(100, 0);
            this.lblOpenDate.Name = "lblOpenDate";
            this.lblOpenDate.Size = new System.Drawing.Size(67, 15);
            this.lblOpenDate.TabIndex = 2;
            this.lblOpenDate.Text = "开标时间";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(182, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "业主/代理单位:";
            // 
            // lblTenderName
            // 
            this.lblTenderName.AutoSize = true;
            this.lblTenderName.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTenderName.Location = new System.Drawing.Point(301, 0);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(105, 15);
            this.lblTenderName.TabIndex = 4;
            this.lblTenderName.Text = "业主/代理单位";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblProjectName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 40);
            this.panel1.TabIndex = 2;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Font = new System.Drawing.Font("宋体", 12.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectName.Location = new System.Drawing.Point(15, 10);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(80, 17);
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Text = "项目名称";
            // 
            // ucTenderProjectRemoteDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plData);
            this.Controls.Add(this.plRoom);
            this.Controls.Add(this.plT);
            this.Name = "ucTenderProjectRemoteDetail";
            this.Size = new System.Drawing.Size(1000, 600);
            this.plData.ResumeLayout(false);
            this.plT.ResumeLayout(false);
            this.plNode.ResumeLayout(false);
            this.plNode.PerformLayout();
            this.plTop.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plData;
        private System.Windows.Forms.Panel plDetail;
        private System.Windows.Forms.Panel plRoom;
        private System.Windows.Forms.Panel plT;
        private System.Windows.Forms.Panel plNode;
        private System.Windows.Forms.FlowLayoutPanel plNodes;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOpenDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTenderName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblProjectName;
    }
}
