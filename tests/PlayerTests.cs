namespace MPSLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using MPSLib.Stubs;
    using Xunit;

    public class PlayerTests : IDisposable
    {
        private readonly PlayerStandIn server = new PlayerStandIn();
        private readonly StormPlayerClass player;
        private readonly _IPelvetraPlayerEvents_Event events;
        private readonly List<KRPLAYERSTATUS> statuses = new List<KRPLAYERSTATUS>();

        public PlayerTests()
        {
            this.player = ComRuntimeStandIn.CreatePlayer(this.server);
            this.events = ComRuntimeStandIn.CreateEventProvider(this.server);
        }

        /// <summary>
        /// The runtime disposes a player's event provider when it lets the player go; Mono releases
        /// the connection point's wrapper before a provider left to the finalizer could use it.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this.events).Dispose();
        }

        [Theory]
        [InlineData(typeof(__MIDL___MIDL_itf_MPS_0000_0002), typeof(KRVIDEODISPLAYMODE))]
        [InlineData(typeof(__MIDL___MIDL_itf_MPS_0000_0003), typeof(KRPLAYERSTATUS))]
        [InlineData(typeof(__MIDL___MIDL_itf_MPS_0000_0004), typeof(KRPLAYERRATE))]
        public void EachGeneratedEnumMirrorsItsTwin(Type generated, Type twin)
        {
            // Renders each member as name=value; Enum.GetValues sorts by value, so the arrays
            // match only if both enums give the same names to the same numbers, whatever their
            // declaration order.
            Func<Type, string[]> members = type => Enum.GetValues(type).Cast<object>().Select(value => value + "=" + Convert.ToInt32(value)).ToArray();
            Assert.Equal(members(twin), members(generated));
        }

        [Fact]
        public void CommandsReachThePlayerAndTheStatusSequenceComesBack()
        {
            string attribute = null;
            this.events.OnPlayStatusChange += this.statuses.Add;
            // With name URL and the URL as value this builds URL=url=url, the last part read back
            // through the Media wrapper, showing the Media argument arrives as a live object.
            this.events.OnMediaAttributeChanged += (media, name, value) => attribute = name + "=" + value + "=" + media.get_namedAttribute(name);
            // The player is a COM wrapper, so the commands below cross interop into the server
            // rather than calling it directly.
            Assert.True(Marshal.IsComObject(this.player));

            this.player.advancedOpen("http://media/a.mp4", "player", 1);
            this.player.play();
            this.player.pause();
            this.player.stop();
            this.player.close();

            // advancedOpen yields Opening then Opened, close yields Closing then Closed, and play,
            // pause and stop one status each: seven in all, complete on return because Raise calls
            // handlers synchronously.
            Assert.Equal(new[] { KRPLAYERSTATUS.PS_Opening, KRPLAYERSTATUS.PS_Opened, KRPLAYERSTATUS.PS_Playing, KRPLAYERSTATUS.PS_Pause, KRPLAYERSTATUS.PS_Stopped, KRPLAYERSTATUS.PS_Closing, KRPLAYERSTATUS.PS_Closed }, this.statuses.ToArray());
            Assert.Equal("URL=http://media/a.mp4=http://media/a.mp4", attribute);
        }

        [Fact]
        public void AnEmptyUrlGivesAnErrorAndOpenFailed()
        {
            List<string> errors = new List<string>();
            this.events.OnPlayStatusChange += this.statuses.Add;
            this.events.OnErrorInfo += errors.Add;

            this.player.advancedOpen("", "player", 0);

            Assert.Equal(new[] { KRPLAYERSTATUS.PS_Opening, KRPLAYERSTATUS.PS_OpenFailed }, this.statuses.ToArray());
            Assert.Single(errors);
            Assert.NotEmpty(errors[0]);
        }

        [Fact]
        public void EachEventReachesItsOwnHandlerWithItsArguments()
        {
            List<string> received = new List<string>();
            MethodInfo record = typeof(List<string>).GetMethod("Add");
            foreach (EventInfo e in typeof(_IPelvetraPlayerEvents_Event).GetEvents())
            {
                // Handler types differ per event, so each handler is built as an expression tree
                // taking that event's parameters.
                ParameterExpression[] parameters = e.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                // Folds the arguments onto the event name with string.Concat(object, object);
                // OnErrorInfo raised with "s0" records OnErrorInfos0.
                Expression text = parameters.Aggregate((Expression)Expression.Constant(e.Name), (sum, p) => Expression.Call(typeof(string).GetMethod("Concat", new[] { typeof(object), typeof(object) }), sum, Expression.Convert(p, typeof(object))));
                e.AddEventHandler(this.events, Expression.Lambda(e.EventHandlerType, Expression.Call(Expression.Constant(received), record, text), parameters).Compile());
            }
            MediaClass media = ComRuntimeStandIn.CreateMedia(new MediaStandIn());

            foreach (MethodInfo method in typeof(_IPelvetraPlayerEvents).GetMethods())
            {
                int dispId = ((DispIdAttribute)Attribute.GetCustomAttribute(method, typeof(DispIdAttribute))).Value;
                // Arguments are picked by parameter type: the one Media wrapper, "s" plus the
                // index for strings and objects, dispId+i+0.5 for doubles, the enum member
                // dispId%4+1 for enums, otherwise dispId*10+i; for DispId 1 the status is 1%4+1 =
                // 2.
                object[] args = method.GetParameters().Select((p, i) => p.ParameterType == typeof(Media) ? media : p.ParameterType == typeof(string) || p.ParameterType == typeof(object) ? "s" + i : p.ParameterType == typeof(double) ? dispId + i + 0.5 : p.ParameterType.IsEnum ? Enum.ToObject(p.ParameterType, dispId % 4 + 1) : (object)(dispId * 10 + i)).ToArray();
                received.Clear();

                this.server.Events.Raise(dispId, args);

                // The expected text uses the interface method's name while the handler used the
                // event's name, and received was cleared, so this passes only if the DispId
                // reached just the same-named event once, with its arguments in order.
                Assert.Equal(new[] { method.Name + string.Concat(args) }, received);
            }
        }

        [Fact]
        public void RemovingAHandlerUnadvisesItsFirstSinkAndTheLastReleasesTheConnectionPoint()
        {
            _IPelvetraPlayerEvents_OnErrorInfoEventHandler never = message => { };
            _IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler handler = this.statuses.Add;
            this.events.OnPlayStatusChange += handler;
            this.events.OnPlayStatusChange += handler;
            this.events.OnErrorInfo -= never;
            // The handler has two sinks; one removal leaves one, so Playing arrives exactly once.
            this.events.OnPlayStatusChange -= handler;
            this.server.Events.Raise(1, KRPLAYERSTATUS.PS_Playing);
            Assert.Equal(new[] { KRPLAYERSTATUS.PS_Playing }, this.statuses.ToArray());

            this.events.OnPlayStatusChange -= handler;
            this.server.Events.Raise(1, KRPLAYERSTATUS.PS_Pause);
            Assert.Single(this.statuses);
            Assert.Equal(0, this.server.Events.SinkCount);
            Assert.Equal(1, this.server.Lookups);

            this.events.OnPlayStatusChange += handler;
            // The lookup count rises to 2, so the last removal had released the connection point
            // and this add looked it up again.
            Assert.Equal(2, this.server.Lookups);
            Assert.Equal(1, this.server.Events.SinkCount);
        }

        [Fact]
        public void RemovingOneSinkLeavesTheOthersAdvised()
        {
            List<string> errors = new List<string>();
            _IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler handler = this.statuses.Add;
            this.events.OnErrorInfo += errors.Add;
            this.events.OnPlayStatusChange += handler;
            this.events.OnPlayStatusChange -= handler;

            this.player.advancedOpen(null, "player", 0);

            // errors.Add is a new delegate here, but delegates with the same target and method are
            // equal, so this removes the sink added above.
            this.events.OnErrorInfo -= errors.Add;

            Assert.Empty(this.statuses);
            Assert.Single(errors);
            Assert.Equal(0, this.server.Events.SinkCount);
        }

        [Fact]
        public void AContainerWithoutConnectionPointsIsRefused()
        {
            // new object() is no connection point container; the InvalidCastException raised while
            // the provider is constructed reaches the caller wrapped by Activator.CreateInstance.
            TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => ComRuntimeStandIn.CreateEventProvider(new object()));
            Assert.IsType<InvalidCastException>(refused.InnerException);
        }

        [Fact]
        public void MediaAttributesAreReadAndWrittenByNameAndByIndex()
        {
            MediaClass media = ComRuntimeStandIn.CreateMedia(new MediaStandIn());

            media.set_namedAttribute("URL", "http://media/a.mp4");
            media.set_namedAttribute("Duration", 90.5);
            // Setting URL again replaces its value but keeps its index 0, so Duration stays at
            // index 1.
            media.set_namedAttribute("URL", "http://media/b.mp4");

            Assert.Equal("http://media/b.mp4", media.get_namedAttribute("URL"));
            Assert.Equal(90.5, media.get_attribute(1));
            Assert.Equal("http://media/b.mp4", media.get_attribute(0));
        }

        [Fact]
        public void RawParseAndIsDVDPathReachThePlayerAndBringBackItsAnswer()
        {
            string dvd = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dvd, "VIDEO_TS"));

            MediaCollectionStandIn parsed = (MediaCollectionStandIn)this.player.rawParse("http://media/a.mp4");
            this.player.isDVDPath(dvd);
            // Read before the next call, which overwrites the field; the temp folder itself is
            // expected to lack VIDEO_TS.
            bool dvdAnswer = this.server.IsDVDPath;
            this.player.isDVDPath(Path.GetTempPath());

            Assert.Equal("http://media/a.mp4", parsed.Items.Single().get_namedAttribute("URL"));
            Assert.True(dvdAnswer);
            Assert.False(this.server.IsDVDPath);
            Directory.Delete(dvd, true);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkAndReleasesTheConnectionPoint()
        {
            List<string> errors = new List<string>();
            this.events.OnPlayStatusChange += this.statuses.Add;
            this.events.OnErrorInfo += errors.Add;

            ((IDisposable)this.events).Dispose();
            // An empty URL would raise a status and an error; after Dispose neither arrives.
            this.player.advancedOpen("", "player", 0);

            Assert.Equal(0, this.server.Events.SinkCount);
            Assert.Empty(this.statuses);
            Assert.Empty(errors);
        }

        [Fact]
        public void DisposingAProviderThatNeverSubscribedDoesNothing()
        {
            ((IDisposable)this.events).Dispose();

            Assert.Equal(0, this.server.Lookups);
        }
    }
}
