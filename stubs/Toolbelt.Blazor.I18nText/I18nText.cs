// Stand-in for the Toolbelt.Blazor.I18nText package, which no registry here serves: only what
// BlazorWig calls. A text table is a class whose public string fields are filled from
// wwwroot/i18ntext/<table>.<language>.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Toolbelt.Blazor.I18nText.Interfaces;

namespace Toolbelt.Blazor.I18nText.Interfaces
{
    public interface I18nTextFallbackLanguage
    {
        string FallBackLanguage { get; }
    }

    public interface I18nTextLateBinding
    {
    }
}

namespace Toolbelt.Blazor.I18nText
{
    public static class I18nTextLateBindingExtensions
    {
        /// <summary>
        /// The value of the table's field named key, or null when there is none.
        /// </summary>
        public static string GetFieldValue (this I18nTextLateBinding table, string key)
        {
            return table.GetType().GetField(key)?.GetValue(table) as string;
        }
    }

    public class I18nText
    {
        private readonly HttpClient _http;

        public I18nText (HttpClient http)
        {
            _http = http;
        }

        /// <summary>
        /// A table of type T filled with the texts for the current UI language, else with those
        /// for the table's FallBackLanguage.
        /// </summary>
        public async Task<T> GetTextTableAsync<T> () where T : I18nTextFallbackLanguage, new()
        {
            var table = new T();
            var texts = await LoadAsync(typeof(T).Name, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                ?? await LoadAsync(typeof(T).Name, table.FallBackLanguage);

            foreach (var text in texts ?? new Dictionary<string, string>())
                typeof(T).GetField(text.Key)?.SetValue(table, text.Value);

            return table;
        }

        private async Task<Dictionary<string, string>> LoadAsync (string tableName, string language)
        {
            try
            {
                return await _http.GetFromJsonAsync<Dictionary<string, string>>($"i18ntext/{tableName}.{language}.json");
            }
            catch (Exception)
            {
                // A missing file may come back as the app's index page rather than as an error.
                return null;
            }
        }
    }
}
