/*
 * Receives the control's events for an AxPDF parent; it implements _DPDFEvents with no handlers
 * and only stores the parent.
 */
namespace AxPDFLib
{
    using PDFLib;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;
    
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxPDFEventMulticaster : _DPDFEvents
    {
        
        private AxPDF parent;
        
        public AxPDFEventMulticaster(AxPDF parent)
        {
            this.parent = parent;
        }
    }
}
