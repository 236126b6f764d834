/*
 * Shows the player's position as a draggable marker element whose data attributes carry the
 * current latitude and longitude, and feeds positions back from the map. After the first render it
 * sets up and starts the injected timer. On each tick it asks JavaScript for the marker's
 * coordinates by its id. When they differ from the app's current position, it raises the
 * position-changed event and re-renders so the attributes follow.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using DordeVan.Wherigo;
using System;
using System.Globalization;
using System.Threading.Tasks;
using BlazorWig.Services;

namespace BlazorWig.Components.Player.Markers
{
    public class EmulatorPlayer : ComponentBase
    {
        [Parameter]
        public IPlayerApp PlayerApp { get; set; }

        [Parameter]
        public bool Visible { get; set; }

        private double? Latitude => PlayerApp?.CurrentPosition?.Latitude;
        private double? Longitude => PlayerApp?.CurrentPosition?.Longitude;

        [Inject]
        private BlazorTimer Timer { get; set; }

        [Inject]
        private IJSRuntime JS { get; set; }

        private int TimerInterval { get; set; } = 1000;

        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Visible)
            {
                builder.OpenElement(0, "marker");
                builder.AddAttribute(1, "id", "player-marker");
                builder.AddAttribute(2, "data-draggable", "true");
                builder.AddAttribute(3, "data-image-src", "images/player/markers/gps.gif");
                // Invariant culture keeps a '.' decimal separator, so 48.85 is written as "48.85"
                // in any locale; with no current position the value is null.
                builder.AddAttribute(4, "data-latitude", Latitude?.ToString(CultureInfo.InvariantCulture));
                builder.AddAttribute(5, "data-longitude", Longitude?.ToString(CultureInfo.InvariantCulture));
                builder.CloseElement();
            }
        }

        #endregion //Rendering

        #region Events

        protected override void OnAfterRender(bool firstRender)
        {
            // Only on the first render: InitTimer adds an OnElapsed handler each time it runs, so
            // repeating it would read the map several times per tick.
            if (firstRender)
            {
                InitTimer();
                StartUpdateTimer();
            }
        }

        #endregion //Events

        #region Timer

        private void InitTimer()
        {
            Timer.SetTimer(TimerInterval);
            Timer.OnElapsed += () =>
            {
                TimerElapsed();
            };
        }

        private void StartUpdateTimer()
        {
            Timer.Enabled = true;
        }

        private async Task TimerElapsed()
        {
            var lat = await JS.InvokeAsync<string>("GoogleMapData.getMarkerLat", "player-marker");
            var lng = await JS.InvokeAsync<string>("GoogleMapData.getMarkerLng", "player-marker");

            // The map has not reported a coordinate yet, so the tick ends without raising an
            // event.
            if (string.IsNullOrWhiteSpace(lat) || string.IsNullOrWhiteSpace(lng))
            {
                StartUpdateTimer();
                return;
            }

            var newPosition = new ZonePoint(double.Parse(lat, CultureInfo.InvariantCulture), double.Parse(lng, CultureInfo.InvariantCulture));

            try
            {
                // A null current position compares unequal, so the first valid reading always
                // raises the event; an unmoved marker raises nothing.
                if (PlayerApp.CurrentPosition?.Latitude != newPosition.Latitude || PlayerApp.CurrentPosition?.Longitude != newPosition.Longitude)
                    PlayerApp.CurrentPositionChangedEvent.Invoke(newPosition);

                StartUpdateTimer();
                this.StateHasChanged();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        #endregion //Timer
    }
}
