/*
 * Starts the Blazor WebAssembly app. It mounts Home on the #app element, registers the injected
 * services, then runs the host. PlayerTests calls ConfigureServices with its own base address and
 * then replaces HttpClient.
 */
using BlazorWig.Pages;
using BlazorWig.Services;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace BlazorWig
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            builder.RootComponents.Add<Home>("#app");
            ConfigureServices(builder.Services, builder.HostEnvironment.BaseAddress);

            await builder.Build().RunAsync();
        }

        /// <summary>
        /// What the components inject. Each component that injects a BlazorTimer gets its own.
        /// </summary>
        public static void ConfigureServices(IServiceCollection services, string baseAddress)
        {
            services.AddTransient<BlazorTimer>();
            // I18nText receives this client, so its relative text-table paths resolve against the
            // app's base address.
            services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(baseAddress) });
            services.AddScoped<Toolbelt.Blazor.I18nText.I18nText>();
        }
    }
}
