/*
 * Renders the Home player page with bUnit and drives it as a user would. The tests click buttons,
 * feed positions through CurrentPositionChangedEvent and read the modal dialog's title and
 * content. The constructor registers Program's services, then swaps in an HttpClient that reads
 * local files, and sets JS interop to loose mode so map calls that have no setup return defaults.
 * Helpers start the cartridge, walk to a zone's OriginalPoint and read the open dialog. The tests
 * cover tab labels, Overlook's message and questions, the Glossary picture, and how the map
 * marker's coordinates are read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BlazorWig.Pages;
using Bunit;
using DordeVan.Wherigo;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BlazorWig.Tests
{
    /// <summary>
    /// The player page with the services Program registers; its texts come from the wwwroot copied
    /// beside the tests.
    /// </summary>
    public class PlayerTests : BunitContext
    {
        /// <summary>
        /// Answers each request from the wwwroot folder beside the test binaries. A missing file
        /// returns 404, which makes I18nText's load throw, return null and fall back to the table's
        /// FallBackLanguage.
        /// </summary>
        private class WwwRootHandler : HttpMessageHandler
        {
            protected override Task<HttpResponseMessage> SendAsync (HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // TrimStart removes the leading slash. Without it, Path.Combine would treat the
                // path as rooted and drop the base directory.
                var path = Path.Combine(AppContext.BaseDirectory, "wwwroot", request.RequestUri.AbsolutePath.TrimStart('/'));
                return Task.FromResult(File.Exists(path)
                    ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(File.ReadAllText(path), Encoding.UTF8, "application/json") }
                    : new HttpResponseMessage(HttpStatusCode.NotFound));
            }
        }

        public PlayerTests ()
        {
            Program.ConfigureServices(Services, "http://localhost/");
            // Registered after ConfigureServices, so this client wins when HttpClient is resolved.
            Services.AddScoped(sp => new HttpClient(new WwwRootHandler()) { BaseAddress = new Uri("http://localhost/") });
            JSInterop.Mode = JSRuntimeMode.Loose;
        }

        private IRenderedComponent<Home> StartPlayer ()
        {
            var player = Render<Home>();
            ClickButton(player, "Start");
            return player;
        }

        /// <summary>
        /// The button's text must match exactly. First throws when no such button is rendered.
        /// </summary>
        private static void ClickButton (IRenderedComponent<Home> player, string text) =>
            player.FindAll("button").First(button => button.TextContent == text).Click();

        /// <summary>
        /// Calls the page's position handler directly, so no map is involved.
        /// </summary>
        private static void Walk (IRenderedComponent<Home> player, Zone zone) =>
            player.Instance.CurrentPositionChangedEvent(zone.OriginalPoint);

        /// <summary>
        /// Returns null when the modal container lacks bm-active, meaning no dialog is open.
        /// </summary>
        private static string DialogTitle (IRenderedComponent<Home> player) =>
            player.Find(".bm-container").ClassList.Contains("bm-active") ? player.Find(".bm-title").TextContent : null;

        private static IRenderedComponent<Home> EnterOverlook (PlayerTests tests)
        {
            var player = tests.StartPlayer();
            // Only OriginalPoint is read, so zones built with a null engine serve as coordinates.
            // Chapel must come first because Overlook becomes active only once Chapel is entered.
            Walk(player, new Chapel(null));
            Walk(player, new Overlook(null));
            return player;
        }

        [Fact]
        public void TabsAreLabelledFromTheTextFile ()
        {
            var player = StartPlayer();

            player.WaitForAssertion(() => Assert.Equal(new[] { "Zones", "Inventory", "Tasks", "You See" },
                player.FindAll("nav button").Select(button => button.TextContent)));
        }

        [Fact]
        public void DialogShowsOverlooksPictureMessage_AndCloseSkipsItsCallback ()
        {
            var player = EnterOverlook(this);

            Assert.Equal("Message", DialogTitle(player));
            Assert.StartsWith("data:image/jpeg;base64,", player.Find(".bm-content img").GetAttribute("src"));
            Assert.Equal(new[] { "You made it!", "Good for you.", "Now, watch a video." },
                player.FindAll(".bm-content span").Select(span => span.TextContent));

            // The header's close button dismisses the message without running its callback, so the
            // video iframe never appears.
            player.Find(".bm-header .bm-close").Click();
            Assert.Null(DialogTitle(player));
            Assert.Empty(player.FindAll("iframe"));
        }

        [Fact]
        public void OverlookAsksUntilTheAnswersAreRight_ThenOpensHitchingPost ()
        {
            var player = EnterOverlook(this);

            // The dialog button runs the message's callback, which shows the video. The panel's
            // button then moves on to the first question.
            player.Find("#wig-dialog-button").Click();
            Assert.Equal("https://www.youtube.com/embed/wTpAMbuqWrc", player.Find("iframe").GetAttribute("src"));
            player.Find(".wig-panel button").Click();

            // A wrong typed answer shows Incorrect, and after continuing the same text question is
            // asked again.
            player.Find(".wig-panel input").Input("Hagen");
            ClickButton(player, "OK");
            Assert.Equal("Incorrect", DialogTitle(player));
            player.Find("#wig-dialog-button").Click();

            player.Find(".wig-panel input").Input("OVERLOOK");
            ClickButton(player, "OK");
            Assert.Equal("That was the right answer.  Now, let's try multiple choice.", player.Find(".bm-content span").TextContent);
            player.Find("#wig-dialog-button").Click();

            // A wrong choice gets a hint, and the multiple-choice question is asked again.
            ClickButton(player, "Lions");
            Assert.Equal("Still the wrong answer.  You don't have to visit Oz for this.", player.Find(".bm-content span").TextContent);
            player.Find("#wig-dialog-button").Click();

            ClickButton(player, "Forkses");
            Assert.Equal("Correct", DialogTitle(player));
            // The right choice activates Hitching Post, so it now appears as a listed entry.
            Assert.Contains("Hitching Post", player.FindAll(".wig-entry h4").Select(name => name.TextContent));
        }

        [Fact]
        public void GlossaryShowsAgathasTear ()
        {
            var player = StartPlayer();
            ClickButton(player, "Inventory");

            ClickButton(player, "Agatha's Tear");

            Assert.Equal("Agatha's Tear", DialogTitle(player));
            Assert.StartsWith("data:image/jpeg;base64,", player.Find(".bm-content img").GetAttribute("src"));
        }

        [Fact]
        public void DraggedMarkerEntersTheZoneWhereItIsDropped ()
        {
            // The map writes coordinates with a dot, whatever the browser's culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // Chapel is active right after start, so dropping the marker on its point enters it
            // and completes Visit Chapel.
            var chapel = new Chapel(null).OriginalPoint;
            // Results are written in the invariant culture. Under de-DE, where the decimal
            // separator is a comma, the page must still parse them as the map writes them.
            JSInterop.Setup<string>("GoogleMapData.getMarkerLat", "player-marker").SetResult(chapel.Latitude.ToString(CultureInfo.InvariantCulture));
            JSInterop.Setup<string>("GoogleMapData.getMarkerLng", "player-marker").SetResult(chapel.Longitude.ToString(CultureInfo.InvariantCulture));
            var player = StartPlayer();

            // The position comes from periodic reads of the marker rather than a render, so this
            // waits up to five seconds.
            player.WaitForAssertion(() => Assert.Equal(chapel.Latitude, player.Instance.CurrentPosition.Latitude), TimeSpan.FromSeconds(5));
            Assert.Equal(chapel.Longitude.ToString(CultureInfo.InvariantCulture), player.Find("#player-marker").GetAttribute("data-longitude"));
            // Chapel went inactive on entry, leaving Overlook as the only titled marker.
            Assert.Equal(new[] { "Overlook" }, player.FindAll("marker[title]").Select(marker => marker.GetAttribute("title")));
            Assert.Equal(new Overlook(null).OriginalPoint.Latitude.ToString(CultureInfo.InvariantCulture), player.Find("marker[title]").GetAttribute("data-latitude"));
            ClickButton(player, "Tasks");
            Assert.Equal("✔ Visit Chapel", player.Find(".wig-entry h4").TextContent);
        }

        [Fact]
        public void EmptyCoordinateSkipsTheTick ()
        {
            // An empty latitude can't be parsed, so the tick is skipped even though the longitude
            // is valid.
            JSInterop.Setup<string>("GoogleMapData.getMarkerLat", "player-marker").SetResult("");
            JSInterop.Setup<string>("GoogleMapData.getMarkerLng", "player-marker").SetResult("-79.7364");
            var player = StartPlayer();
            var start = player.Instance.CurrentPosition;

            // A skipped tick renders nothing, so this waits on the ticks rather than on a render.
            Assert.True(SpinWait.SpinUntil(() => JSInterop.Invocations["GoogleMapData.getMarkerLat"].Count >= 2, TimeSpan.FromSeconds(5)));
            // Assert.Same checks that the position is the same ZonePoint object, so no new
            // position was set.
            Assert.Same(start, player.Instance.CurrentPosition);
        }
    }
}
