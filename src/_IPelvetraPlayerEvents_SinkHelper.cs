/*
 * Receives player notifications through an implementation of _IPelvetraPlayerEvents and hands each
 * one to a handler stored in a public field. The only state is those delegate fields plus
 * m_dwCookie. Code holding an instance assigns the fields, and from then on each interface call
 * reads its field and invokes it synchronously on the calling thread. No callback returns a value,
 * so a handler cannot report anything back through the sink. The internal constructor starts every
 * field empty, so events do nothing until handlers are assigned.
 */
namespace MPSLib
{
    /// <summary>
    /// Event sink that the player calls back through the _IPelvetraPlayerEvents interface; each
    /// callback forwards its arguments unchanged to the matching m_On...Delegate field and does
    /// nothing when that field is null, so an unset handler drops the event silently.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IPelvetraPlayerEvents_SinkHelper : _IPelvetraPlayerEvents
    {
        /// <summary>
        /// Handlers are plain public fields rather than events, so assigning with = replaces
        /// whatever was there, while += and -= combine or remove delegates. A combined delegate
        /// runs each target in order, and an exception from one stops the rest and propagates out
        /// of the callback, since nothing here catches it.
        /// </summary>
        public _IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler m_OnPlayStatusChangeDelegate;
        public _IPelvetraPlayerEvents_OnVideoChangedEventHandler m_OnVideoChangedDelegate;
        public _IPelvetraPlayerEvents_OnErrorInfoEventHandler m_OnErrorInfoDelegate;
        public _IPelvetraPlayerEvents_OnBufferingEventHandler m_OnBufferingDelegate;
        public _IPelvetraPlayerEvents_OnDShowOpenedEventHandler m_OnDShowOpenedDelegate;
        public _IPelvetraPlayerEvents_OnRealOpenedEventHandler m_OnRealOpenedDelegate;
        public _IPelvetraPlayerEvents_OnDVDOpenedEventHandler m_OnDVDOpenedDelegate;
        public _IPelvetraPlayerEvents_OnQTOpenedEventHandler m_OnQTOpenedDelegate;
        public _IPelvetraPlayerEvents_OnFlashOpenedEventHandler m_OnFlashOpenedDelegate;
        public _IPelvetraPlayerEvents_OnEnterFullScreenEventHandler m_OnEnterFullScreenDelegate;
        public _IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler m_OnLeaveFullScreenDelegate;
        public _IPelvetraPlayerEvents_OnVolumeChangedEventHandler m_OnVolumeChangedDelegate;
        public _IPelvetraPlayerEvents_OnBalanceChangedEventHandler m_OnBalanceChangedDelegate;
        public _IPelvetraPlayerEvents_OnMuteChangedEventHandler m_OnMuteChangedDelegate;
        public _IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler m_OnDisplayModeChangedDelegate;
        public _IPelvetraPlayerEvents_OnProgressEventHandler m_OnProgressDelegate;
        public _IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler m_OnMediaAttributeChangedDelegate;
        public _IPelvetraPlayerEvents_OnPlayRateChangedEventHandler m_OnPlayRateChangedDelegate;
        public _IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler m_OnAudioPluginSetupDelegate;
        public _IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler m_OnVideoPluginSetupDelegate;
        public _IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler m_OnWMPlayerOpenedDelegate;
        /// <summary>
        /// Set to zero by the constructor, and no member of this class reads or changes it, so its
        /// meaning depends entirely on whatever code assigns it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The status arrives as a KRPLAYERSTATUS and is passed on without range checking, so a
        /// handler may see integer values outside the enum's named members.
        /// </summary>
        public void OnPlayStatusChange(KRPLAYERSTATUS eStatus)
        {
            if (m_OnPlayStatusChangeDelegate != null)
            {
                m_OnPlayStatusChangeDelegate(eStatus);
                return;
            }
        }
        /// <summary>
        /// Width and height are passed on as the two ints received, in that order; nothing rejects
        /// zero or negative sizes, so 0 and 0 reach the handler as they are.
        /// </summary>
        public void OnVideoChanged(int lWidth, int lHeight)
        {
            if (m_OnVideoChangedDelegate != null)
            {
                m_OnVideoChangedDelegate(lWidth, lHeight);
                return;
            }
        }
        /// <summary>
        /// A null string from the caller is handed through as null, so handlers must allow for it.
        /// </summary>
        public void OnErrorInfo(string bstErrorInfo)
        {
            if (m_OnErrorInfoDelegate != null)
            {
                m_OnErrorInfoDelegate(bstErrorInfo);
                return;
            }
        }
        /// <summary>
        /// lPercent is not clamped, so a value such as 150 or -1 reaches the handler exactly as
        /// received.
        /// </summary>
        public void OnBuffering(int lPercent)
        {
            if (m_OnBufferingDelegate != null)
            {
                m_OnBufferingDelegate(lPercent);
                return;
            }
        }
        /// <summary>
        /// The opened callbacks from here through OnFlashOpened, and OnWMPlayerOpened further down,
        /// carry no arguments, so a handler learns only which one fired and nothing about what was
        /// opened.
        /// </summary>
        public void OnDShowOpened()
        {
            if (m_OnDShowOpenedDelegate != null)
            {
                m_OnDShowOpenedDelegate();
                return;
            }
        }
        public void OnRealOpened()
        {
            if (m_OnRealOpenedDelegate != null)
            {
                m_OnRealOpenedDelegate();
                return;
            }
        }
        public void OnDVDOpened()
        {
            if (m_OnDVDOpenedDelegate != null)
            {
                m_OnDVDOpenedDelegate();
                return;
            }
        }
        public void OnQTOpened()
        {
            if (m_OnQTOpenedDelegate != null)
            {
                m_OnQTOpenedDelegate();
                return;
            }
        }
        public void OnFlashOpened()
        {
            if (m_OnFlashOpenedDelegate != null)
            {
                m_OnFlashOpenedDelegate();
                return;
            }
        }
        public void OnEnterFullScreen()
        {
            if (m_OnEnterFullScreenDelegate != null)
            {
                m_OnEnterFullScreenDelegate();
                return;
            }
        }
        public void OnLeaveFullScreen()
        {
            if (m_OnLeaveFullScreenDelegate != null)
            {
                m_OnLeaveFullScreenDelegate();
                return;
            }
        }
        /// <summary>
        /// Volume and balance notifications carry no new value, so a handler that needs the current
        /// level has to query it by some other means.
        /// </summary>
        public void OnVolumeChanged()
        {
            if (m_OnVolumeChangedDelegate != null)
            {
                m_OnVolumeChangedDelegate();
                return;
            }
        }
        public void OnBalanceChanged()
        {
            if (m_OnBalanceChangedDelegate != null)
            {
                m_OnBalanceChangedDelegate();
                return;
            }
        }
        /// <summary>
        /// bMute is an int rather than a bool, so zero and every nonzero value are forwarded alike;
        /// the handler decides how to treat, say, 1 versus -1.
        /// </summary>
        public void OnMuteChanged(int bMute)
        {
            if (m_OnMuteChangedDelegate != null)
            {
                m_OnMuteChangedDelegate(bMute);
                return;
            }
        }
        /// <summary>
        /// The display mode is forwarded as the enum value received, with no check that it is one
        /// of the named modes.
        /// </summary>
        public void OnDisplayModeChanged(KRVIDEODISPLAYMODE newMode)
        {
            if (m_OnDisplayModeChangedDelegate != null)
            {
                m_OnDisplayModeChangedDelegate(newMode);
                return;
            }
        }
        /// <summary>
        /// The time format code and the two doubles are forwarded together without conversion; for
        /// example 1, 12.5 and 60.0 reach the handler as those same numbers, and interpreting their
        /// units is left to it.
        /// </summary>
        public void OnProgress(int lTimeFormat, double rtPos, double rtDur)
        {
            if (m_OnProgressDelegate != null)
            {
                m_OnProgressDelegate(lTimeFormat, rtPos, rtDur);
                return;
            }
        }
        /// <summary>
        /// AttValue is typed object, so value-type attributes arrive boxed and the handler must
        /// cast them; pMedia and the attribute name pass through unchanged, including when they are
        /// null.
        /// </summary>
        public void OnMediaAttributeChanged(Media pMedia, string bstAttName, object AttValue)
        {
            if (m_OnMediaAttributeChangedDelegate != null)
            {
                m_OnMediaAttributeChangedDelegate(pMedia, bstAttName, AttValue);
                return;
            }
        }
        /// <summary>
        /// The rate is passed on as the enum value received, with no validation.
        /// </summary>
        public void OnPlayRateChanged(KRPLAYERRATE playRate)
        {
            if (m_OnPlayRateChangedDelegate != null)
            {
                m_OnPlayRateChangedDelegate(playRate);
                return;
            }
        }
        /// <summary>
        /// Both plugin setup callbacks carry no arguments and follow the same null-checked pattern
        /// as the rest.
        /// </summary>
        public void OnAudioPluginSetup()
        {
            if (m_OnAudioPluginSetupDelegate != null)
            {
                m_OnAudioPluginSetupDelegate();
                return;
            }
        }
        public void OnVideoPluginSetup()
        {
            if (m_OnVideoPluginSetupDelegate != null)
            {
                m_OnVideoPluginSetupDelegate();
                return;
            }
        }
        public void OnWMPlayerOpened()
        {
            if (m_OnWMPlayerOpenedDelegate != null)
            {
                m_OnWMPlayerOpenedDelegate();
                return;
            }
        }
        /// <summary>
        /// Being internal, the constructor can only be called by code in this assembly.
        /// </summary>
        internal _IPelvetraPlayerEvents_SinkHelper()
            : base()
        {
            // Each field is cleared explicitly, leaving the cookie at zero and every handler
            // unset, so each callback is a no-op until a delegate is assigned.
            this.m_dwCookie = 0;
            this.m_OnPlayStatusChangeDelegate = null;
            this.m_OnVideoChangedDelegate = null;
            this.m_OnErrorInfoDelegate = null;
            this.m_OnBufferingDelegate = null;
            this.m_OnDShowOpenedDelegate = null;
            this.m_OnRealOpenedDelegate = null;
            this.m_OnDVDOpenedDelegate = null;
            this.m_OnQTOpenedDelegate = null;
            this.m_OnFlashOpenedDelegate = null;
            this.m_OnEnterFullScreenDelegate = null;
            this.m_OnLeaveFullScreenDelegate = null;
            this.m_OnVolumeChangedDelegate = null;
            this.m_OnBalanceChangedDelegate = null;
            this.m_OnMuteChangedDelegate = null;
            this.m_OnDisplayModeChangedDelegate = null;
            this.m_OnProgressDelegate = null;
            this.m_OnMediaAttributeChangedDelegate = null;
            this.m_OnPlayRateChangedDelegate = null;
            this.m_OnAudioPluginSetupDelegate = null;
            this.m_OnVideoPluginSetupDelegate = null;
            this.m_OnWMPlayerOpenedDelegate = null;
        }
    }
}
