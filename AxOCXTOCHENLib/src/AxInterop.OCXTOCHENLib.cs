/*
 * Wraps a COM control in a Windows Forms host so its methods can be called as ordinary .NET
 * methods. AttachInterfaces casts the hosted object to _DOcxToFennerel and stores it in ocx. Each
 * public method checks that field and throws InvalidActiveXStateException while it is null;
 * otherwise it forwards its arguments and returns the result unchanged. CreateSink hooks an event
 * multicaster to the object's connection point and keeps the cookie, which DetachSink uses to
 * disconnect. Failures in these three steps are swallowed, so the fields they set can stay null.
 */
using System;

namespace AxOCXTOCHENLib
{
    /// <summary>
    /// The CLSID here must match the GUID string passed to the base constructor; the base (OcxHost)
    /// uses it to create the control.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{172d96d5-e22e-4029-81fb-b9294a899afa}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxOcxToFennerel : OCXTOCHENLib.OcxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and every forwarding method tests it before
        /// the call.
        /// </summary>
        private OCXTOCHENLib._DOcxToFennerel ocx;
        private AxOcxToFennerelEventMulticaster eventMulticaster;
        /// <summary>
        /// Set only when connecting the sink succeeds; DetachSink needs it to undo the connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The string passed here is the ClsidAttribute GUID without its braces.
        /// </summary>
        public AxOcxToFennerel() : base("172d96d5-e22e-4029-81fb-b9294a899afa")
        {
            // Hands AboutBox to the base class as its about-box delegate.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        //Interface: _DOcxToFennerel
        public virtual string ReadSerial(int prmUserType)
        {
            // The same guard appears in every method below. A call made before the interface is
            // attached, or after attaching failed, raises InvalidActiveXStateException naming the
            // method rather than a NullReferenceException.
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadSerial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = ocx.ReadSerial(prmUserType);
            return returnValue;
        }

        public virtual string ReadSealInfo()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadSealInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = ocx.ReadSealInfo();
            return returnValue;
        }

        public virtual string ReadInfoByType(string infoType)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadInfoByType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = ocx.ReadInfoByType(infoType);
            return returnValue;
        }

        public virtual string XSReadVersionInfo()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSReadVersionInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = ocx.XSReadVersionInfo();
            return returnValue;
        }

        public virtual int XSSetKeyList(string strKeyList)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSSetKeyList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = ocx.XSSetKeyList(strKeyList);
            return returnValue;
        }

        public virtual void XSClearList()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSClearList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.XSClearList();
        }

        /// <summary>
        /// nIndex is passed through as a 16-bit short, so a caller holding an int must narrow it
        /// first.
        /// </summary>
        public virtual string XSReadLineTime(short nIndex)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSReadLineTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = ocx.XSReadLineTime(nIndex);
            return returnValue;
        }

        public virtual void XSAddAboutLicense(string strLicense)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XSAddAboutLicense", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.XSAddAboutLicense(strLicense);
        }

        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        protected override void CreateSink()
        {
            try
            {
                // The multicaster is built first so the connection point has an object to call
                // back into. It keeps a reference to this control.
                eventMulticaster = new AxOcxToFennerelEventMulticaster(this);
                // Connects the multicaster as the sink for _DOcxToFennerelEvents; any failure is
                // swallowed, so the control still works without events and cookie may stay null.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie((object)ocx, (object)eventMulticaster, typeof(OCXTOCHENLib._DOcxToFennerelEvents));
            }
            catch (System.Exception exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null and this line throws
                // NullReferenceException. The catch absorbs that along with any error from
                // Disconnect.
                cookie.Disconnect();
            }
            catch (System.Exception exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the hosted object does not implement _DOcxToFennerel, the cast throws, the
                // error is dropped and ocx stays null.
                ocx = (OCXTOCHENLib._DOcxToFennerel)GetOcx();
            }
            catch (System.Exception exception)
            {
            }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None makes COM see only the implemented _DOcxToFennerelEvents interface,
    /// not a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxOcxToFennerelEventMulticaster : OCXTOCHENLib._DOcxToFennerelEvents
    {
        /// <summary>
        /// Back reference to the hosting control, set once in the constructor.
        /// </summary>
        private AxOcxToFennerel parent;

        public AxOcxToFennerelEventMulticaster(AxOcxToFennerel parent)
        {
            this.parent = parent;
        }
    }
}
