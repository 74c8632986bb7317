// Stand-in for the native player's connection point for _IPelvetraPlayerEvents.
namespace MPSLib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class ConnectionPointStandIn : IConnectionPoint
    {
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public int SinkCount
        {
            get { return this.sinks.Count; }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, pUnkSink);
        }

        /// <summary>
        /// Unknown cookies are ignored here; a real connection point reports an error.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        /// <summary>
        /// Calls the event with this DispId on every advised sink, as the player does through IDispatch.
        /// </summary>
        public void Raise(int dispId, params object[] args)
        {
            MethodInfo method = typeof(_IPelvetraPlayerEvents).GetMethods().Single(m => ((DispIdAttribute)Attribute.GetCustomAttribute(m, typeof(DispIdAttribute))).Value == dispId);
            foreach (object sink in this.sinks.Values.ToList())
            {
                method.Invoke(sink, args);
            }
        }

        /// <summary>
        /// These throw here; a real connection point returns its interface ID, container and an
        /// enumerator.
        /// </summary>
        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
