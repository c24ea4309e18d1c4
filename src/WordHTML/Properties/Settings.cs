/*
 * Keeps one synchronized settings instance, built by the static constructor and registered in
 * Module1.Invoke under key 121; Default reads it back through that key, so callers share one
 * object.
 */
namespace WordHTML.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance;
        public static Settings Default {
            get {
                return ((GetDefaultSettingsDelegate)Module1.Invoke.Invoke(121)).Invoke();
            }
        }

        public Settings() {
        }

        static Settings() {
            // Synchronized wraps the instance so its members can be used from several threads.
            Settings.defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
            Module1.Invoke.Add(121, new GetDefaultSettingsDelegate(() => defaultInstance));
        }

        private delegate Settings GetDefaultSettingsDelegate();
    }
}
