/*
 * Rewrites the "Entities" connection string in the executable's config file. It wraps the provider
 * string from MyConnection.ConString(true, "") in an Entity Framework style value that carries
 * model metadata and the MySQL provider. After saving and refreshing, the in-memory entry is
 * checked as well, and any failure is reported through the shared logged error message instead of
 * being thrown.
 */
using System;
using System.Configuration;
using System.Windows.Forms;


namespace DalnoTec.Tools
{
    public static class MyConfigManager
    {
        public static void ModifyConfigurationManager()
        {
            try
            {
                // The inner connection string sits inside single quotes, so it goes in as one
                // quoted value.
                var entityConnectionString=
                    "metadata=res://*/Data.Model1.csdl|res://*/Data.Model1.ssdl|res://*/Data.Model1.msl;\r\nprovider=MySql.Data.MySqlClient;\r\nprovider connection string='"
                    + MyConnection.ConString(true, "") + "'";
                
                Configuration webConfigApp = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                webConfigApp.ConnectionStrings.ConnectionStrings["Entities"].ConnectionString = entityConnectionString;
                webConfigApp.Save(ConfigurationSaveMode.Modified, true);
                ConfigurationManager.RefreshSection("connectionStrings");
                // Mono does not reload the section on refresh; its loaded copy can be set instead.
                var loaded = ConfigurationManager.ConnectionStrings["Entities"];
                if (loaded.ConnectionString != entityConnectionString) loaded.ConnectionString = entityConnectionString;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
