// The access helpers that the generated Properties classes of 028 call. A settings key is hidden text;
// the property behind it is found by the name of the calling property.
using System.Configuration;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

internal static class SettingsValueGetter
{
	internal static object Get(ApplicationSettingsBase settings, string key, [CallerMemberName] string property = null) => settings[property];
}

internal static class SettingsValueSetter
{
	internal static void Set(ApplicationSettingsBase settings, string key, object value, [CallerMemberName] string property = null) => settings[property] = value;
}

internal static class ResourceObjectProvider
{
	internal static object GetObject(ResourceManager manager, string name, CultureInfo culture) => manager.GetObject(name, culture);
}
