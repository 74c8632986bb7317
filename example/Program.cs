// The library's start: opens each URL given on the command line in the player through MPSLib,
// drives it through its commands and prints each event and what comes back.
namespace MPSLib.Example
{
    using System;
    using MPSLib.Stubs;

    public static class Program
    {
        public static int Main(string[] args)
        {
            // No URL: print usage and exit with code 2 before anything is created.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: mono Example.exe URL...");
                return 2;
            }
            PlayerStandIn server = new PlayerStandIn();
            StormPlayerClass player = ComRuntimeStandIn.CreatePlayer(server);
            _IPelvetraPlayerEvents_Event events = ComRuntimeStandIn.CreateEventProvider(server);
            events.OnPlayStatusChange += status => Console.WriteLine("  status: " + status);
            events.OnErrorInfo += message => Console.WriteLine("  error: " + message);
            // Index 0 is the first attribute set, URL in OpenMedia, so both lookups echo the
            // opened URL.
            events.OnMediaAttributeChanged += (media, name, value) => Console.WriteLine("  media attribute {0}: {1} (by name: {2}, first by index: {3})", name, value, media.get_namedAttribute(name), media.get_attribute(0));
            foreach (string url in args)
            {
                Console.WriteLine("open \"" + url + "\"");
                player.advancedOpen(url, "example", 0);
                player.play();
                player.pause();
                player.stop();
                player.close();
                MediaCollectionStandIn parsed = (MediaCollectionStandIn)player.rawParse(url);
                Console.WriteLine("  rawParse: {0} media, URL {1}", parsed.Items.Count, parsed.Items[0].get_namedAttribute("URL"));
                player.isDVDPath(url);
                // isDVDPath returns nothing; the answer is read from the server, true only if the
                // URL names a folder holding VIDEO_TS.
                Console.WriteLine("  isDVDPath: " + server.IsDVDPath);
            }
            ((IDisposable)events).Dispose();
            return 0;
        }
    }
}
