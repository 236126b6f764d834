/*
 * Holds localized tab labels: each public field is filled by its name, the indexer reads a field
 * by key, and English is the fallback language.
 */
using Toolbelt.Blazor.I18nText;
using Toolbelt.Blazor.I18nText.Interfaces;

namespace BlazorWig.I18nText
{
    public class Tabstrip : I18nTextFallbackLanguage, I18nTextLateBinding
    {
        string I18nTextFallbackLanguage.FallBackLanguage => "en";
        public string this[string key] => this.GetFieldValue(key);

        public string Inventory;

        public string Tasks;

        public string YouSee;

        public string Zones;
    }
}
