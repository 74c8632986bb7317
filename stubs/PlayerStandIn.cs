// Stand-in for the native media player, the COM server that MPSLib drives: it answers the
// player's commands and raises the player's events to every advised sink.
namespace MPSLib.Stubs
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class PlayerStandIn : IPelvetraPlayer, IConnectionPointContainer
    {
        public readonly ConnectionPointStandIn Events = new ConnectionPointStandIn();

        /// <summary>
        /// How often FindConnectionPoint handed out the connection point.
        /// </summary>
        public int Lookups;

        /// <summary>
        /// The answer of the last isDVDPath: whether that path holds a VIDEO_TS folder.
        /// </summary>
        public bool IsDVDPath;

        public void advancedOpen(string bstrURL, string bstrPlayerID, int bWeakCheck)
        {
            this.Status(KRPLAYERSTATUS.PS_Opening);
            if (string.IsNullOrEmpty(bstrURL))
            {
                this.Events.Raise(3, "no URL to open");
                this.Status(KRPLAYERSTATUS.PS_OpenFailed);
                return;
            }
            this.Status(KRPLAYERSTATUS.PS_Opened);
            this.Events.Raise(17, OpenMedia(bstrURL), "URL", bstrURL);
        }

        public void play()
        {
            this.Status(KRPLAYERSTATUS.PS_Playing);
        }

        public void pause()
        {
            this.Status(KRPLAYERSTATUS.PS_Pause);
        }

        public void stop()
        {
            this.Status(KRPLAYERSTATUS.PS_Stopped);
        }

        public void close()
        {
            this.Status(KRPLAYERSTATUS.PS_Closing);
            this.Status(KRPLAYERSTATUS.PS_Closed);
        }

        public mediaCollection rawParse(string URL)
        {
            MediaCollectionStandIn collection = new MediaCollectionStandIn();
            collection.Items.Add(OpenMedia(URL));
            return collection;
        }

        public void isDVDPath(string bstrPath)
        {
            this.IsDVDPath = Directory.Exists(Path.Combine(bstrPath, "VIDEO_TS"));
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IPelvetraPlayerEvents).GUID)
            {
                throw new COMException("no connection point for " + riid, unchecked((int)0x80040200));
            }
            this.Lookups++;
            ppCP = (IConnectionPoint)ComRuntimeStandIn.Wrap(this.Events, Type.GetType("System.__ComObject"));
        }

        /// <summary>
        /// This stub throws; a real connection point container returns an enumerator of its
        /// connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private static MediaClass OpenMedia(string url)
        {
            MediaStandIn media = new MediaStandIn();
            media.set_namedAttribute("URL", url);
            return ComRuntimeStandIn.CreateMedia(media);
        }

        private void Status(KRPLAYERSTATUS status)
        {
            this.Events.Raise(1, status);
        }
    }
}
