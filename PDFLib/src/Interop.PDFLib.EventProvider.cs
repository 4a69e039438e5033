/*
 * Holds a COM object's connection point container and, on demand, looks up the connection point
 * for the event source interface named in EventMap, keeping a list for event sink helpers.
 */
namespace PDFLib {
using System;
using System.Collections;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using InteropServices = System.Runtime.InteropServices;
using Microsoft.Win32;

internal static class EventMap {
    /// <summary>
    /// Interface id passed to FindConnectionPoint in Init.
    /// </summary>
    public static readonly System.Guid SourceInterface = new System.Guid(new byte[] {167,253,175,46,10,242,117,73,175,147,96,29,69,252,24,92});
}



internal sealed partial class _DPDFEvents_EventProvider : _DPDFEvents_Event, IDisposable {
    
    IConnectionPointContainer m_ConnectionPointContainer;

    ArrayList m_aEventSinkHelpers;

    IConnectionPoint m_ConnectionPoint;

    // private methods
    void Init()
    {
        IConnectionPoint cp = null;
        Guid cat = EventMap.SourceInterface;

        // FindConnectionPoint takes the id by ref, so it is first copied into a local.
        m_ConnectionPointContainer.FindConnectionPoint(ref cat, out cp);
        m_ConnectionPoint = (IConnectionPoint)cp;
        // Each Init call replaces the sink helper list with an empty one.
        m_aEventSinkHelpers = new ArrayList();
    }

    // constructors
    public _DPDFEvents_EventProvider(Object container) {
        // The cast throws InvalidCastException if container is not an IConnectionPointContainer;
        // Init is not run here.
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }
    
    public void Dispose() 
    {
        Finalize();
        // Suppressing finalization after the explicit Finalize call keeps the garbage collector
        // from running it a second time.
        GC.SuppressFinalize(this);
    }
}
}
