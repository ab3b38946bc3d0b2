/*
 * The COM connection-point contract (IConnectionPoint) for one outgoing event interface of a
 * stand-in control object, shared by the OPOS device stand-ins (stubs/Opos*_CCO); on Windows a
 * control object gets this from its COM framework. It keeps the sinks advised by cookie (as the
 * ActiveX stand-in's ConnectionPointCookie advises them), gives them to the control object to raise
 * its events to, and is found through the control object's IConnectionPointContainer (Find).
 * Internal, compiled into each assembly that holds one of those stand-ins.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ComConnectionPoint
{
	internal class ConnectionPoint<TSink> : IConnectionPoint where TSink : class
	{
		const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200), CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

		readonly IConnectionPointContainer container;
		readonly Dictionary<int, TSink> sinks = new Dictionary<int, TSink>();
		int nextCookie;

		public ConnectionPoint(IConnectionPointContainer container)
		{
			this.container = container;
		}

		/// <summary>The container's FindConnectionPoint: this point for TSink's GUID, none for another.</summary>
		public IConnectionPoint Find(Guid riid)
		{
			if (riid != typeof(TSink).GUID)
				throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
			return this;
		}

		/// <summary>The sinks advised now, copied so that a handler may advise or unadvise while an event goes out.</summary>
		public TSink[] Sinks()
		{
			lock (sinks)
				return new List<TSink>(sinks.Values).ToArray();
		}

		public void GetConnectionInterface(out Guid pIID) { pIID = typeof(TSink).GUID; }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = container; }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			TSink sink = pUnkSink as TSink;
			if (sink == null)
				throw new COMException("The sink does not implement " + typeof(TSink).Name, CONNECT_E_CANNOTCONNECT);
			lock (sinks)
			{
				pdwCookie = ++nextCookie;
				sinks.Add(pdwCookie, sink);
			}
		}

		public void Unadvise(int dwCookie)
		{
			lock (sinks)
			{
				if (!sinks.Remove(dwCookie))
					throw new COMException("No connection for cookie " + dwCookie, CONNECT_E_NOCONNECTION);
			}
		}
	}
}
