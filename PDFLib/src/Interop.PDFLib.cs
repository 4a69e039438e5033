/*
 * Wraps a COM PDF viewer component so .NET code can create it and call it. PDFClass is an imported
 * COM class: constructing it makes the runtime create the COM object registered under its GUID,
 * and each extern method is forwarded to that object instead of running in managed code. _DPDF is
 * a dispatch-only interface, so every call goes through IDispatch by its DispId, and the DispIds
 * on PDFClass and _DPDF must match the ones the component publishes. The sink helper is the
 * managed type that implements the component's _DPDFEvents source interface.
 */
namespace PDFLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Interop class for PDF
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DPDFEvents_SinkHelper : _DPDFEvents
    {
        /// <summary>
        /// Public field that starts at zero; nothing in this class reads or changes it after
        /// construction, so any other value is set by code outside it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create sink instances; the class is also
        /// hidden from type library browsers and exposes no class interface of its own.
        /// </summary>
        internal _DPDFEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// Interop class for PDF
    /// </summary>
    [Guid("1EFF7CB7-401D-4F09-81EC-59D4E9AB8266")]
    [TypeLibType(((short)(34)))]
    [ClassInterface(((short)(0)))]
    [ComSourceInterfaces("PDFLib._DPDFEvents\0\0")]
    [ComImport()]
    public class PDFClass : _DPDF, PDF, _DPDFEvents_Event
    {

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool LoadFile([MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setCurrentPage(int n);

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void setZoom(float percent);

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setShowToolbar(bool On);

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void gotoFirstPage();

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void gotoLastPage();

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void gotoNextPage();

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void gotoPreviousPage();

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetCurPageNum();

        /// <summary>
        /// Interop method for PDF
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsInstalled();
    }
    
    /// <summary>
    /// Interop interface for PDF
    /// </summary>
    [ComImport()]
    [Guid("E3BAB5EF-AF38-4944-A801-5223D045A664")]
    [TypeLibType(((short)(4096)))]
    [InterfaceType(((short)(2)))]
    public interface _DPDF
    {
        /// <summary>
        /// -552 is the standard dispatch id for showing an about box, unlike the component's own
        /// ids, which run from 1 upward.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        /// <summary>
        /// The file name is marshalled to the component as a BSTR, and the bool result is the
        /// component's reply to the dispatch call.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LoadFile([MarshalAs(UnmanagedType.BStr)] string fileName);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setCurrentPage(int n);

        /// <summary>
        /// The percent travels as a float, and this declaration sets no range, so any limits on the
        /// zoom value are enforced only by the component.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setZoom(float percent);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setShowToolbar(bool On);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void gotoFirstPage();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void gotoLastPage();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void gotoNextPage();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void gotoPreviousPage();

        /// <summary>
        /// Returns the page number as a plain int; whether numbering starts at zero or one is
        /// decided by the component, not by this declaration.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCurPageNum();

        /// <summary>
        /// Like every member here, this is resolved by DispId at call time, so if 10 does not match
        /// the component's published id, the call fails at run time rather than at compile time.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsInstalled();
    }
}
