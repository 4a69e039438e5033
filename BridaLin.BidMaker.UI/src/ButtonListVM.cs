using System;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 按钮ViewModel
    /// </summary>
    public class ButtonListVM
    {
        /// <summary>
        /// 按钮ID
        /// </summary>
        public string BtnID { set; get; }

        /// <summary>
        /// 按钮名称
        /// </summary>
        public string BtnName { set; get; }

        /// <summary>
        /// 按钮类型 
        /// </summary>
        public EmButtonType BtnType { set; get; }

        /// <summary>
        /// 按钮操作类型
        /// </summary>
        public EmButtonOperType OperType { set; get; }
        /// <summary>
        /// 附带附加信息
        /// </summary>
        public Object Tag { set; get; }
        /// <summary>
        /// 是否允许点击操作
        /// </summary>
        public bool IsEnable
        {
            get { return _IsEnable; }
            set { _IsEnable = value; }
        }
        private bool _IsEnable = true;
        /// <summary>
        /// 构造
        /// </summary>
        public ButtonListVM() { }

    }

}
