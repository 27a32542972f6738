// STAND-IN, not the real thing: the connection-point side of the camera's ActiveX control, a COM server
// that this host does not have. It keeps the sinks advised to it and, as the runtime does for a COM
// object, hands every add and remove of the control's events to one event provider: the type that the
// ComEventInterface attribute on TEvents names, made once with this object as its container. Tests and
// the example call the advised sinks (Sinks) to play the control's part when it fires an event.
// Generic over the sink interface, so that the older interop (OlderInterop) is served by the same code.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CameraControlStub
{
    public class ConnectionPoint<TSink, TEvents> : IConnectionPointContainer, IConnectionPoint, IDisposable
        where TSink : class
        where TEvents : class
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly SortedDictionary<int, TSink> sinks = new SortedDictionary<int, TSink>();
        private int lastCookie;
        private TEvents events;

        /// <summary>
        /// The event provider of TEvents, made on first use with this object as its container.
        /// </summary>
        public TEvents Events
        {
            get
            {
                if (events == null)
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
                    events = (TEvents)Activator.CreateInstance(attribute.EventProvider, this);
                }
                return events;
            }
        }

        /// <summary>
        /// The sinks advised now, in the order of their cookies.
        /// </summary>
        public List<TSink> Sinks
        {
            get { return new List<TSink>(sinks.Values); }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(TSink).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(TSink).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (TSink)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("No sink advised under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Disposes the event provider, as the runtime does when a COM object is finally released.
        /// </summary>
        public void Dispose()
        {
            var provider = events as IDisposable;
            if (provider != null)
            {
                provider.Dispose();
            }
        }
    }
}
