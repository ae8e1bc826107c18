using System.Configuration;

namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// The app settings in the program's configuration file, read and written in place.
    /// </summary>
    public class AppConfigFileSettings
    {
        private readonly Configuration _configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        public string[] Keys
        {
            get { return _configuration.AppSettings.Settings.AllKeys; }
        }

        public string GetValue(string key)
        {
            KeyValueConfigurationElement element = _configuration.AppSettings.Settings[key];
            return element == null ? null : element.Value;
        }

        public void SetValue(string key, string value)
        {
            if (_configuration.AppSettings.Settings[key] == null)
                _configuration.AppSettings.Settings.Add(key, value);
            else
                _configuration.AppSettings.Settings[key].Value = value;
        }

        /// <summary>
        /// Writes the file and reloads the settings, so the next read sees the new values.
        /// </summary>
        public void Save()
        {
            _configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
