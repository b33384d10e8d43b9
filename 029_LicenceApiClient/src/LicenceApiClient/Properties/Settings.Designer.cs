// User settings of the licence client (LicenceApiClient.Properties), in the form the settings designer writes:
// the contact data that frmLicenseRequest keeps between runs.
namespace LicenceApiClient.Properties
{
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Vorname { get { return (string)this["Vorname"]; } set { this["Vorname"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Nachname { get { return (string)this["Nachname"]; } set { this["Nachname"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Funktion { get { return (string)this["Funktion"]; } set { this["Funktion"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Firma { get { return (string)this["Firma"]; } set { this["Firma"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Email { get { return (string)this["Email"]; } set { this["Email"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Telefon { get { return (string)this["Telefon"]; } set { this["Telefon"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Adresse { get { return (string)this["Adresse"]; } set { this["Adresse"] = value; } }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string Nachricht { get { return (string)this["Nachricht"]; } set { this["Nachricht"] = value; } }
    }
}
