// Stand-in for the COM runtime's part, which Mono lacks on this machine: activation of the
// coclasses, and the creation of the event provider that the runtime makes for a player's events.
namespace MPSLib.Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public static class ComRuntimeStandIn
    {
        /// <summary>
        /// A StormPlayerClass whose calls run through COM interop into the given server.
        /// </summary>
        public static StormPlayerClass CreatePlayer(PlayerStandIn server)
        {
            return (StormPlayerClass)Wrap(server, typeof(StormPlayerClass));
        }

        /// <summary>
        /// A MediaClass whose calls run through COM interop into the given media object.
        /// </summary>
        public static MediaClass CreateMedia(IMedia media)
        {
            return (MediaClass)Wrap(media, typeof(MediaClass));
        }

        /// <summary>
        /// The event provider named by the ComEventInterfaceAttribute of _IPelvetraPlayerEvents_Event,
        /// made for a connection point container, as the runtime does when a handler is added.
        /// </summary>
        public static _IPelvetraPlayerEvents_Event CreateEventProvider(object container)
        {
            ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IPelvetraPlayerEvents_Event), typeof(ComEventInterfaceAttribute));
            return (_IPelvetraPlayerEvents_Event)Activator.CreateInstance(events.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { container }, null);
        }

        internal static object Wrap(object server, Type type)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(server);
            try
            {
                return Marshal.GetTypedObjectForIUnknown(unknown, type);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}
