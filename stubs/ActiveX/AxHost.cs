/*
 * Stand-in for Windows' ActiveX hosting: the part of System.Windows.Forms.AxHost that the Ax
 * wrappers and the forms holding them use, which Mono does not implement (its AxHost throws when
 * its handle is made). When the control's handle is created it makes the control object whose
 * class carries a [Guid] equal to the wrapper's CLSID, found in the loaded assemblies and the ones
 * the wrapper's assembly references, then calls AttachInterfaces and CreateSink, as Windows does.
 * Events are connected through the COM connection-point contract the control object implements.
 * Compiled into each assembly that holds an Ax wrapper (warning CS0436 is expected there).
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace System.Windows.Forms
{
	public abstract class AxHost : Control, ISupportInitialize
	{
		private readonly Guid clsid;
		private object instance;
		private State ocxState;

		protected AxHost(string clsid)
		{
			this.clsid = new Guid(clsid);
		}

		/// <summary>
		/// The persisted state of the control; a form's resources may hold none, so null is kept.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public State OcxState
		{
			get { return ocxState; }
			set { ocxState = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// The control object, or null until the handle has been created.
		/// </summary>
		public object GetOcx()
		{
			return instance;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (instance == null)
			{
				instance = Activator.CreateInstance(FindClass());
				AttachInterfaces();
				CreateSink();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && instance != null)
			{
				DetachSink();
				instance = null;
			}
			base.Dispose(disposing);
		}

		private Type FindClass()
		{
			var assemblies = new System.Collections.Generic.List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			foreach (AssemblyName name in GetType().Assembly.GetReferencedAssemblies())
			{
				try { assemblies.Add(Assembly.Load(name)); }
				catch (Exception) { }
			}
			foreach (Assembly assembly in assemblies)
			{
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException ex) { types = ex.Types; }
				foreach (Type type in types)
				{
					if (type == null || !type.IsClass || type.IsAbstract)
						continue;
					var guid = (GuidAttribute)Attribute.GetCustomAttribute(type, typeof(GuidAttribute), false);
					if (guid != null && new Guid(guid.Value) == clsid)
						return type;
				}
			}
			throw new COMException("Class not registered: {" + clsid + "}", unchecked((int)0x80040154));
		}

		[AttributeUsage(AttributeTargets.Class, Inherited = false)]
		public sealed class ClsidAttribute : Attribute
		{
			private readonly string val;

			public ClsidAttribute(string clsid)
			{
				val = clsid;
			}

			public string Value
			{
				get { return val; }
			}
		}

		/// <summary>
		/// Persisted control state. The stand-in's control objects keep their own state, so it
		/// carries nothing.
		/// </summary>
		[Serializable]
		public class State
		{
		}

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base((kind == ActiveXInvokeKind.MethodInvoke ? "Method " : "Property ") + name
					+ (kind == ActiveXInvokeKind.PropertySet ? " cannot be set" : kind == ActiveXInvokeKind.PropertyGet ? " cannot be read" : " cannot be called")
					+ ": the ActiveX control has not been created.")
			{
			}
		}

		/// <summary>
		/// Connects a sink to the source's connection point for the event interface, found by that
		/// interface's GUID, and keeps the advise cookie until Disconnect.
		/// </summary>
		public class ConnectionPointCookie
		{
			private IConnectionPoint connectionPoint;
			private int cookie;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				var container = source as IConnectionPointContainer;
				if (container == null)
					throw new InvalidCastException("The source does not implement IConnectionPointContainer.");
				if (!eventInterface.IsInstanceOfType(sink))
					throw new InvalidCastException("The sink does not implement " + eventInterface.Name + ".");
				Guid iid = eventInterface.GUID;
				IConnectionPoint point;
				container.FindConnectionPoint(ref iid, out point);
				if (point == null)
					throw new ArgumentException("The source has no connection point for " + eventInterface.Name + ".");
				point.Advise(sink, out cookie);
				connectionPoint = point;
			}

			public void Disconnect()
			{
				if (connectionPoint != null)
				{
					connectionPoint.Unadvise(cookie);
					connectionPoint = null;
				}
			}
		}
	}
}
