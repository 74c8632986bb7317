/*
 * Turns the player's COM connection-point events into .NET events. Each event of
 * _IPelvetraPlayerEvents_Event is implemented explicitly, so it is reached only through that
 * interface, and its add and remove accessors pass the delegate to the add_ and remove_ method of
 * the same name. The provider keeps the player's connection point in m_ConnectionPoint, and in
 * m_aEventSinkHelpers it keeps one sink helper per subscription, with the cookie its Advise
 * returned. The teardown below unadvises those cookies in list order and then releases the
 * connection point; as PlayerTests checks, the next subscription then looks the connection point
 * up again.
 */
namespace MPSLib
{
    /// <summary>
    /// The events of _IPelvetraPlayerEvents_Event, each handing its handler to the add_ and remove_
    /// method of the same name.
    /// </summary>
    internal sealed partial class _IPelvetraPlayerEvents_EventProvider
    {
        /// <summary>
        /// Each += advises a sink of its own, even for a delegate already added, so a handler added
        /// twice is called twice per status until both are removed; status events carry a
        /// KRPLAYERSTATUS and PlayerStandIn raises them with DispId 1.
        /// </summary>
        event MPSLib._IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnPlayStatusChange
        {
            add
            {
                this.add_OnPlayStatusChange(value);
            }
            // Removing a delegate that was never added finds no sink and changes nothing; removing
            // one added twice unadvises one sink per call.
            remove
            {
                this.remove_OnPlayStatusChange(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnVideoChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnVideoChanged
        {
            add
            {
                this.add_OnVideoChanged(value);
            }
            remove
            {
                this.remove_OnVideoChanged(value);
            }
        }

        /// <summary>
        /// Error events carry one message string, raised with DispId 3, for example when
        /// advancedOpen gets a null or empty URL.
        /// </summary>
        event MPSLib._IPelvetraPlayerEvents_OnErrorInfoEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnErrorInfo
        {
            add
            {
                this.add_OnErrorInfo(value);
            }
            remove
            {
                this.remove_OnErrorInfo(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnBufferingEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnBuffering
        {
            add
            {
                this.add_OnBuffering(value);
            }
            remove
            {
                this.remove_OnBuffering(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnDShowOpenedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnDShowOpened
        {
            add
            {
                this.add_OnDShowOpened(value);
            }
            remove
            {
                this.remove_OnDShowOpened(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnRealOpenedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnRealOpened
        {
            add
            {
                this.add_OnRealOpened(value);
            }
            remove
            {
                this.remove_OnRealOpened(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnDVDOpenedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnDVDOpened
        {
            add
            {
                this.add_OnDVDOpened(value);
            }
            remove
            {
                this.remove_OnDVDOpened(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnQTOpenedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnQTOpened
        {
            add
            {
                this.add_OnQTOpened(value);
            }
            remove
            {
                this.remove_OnQTOpened(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnFlashOpenedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnFlashOpened
        {
            add
            {
                this.add_OnFlashOpened(value);
            }
            remove
            {
                this.remove_OnFlashOpened(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnEnterFullScreenEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnEnterFullScreen
        {
            add
            {
                this.add_OnEnterFullScreen(value);
            }
            remove
            {
                this.remove_OnEnterFullScreen(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnLeaveFullScreen
        {
            add
            {
                this.add_OnLeaveFullScreen(value);
            }
            remove
            {
                this.remove_OnLeaveFullScreen(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnVolumeChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnVolumeChanged
        {
            add
            {
                this.add_OnVolumeChanged(value);
            }
            remove
            {
                this.remove_OnVolumeChanged(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnBalanceChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnBalanceChanged
        {
            add
            {
                this.add_OnBalanceChanged(value);
            }
            remove
            {
                this.remove_OnBalanceChanged(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnMuteChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnMuteChanged
        {
            add
            {
                this.add_OnMuteChanged(value);
            }
            remove
            {
                this.remove_OnMuteChanged(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnDisplayModeChanged
        {
            add
            {
                this.add_OnDisplayModeChanged(value);
            }
            remove
            {
                this.remove_OnDisplayModeChanged(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnProgressEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnProgress
        {
            add
            {
                this.add_OnProgress(value);
            }
            remove
            {
                this.remove_OnProgress(value);
            }
        }

        /// <summary>
        /// Handlers receive the Media object, the attribute's name and its value; the Media is a
        /// live COM wrapper, so handlers can read further attributes from it, as Program does by
        /// name and by index.
        /// </summary>
        event MPSLib._IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnMediaAttributeChanged
        {
            add
            {
                this.add_OnMediaAttributeChanged(value);
            }
            remove
            {
                this.remove_OnMediaAttributeChanged(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnPlayRateChangedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnPlayRateChanged
        {
            add
            {
                this.add_OnPlayRateChanged(value);
            }
            remove
            {
                this.remove_OnPlayRateChanged(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnAudioPluginSetup
        {
            add
            {
                this.add_OnAudioPluginSetup(value);
            }
            remove
            {
                this.remove_OnAudioPluginSetup(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnVideoPluginSetup
        {
            add
            {
                this.add_OnVideoPluginSetup(value);
            }
            remove
            {
                this.remove_OnVideoPluginSetup(value);
            }
        }

        event MPSLib._IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler MPSLib._IPelvetraPlayerEvents_Event.OnWMPlayerOpened
        {
            add
            {
                this.add_OnWMPlayerOpened(value);
            }
            remove
            {
                this.remove_OnWMPlayerOpened(value);
            }
        }

        /// <summary>
        /// Invoked by Dispose, or by the finalizer thread: unadvises every sink and releases the
        /// connection point, which returns the provider to its unconnected state. No exception
        /// leaves it, since one on the finalizer thread would end the process.
        /// </summary>
        ~_IPelvetraPlayerEvents_EventProvider()
        {
            // Locks the provider itself so the list walk and release cannot interleave with other
            // code that locks this object; the finally releases the lock even when the catch
            // swallows a failure.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when no handler was ever added or teardown already ran, so a second
                // Dispose, or Dispose on a provider that never subscribed, does nothing and looks
                // nothing up.
                if ((this.m_ConnectionPoint != null))
                {
                    // The count is read once; the loop only reads the list, so the indices stay
                    // valid.
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        // Each entry is cast from the untyped list; its m_dwCookie is the cookie
                        // Advise returned for that sink.
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // If an Unadvise throws, the empty catch swallows it and the remaining
                        // cookies, the release and both nulls are skipped, so m_ConnectionPoint
                        // stays set.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Releases this provider's reference through the connection point's runtime
                    // wrapper; the wrapper is not used after this.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    // Clearing the field is what the null check above tests, so later teardown
                    // runs skip, and by PlayerTests the next subscription looks the connection
                    // point up again.
                    this.m_ConnectionPoint = null;
                    // Drops the list once all its cookies are unadvised.
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
