/*
 * Declares the .NET view of a COM media player component and its media objects, so managed code
 * can create the player, open and control playback, and receive its notifications as ordinary
 * events. Creating StormPlayer through its CoClass link yields a StormPlayerClass backed by the
 * COM object registered under that class's Guid. Calls on IPelvetraPlayer then reach the component
 * by vtable slot or by DispId. The player reports back by calling _IPelvetraPlayerEvents through
 * IDispatch, and the runtime turns each call into a raise of the matching event on
 * _IPelvetraPlayerEvents_Event, typed by the delegates declared first. Media objects reach
 * handlers through OnMediaAttributeChanged and are read or written by attribute index or by name.
 */
namespace MPSLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees; they only type the
    /// managed events, and each parameter list mirrors the same-named method of
    /// _IPelvetraPlayerEvents, so a change to one must be made to the other.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("MPSLib.KRPLAYERSTATUS")] KRPLAYERSTATUS eStatus);

    /// <summary>
    /// lWidth and lHeight are plain ints passed on as sent, so a 1920 by 1080 frame arrives as 1920
    /// and 1080; nothing here checks for zero or negative sizes.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnVideoChangedEventHandler([System.Runtime.InteropServices.In] int lWidth, [System.Runtime.InteropServices.In] int lHeight);

    /// <summary>
    /// The BSTR from the component arrives as a managed string, and a null BSTR arrives as null, so
    /// a handler should allow for null.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnErrorInfoEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstErrorInfo);

    /// <summary>
    /// lPercent is handed over exactly as the component sends it; nothing here clamps it to 0
    /// through 100.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnBufferingEventHandler([System.Runtime.InteropServices.In] int lPercent);

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnDShowOpenedEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnRealOpenedEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnDVDOpenedEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnQTOpenedEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnFlashOpenedEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnEnterFullScreenEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnVolumeChangedEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnBalanceChangedEventHandler();

    /// <summary>
    /// bMute is passed as a raw int rather than a bool, so whatever number the component sends
    /// reaches the handler unchanged.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnMuteChangedEventHandler([System.Runtime.InteropServices.In] int bMute);

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("MPSLib.KRVIDEODISPLAYMODE")] KRVIDEODISPLAYMODE newMode);

    /// <summary>
    /// lTimeFormat is a raw int sent with each progress call, and rtPos and rtDur arrive as doubles
    /// in whatever units the component uses; nothing here converts them.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnProgressEventHandler([System.Runtime.InteropServices.In] int lTimeFormat, [System.Runtime.InteropServices.In] double rtPos, [System.Runtime.InteropServices.In] double rtDur);

    /// <summary>
    /// UnmanagedType.Struct means the attribute value travels as a VARIANT and surfaces as object,
    /// so a handler must check its runtime type before casting; pMedia arrives as the Media
    /// interface over a COM object.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Media pMedia, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstAttName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AttValue);

    /// <summary>
    /// playRate is a position in KRPLAYERRATE, not a speed factor.
    /// </summary>
    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnPlayRateChangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("MPSLib.KRPLAYERRATE")] KRPLAYERRATE playRate);

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler();

    [ComVisible(false)] 
    public delegate void _IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler();

    /// <summary>
    /// Holds the same names and values as KRVIDEODISPLAYMODE, so a cast between the two keeps the
    /// number; for example, KVDM_4X3 is 4 in either type.
    /// </summary>
    public enum __MIDL___MIDL_itf_MPS_0000_0002
    {
        KVDM_Tile = 0,
        KVDM_Original = 1,
        KVDM_16X9 = 2,
        KVDM_5X4 = 3,
        KVDM_4X3 = 4,
    }

    /// <summary>
    /// Mirrors KRPLAYERSTATUS name for name and value for value; the event signature uses
    /// KRPLAYERSTATUS, so a value from OnPlayStatusChange needs a cast to be held in this type.
    /// </summary>
    public enum __MIDL___MIDL_itf_MPS_0000_0003
    {
        PS_Opening = 0,
        PS_Opened = 1,
        PS_OpenFailed = 2,
        PS_Rendering = 3,
        PS_Playing = 4,
        PS_Pause = 5,
        PS_Stopped = 6,
        PS_Completed = 7,
        PS_Closing = 8,
        PS_Closed = 9,
        PS_Upload = 10,
        PS_DXVA = 11,
    }

    /// <summary>
    /// Status codes passed to OnPlayStatusChange. The event carries the raw integer and the runtime
    /// only relabels it, so these numbers must match the component's, and a code outside 0 to 11
    /// still arrives as an unnamed enum value.
    /// </summary>
    public enum KRPLAYERSTATUS
    {
        PS_Opening = 0,
        PS_Opened = 1,
        PS_OpenFailed = 2,
        PS_Rendering = 3,
        PS_Playing = 4,
        PS_Pause = 5,
        PS_Stopped = 6,
        PS_Completed = 7,
        PS_Closing = 8,
        PS_Closed = 9,
        PS_Upload = 10,
        PS_DXVA = 11,
    }

    /// <summary>
    /// Modes reported by OnDisplayModeChanged. The integer is carried unchanged, so renumbering a
    /// member would misread every later notification.
    /// </summary>
    public enum KRVIDEODISPLAYMODE
    {
        KVDM_Tile = 0,
        KVDM_Original = 1,
        KVDM_16X9 = 2,
        KVDM_5X4 = 3,
        KVDM_4X3 = 4,
    }

    /// <summary>
    /// Same names and values as KRPLAYERRATE, so a cast between the two keeps the number.
    /// </summary>
    public enum __MIDL___MIDL_itf_MPS_0000_0004
    {
        PR_HALFRATE = 0,
        PR_90PERCENT = 1,
        PR_NORMALRATE = 2,
        PR_110PERCENT = 3,
        PR_DOUBLERATE = 4,
        PR_FOURTIMES = 5,
        PR_EIGHTTIMES = 6,
    }

    /// <summary>
    /// Each value is a position in this list, not a speed factor: normal rate is 2 and eightfold is
    /// 6, so testing a value against 1 for normal speed would be wrong.
    /// </summary>
    public enum KRPLAYERRATE
    {
        PR_HALFRATE = 0,
        PR_90PERCENT = 1,
        PR_NORMALRATE = 2,
        PR_110PERCENT = 3,
        PR_DOUBLERATE = 4,
        PR_FOURTIMES = 5,
        PR_EIGHTTIMES = 6,
    }

    /// <summary>
    /// Dual interface, so the component can be called through the vtable or late-bound through
    /// IDispatch. For vtable calls the runtime maps methods to slots in declaration order, so
    /// reordering, inserting or removing a method here shifts every later call onto the wrong
    /// native function.
    /// </summary>
    [ComImport, Guid("99680D1C-5E4A-4347-AAA7-F65AE76870B2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPelvetraPlayer
    {
        /// <summary>
        /// bWeakCheck is a plain int passed through unchanged; both strings go out as BSTRs, and a
        /// null string is sent as a null BSTR.
        /// </summary>
        [DispId(2)]
        void advancedOpen([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In, MarshalAs(UnmanagedType.BStr)] string bstrPlayerID, [In] int bWeakCheck);
        [DispId(3)]
        void play();
        [DispId(4)]
        void pause();
        [DispId(5)]
        void stop();
        [DispId(6)]
        void close();
        /// <summary>
        /// The returned object is wrapped as mediaCollection, which declares no members, so managed
        /// code can only hold it, pass it on or cast it to another interface.
        /// </summary>
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.Interface)]
        mediaCollection rawParse([In, MarshalAs(UnmanagedType.BStr)] string URL);
        [DispId(38)]
        void isDVDPath([In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
    }

    /// <summary>
    /// Shares the Guid of IPelvetraPlayer, so a cast to it asks the object for that interface. The
    /// CoClass attribute lets new StormPlayer() create a StormPlayerClass, and inheriting
    /// _IPelvetraPlayerEvents_Event puts the events on the same reference.
    /// </summary>
    [ComImport, Guid("99680D1C-5E4A-4347-AAA7-F65AE76870B2"), CoClass(typeof(StormPlayerClass))]
    public interface StormPlayer : IPelvetraPlayer, _IPelvetraPlayerEvents_Event
    {
    }

    public interface mediaCollection
    {
    }

    /// <summary>
    /// Sink interface that the player calls back through IDispatch.Invoke, so each notification is
    /// matched by its DispId, 1 to 21; changing an id here would route a call to a different event
    /// or to none.
    /// </summary>
    [ComImport, Guid("D68328DA-EC95-43E7-94C1-B58D9B5FF946"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPelvetraPlayerEvents
    {
        [DispId(1)]
        void OnPlayStatusChange([In, ComAliasName("MPSLib.KRPLAYERSTATUS")] KRPLAYERSTATUS eStatus);
        [DispId(2)]
        void OnVideoChanged([In] int lWidth, [In] int lHeight);
        [DispId(3)]
        void OnErrorInfo([In, MarshalAs(UnmanagedType.BStr)] string bstErrorInfo);
        [DispId(4)]
        void OnBuffering([In] int lPercent);
        [DispId(5)]
        void OnDShowOpened();
        [DispId(6)]
        void OnRealOpened();
        [DispId(7)]
        void OnDVDOpened();
        [DispId(8)]
        void OnQTOpened();
        [DispId(9)]
        void OnFlashOpened();
        [DispId(10)]
        void OnEnterFullScreen();
        [DispId(11)]
        void OnLeaveFullScreen();
        [DispId(12)]
        void OnVolumeChanged();
        [DispId(13)]
        void OnBalanceChanged();
        [DispId(14)]
        void OnMuteChanged([In] int bMute);
        [DispId(15)]
        void OnDisplayModeChanged([In, ComAliasName("MPSLib.KRVIDEODISPLAYMODE")] KRVIDEODISPLAYMODE newMode);
        [DispId(16)]
        void OnProgress([In] int lTimeFormat, [In] double rtPos, [In] double rtDur);
        [DispId(17)]
        void OnMediaAttributeChanged([In, MarshalAs(UnmanagedType.Interface)] Media pMedia, [In, MarshalAs(UnmanagedType.BStr)] string bstAttName, [In, MarshalAs(UnmanagedType.Struct)] object AttValue);
        [DispId(18)]
        void OnPlayRateChanged([In, ComAliasName("MPSLib.KRPLAYERRATE")] KRPLAYERRATE playRate);
        [DispId(19)]
        void OnAudioPluginSetup();
        [DispId(20)]
        void OnVideoPluginSetup();
        [DispId(21)]
        void OnWMPlayerOpened();
    }

    /// <summary>
    /// Managed face of the sink. ComEventInterface names the provider type the runtime uses when a
    /// handler is added or removed, so subscribing or unsubscribing connects or disconnects a sink
    /// at the player's connection point through that provider.
    /// </summary>
    [ComEventInterface(typeof(_IPelvetraPlayerEvents), typeof(_IPelvetraPlayerEvents_EventProvider)), ComVisible(false)]
    public interface _IPelvetraPlayerEvents_Event
    {
        event _IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler OnPlayStatusChange;
        event _IPelvetraPlayerEvents_OnVideoChangedEventHandler OnVideoChanged;
        event _IPelvetraPlayerEvents_OnErrorInfoEventHandler OnErrorInfo;
        event _IPelvetraPlayerEvents_OnBufferingEventHandler OnBuffering;
        event _IPelvetraPlayerEvents_OnDShowOpenedEventHandler OnDShowOpened;
        event _IPelvetraPlayerEvents_OnRealOpenedEventHandler OnRealOpened;
        event _IPelvetraPlayerEvents_OnDVDOpenedEventHandler OnDVDOpened;
        event _IPelvetraPlayerEvents_OnQTOpenedEventHandler OnQTOpened;
        event _IPelvetraPlayerEvents_OnFlashOpenedEventHandler OnFlashOpened;
        event _IPelvetraPlayerEvents_OnEnterFullScreenEventHandler OnEnterFullScreen;
        event _IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler OnLeaveFullScreen;
        event _IPelvetraPlayerEvents_OnVolumeChangedEventHandler OnVolumeChanged;
        event _IPelvetraPlayerEvents_OnBalanceChangedEventHandler OnBalanceChanged;
        event _IPelvetraPlayerEvents_OnMuteChangedEventHandler OnMuteChanged;
        event _IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler OnDisplayModeChanged;
        event _IPelvetraPlayerEvents_OnProgressEventHandler OnProgress;
        event _IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler OnMediaAttributeChanged;
        event _IPelvetraPlayerEvents_OnPlayRateChangedEventHandler OnPlayRateChanged;
        event _IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler OnAudioPluginSetup;
        event _IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler OnVideoPluginSetup;
        event _IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler OnWMPlayerOpened;
    }

    /// <summary>
    /// Creatable media object. ClassInterfaceType.None means it exposes no class interface of its
    /// own, so its members are reached through IMedia or Media.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1BFD16F0-E884-4AC4-A51E-B3C902EE6B0C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class MediaClass : IMedia, Media
    {
        /// <summary>
        /// Each extern InternalCall member forwards to the COM object; the VARIANT result surfaces
        /// as object, so its type is known only at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_attribute([In] int attIndex);
        /// <summary>
        /// get_namedAttribute and set_namedAttribute share DispId 4 because they are the read and
        /// write halves of one named property; a late-bound caller tells them apart by invoke kind,
        /// not by id.
        /// </summary>
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_namedAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// Passing null for pAttVal sends an empty VARIANT to the component.
        /// </summary>
        [DispId(4), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_namedAttribute([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.Struct)] object pAttVal);
    }

    /// <summary>
    /// The double null at the end of the string is how ComSourceInterfaces marks the end of its
    /// list of source interface names; this class lists only _IPelvetraPlayerEvents.
    /// </summary>
    [ComSourceInterfaces("MPSLib._IPelvetraPlayerEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("6BE52E1D-E586-474F-A6E2-1A85A9B4D9FB"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class StormPlayerClass : IPelvetraPlayer, StormPlayer, _IPelvetraPlayerEvents_Event
    {
        /// <summary>
        /// DispIds here must match IPelvetraPlayer, since a late-bound call is routed by id; for
        /// example, play is 3 on both.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void advancedOpen([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In, MarshalAs(UnmanagedType.BStr)] string bstrPlayerID, [In] int bWeakCheck);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void play();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void pause();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void stop();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void close();
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern mediaCollection rawParse([In, MarshalAs(UnmanagedType.BStr)] string URL);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
        public virtual extern void isDVDPath([In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        /// <summary>
        /// Each extern event forwards add and remove to the provider named on
        /// _IPelvetraPlayerEvents_Event, so subscribing here connects to the connection point for
        /// the interface listed in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler OnPlayStatusChange;
        public virtual extern event _IPelvetraPlayerEvents_OnVideoChangedEventHandler OnVideoChanged;
        public virtual extern event _IPelvetraPlayerEvents_OnErrorInfoEventHandler OnErrorInfo;
        public virtual extern event _IPelvetraPlayerEvents_OnBufferingEventHandler OnBuffering;
        public virtual extern event _IPelvetraPlayerEvents_OnDShowOpenedEventHandler OnDShowOpened;
        public virtual extern event _IPelvetraPlayerEvents_OnRealOpenedEventHandler OnRealOpened;
        public virtual extern event _IPelvetraPlayerEvents_OnDVDOpenedEventHandler OnDVDOpened;
        public virtual extern event _IPelvetraPlayerEvents_OnQTOpenedEventHandler OnQTOpened;
        public virtual extern event _IPelvetraPlayerEvents_OnFlashOpenedEventHandler OnFlashOpened;
        public virtual extern event _IPelvetraPlayerEvents_OnEnterFullScreenEventHandler OnEnterFullScreen;
        public virtual extern event _IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler OnLeaveFullScreen;
        public virtual extern event _IPelvetraPlayerEvents_OnVolumeChangedEventHandler OnVolumeChanged;
        public virtual extern event _IPelvetraPlayerEvents_OnBalanceChangedEventHandler OnBalanceChanged;
        public virtual extern event _IPelvetraPlayerEvents_OnMuteChangedEventHandler OnMuteChanged;
        public virtual extern event _IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler OnDisplayModeChanged;
        /// <summary>
        /// A progress handler runs inside the component's synchronous IDispatch callback, so a slow
        /// handler holds up the caller until it returns.
        /// </summary>
        public virtual extern event _IPelvetraPlayerEvents_OnProgressEventHandler OnProgress;
        public virtual extern event _IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler OnMediaAttributeChanged;
        public virtual extern event _IPelvetraPlayerEvents_OnPlayRateChangedEventHandler OnPlayRateChanged;
        public virtual extern event _IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler OnAudioPluginSetup;
        public virtual extern event _IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler OnVideoPluginSetup;
        public virtual extern event _IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler OnWMPlayerOpened;
    }

    /// <summary>
    /// Dual media interface; as with IPelvetraPlayer, vtable slots follow declaration order, so
    /// get_attribute, get_namedAttribute and set_namedAttribute must stay in that sequence.
    /// </summary>
    [ComImport, Guid("AAA32E41-84A3-4164-9B0A-8A9267C8578E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMedia
    {
        [DispId(3), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_attribute([In] int attIndex);
        [DispId(4), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_namedAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(4), SpecialName]
        void set_namedAttribute([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.Struct)] object pAttVal);
    }

    /// <summary>
    /// Shares the Guid of IMedia and names MediaClass as its CoClass, so new Media() creates a
    /// MediaClass, and a cast to Media asks the object for IMedia.
    /// </summary>
    [ComImport, Guid("AAA32E41-84A3-4164-9B0A-8A9267C8578E"), CoClass(typeof(MediaClass))]
    public interface Media : IMedia
    {
    }
}
