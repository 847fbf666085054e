// Stands in for System.Windows.Forms.AxHost, for the code in namespace AxDalnoLin (003_AxDalnoLin's AxMINOLORTalker),
// where the OS is not Windows: Mono's AxHost throws NotImplementedException as soon as its form is shown. It hosts
// the control as the managed class whose [Guid] is the CLSID, and hooks the control's event interface to a sink as a
// COM connection point would.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxDalnoLin
{
    public abstract class AxHost : Control, ISupportInitialize
    {
        private readonly Guid clsid;
        private object instance;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        /// <summary>The persisted state of the control; none is applied (the repo holds none).</summary>
        public System.Windows.Forms.AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            CreateOcx();
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            CreateOcx();
        }

        private void CreateOcx()
        {
            if (instance != null) return;
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (Exception) { return new Type[0]; } })
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && !t.IsImport && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == clsid);
            if (type == null)
                throw new InvalidActiveXStateException(clsid.ToString("B"), ActiveXInvokeKind.MethodInvoke);
            instance = Activator.CreateInstance(type);
            AttachInterfaces();
            CreateSink();
        }

        protected object GetOcx()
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && instance != null)
            {
                DetachSink();
                (instance as IDisposable)?.Dispose();
                instance = null;
            }
            base.Dispose(disposing);
        }

        [AttributeUsage(AttributeTargets.Class, Inherited = false)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
                Value = clsid;
            }

            public string Value { get; }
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
                : base(string.Format("Invalid ActiveX state: {0} ({1})", name, kind))
            {
            }
        }

        /// <summary>
        /// Connects a sink implementing the event interface to the source's managed event interface (the one whose
        /// [ComEventInterface] names it): each event method becomes a handler on the event of the same name.
        /// </summary>
        public class ConnectionPointCookie
        {
            private readonly object source;
            private readonly Delegate[] handlers;
            private readonly EventInfo[] events;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Type events = source.GetType().GetInterfaces().FirstOrDefault(i =>
                    i.GetCustomAttributes(typeof(ComEventInterfaceAttribute), false).Cast<ComEventInterfaceAttribute>().Any(a => a.SourceInterface == eventInterface));
                if (events == null || !eventInterface.IsInstanceOfType(sink))
                    throw new InvalidCastException("The control has no connection point for " + eventInterface.Name);
                InterfaceMapping map = sink.GetType().GetInterfaceMap(eventInterface);
                this.source = source;
                this.events = map.InterfaceMethods.Select(m => events.GetEvent(m.Name)).ToArray();
                handlers = map.TargetMethods.Select((m, i) => Delegate.CreateDelegate(this.events[i].EventHandlerType, sink, m)).ToArray();
                for (int i = 0; i < handlers.Length; i++) this.events[i].AddEventHandler(source, handlers[i]);
            }

            public void Disconnect()
            {
                for (int i = 0; i < handlers.Length; i++) events[i].RemoveEventHandler(source, handlers[i]);
            }
        }
    }
}
