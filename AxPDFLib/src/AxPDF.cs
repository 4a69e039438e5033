/*
 * Hosts a COM control inside a Windows Forms control and forwards each viewer call to it; the
 * class ID in the attribute and the constructor identifies that control. AttachInterfaces stores
 * the COM interface in ocx. Every public method checks that field first and throws
 * InvalidActiveXStateException while it is null, then passes arguments and results straight
 * through. CreateSink connects an AxPDFEventMulticaster to the control's event interface and keeps
 * the cookie so DetachSink can disconnect it.
 */
namespace AxPDFLib
{
    using PDFLib;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    
    
    [System.Windows.Forms.AxHost.ClsidAttribute("{1eff7cb7-401d-4f09-81ec-59d4e9ab8266}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxPDF : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds, and it stays null if GetOcx or the cast fails,
        /// because that exception is swallowed.
        /// </summary>
        private PDFLib._DPDF ocx;
        
        private AxPDFEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Kept only so DetachSink can end the event connection made in CreateSink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
                
        #region Construction
        /// <summary>
        /// The base constructor takes the same class ID as the attribute, and AxHost uses it to
        /// create the control.
        /// </summary>
        public AxPDF() : 
                base("1eff7cb7-401d-4f09-81ec-59d4e9ab8266")
        {
            // Registers AboutBox as the handler AxHost calls for its About box, so that path
            // throws if the control never attached.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }
        #endregion
        
        // Methods
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                // The same guard opens every forwarding method below: the call name and
                // MethodInvoke go into the exception, and nothing reaches the control.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        public virtual bool LoadFile(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result comes from the control unchanged, and the wrapper adds no check on a null
            // or empty path.
            bool ret = this.ocx.LoadFile(fileName);
            return ret;
        }
        
        public virtual void setCurrentPage(int n)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setCurrentPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // n is passed through unchecked, so any range rule belongs to the control.
            this.ocx.setCurrentPage(n);
        }
        
        public virtual void setZoom(float percent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setZoom(percent);
        }
        
        public virtual void setShowToolbar(bool on)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setShowToolbar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setShowToolbar(on);
        }
        
        public virtual void gotoFirstPage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("gotoFirstPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.gotoFirstPage();
        }
        
        public virtual void gotoLastPage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("gotoLastPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.gotoLastPage();
        }
        
        public virtual void gotoNextPage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("gotoNextPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.gotoNextPage();
        }
        
        public virtual void gotoPreviousPage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("gotoPreviousPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.gotoPreviousPage();
        }
        
        public virtual int GetCurPageNum()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurPageNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The page number is as the control reports it, and its base is decided there, not
            // here.
            int ret = this.ocx.GetCurPageNum();
            return ret;
        }
        
        public virtual bool IsInstalled()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsInstalled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Depends on ocx like the other methods, so it throws instead of returning false when
            // the control never attached.
            bool ret = this.ocx.IsInstalled();
            return ret;
        }
        
        protected override void CreateSink()
        {
            try {
                this.eventMulticaster = new AxPDFEventMulticaster(this);
                // Uses ocx, so if AttachInterfaces failed this throws, and the swallowed exception
                // leaves no event sink and cookie null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PDFLib._DPDFEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink()
        {
            try {
                // If CreateSink failed, cookie is null, and the exception raised here is
                // swallowed, so detaching never throws.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try {
                // Any failure leaves ocx null, so the public methods throw later instead of this
                // step throwing.
                this.ocx = ((PDFLib._DPDF)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
}
