/*
 * Checks the event provider that connects handlers to the ActiveX control's event interface
 * through COM connection points. Control fakes both the container and its one connection point,
 * records which interface was requested and keeps advised sinks by cookie. The test adds handlers,
 * fires events through the stored sinks, and checks that removing a handler or disposing the
 * provider unadvises.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using ParaClientAXLib;
using Xunit;

namespace Tests.Interop
{
    public class ParaClientEventsTests
    {
        /// <summary>
        /// The control's side of the connection: the one connection point of the event interface,
        /// which keeps the advised sinks by cookie.
        /// </summary>
        private sealed class Control : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// The advised sinks, keyed by cookie; the test counts them and calls events on them.
            /// </summary>
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            public Guid Requested;
            /// <summary>
            /// Cookies start at 1 and increase with each Advise, so Dictionary.Add never meets a
            /// duplicate key.
            /// </summary>
            private int nextCookie = 1;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Requested = riid;
                // Any interface id gets this same object as its connection point, and Requested
                // keeps the last id asked for.
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = nextCookie++;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
            }

            /// <summary>
            /// These members throw, so the test fails if the provider calls any of them.
            /// </summary>
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void HandlersGetTheControlsEventsUntilRemovedOrDisposed()
        {
            Control control = new Control();
            var provider = new _DParaClientAXEvents_EventProvider(control);
            var heard = new List<string>();
            _DParaClientAXEvents_ServerDeletedEventHandler deleted = name => heard.Add("deleted " + name);
            provider.DivisionChanged += xml => heard.Add("division " + xml);
            provider.ServerDeleted += deleted;

            Assert.Equal(typeof(_DParaClientAXEvents).GUID, control.Requested);
            // Handlers for two different events gave two sinks, one advised per event.
            Assert.Equal(2, control.Sinks.Count);
            // Each sink fires both events, yet heard ends with two entries rather than four, so a
            // sink passes on only the event it was advised for.
            foreach (_DParaClientAXEvents sink in control.Sinks.Values)
            {
                sink.DivisionChanged("<d/>");
                sink.ServerDeleted("S1");
            }
            Assert.Equal(new[] { "division <d/>", "deleted S1" }, heard);

            // Removing an event's only handler unadvises its sink, and Dispose unadvises the
            // remaining one.
            provider.ServerDeleted -= deleted;
            Assert.Single(control.Sinks);
            provider.Dispose();
            Assert.Empty(control.Sinks);
        }
    }
}
