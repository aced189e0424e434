using System.Configuration;

namespace DalnoTec.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono writes a setting still at its default as an empty value, which then reads back
            // as "" instead of the default: assigning each value before the save writes it out.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
