// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data (not served by any registry here):
// only the members the program calls, handing on to the ADO.NET provider its config file names.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Creates the program's database from the connection string named by the appSettings key
    /// "defaultDatabase" in the program's config file.
    /// </summary>
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            string name = ConfigurationManager.AppSettings["defaultDatabase"];
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection string named '" + name + "' in the config file.");
            return new Database(settings.ConnectionString, settings.ProviderName);
        }
    }
}
