using System;
using System.Configuration;
using System.IO;

namespace BradaNex
{
    /// <summary>
    /// clsAppConfig reads the folders and files named in App.config, resolved against the
    /// program's folder.
    /// </summary>
    public class clsAppConfig
    {
        #region Properties

        /// <summary>
        /// Folder of the main window's icons, such as searchrank_hover.png.
        /// </summary>
        public static string ImagePath
        {
            get { return Resolve("ImagePath"); }
        }

        /// <summary>
        /// Folder that search engine icons are copied into.
        /// </summary>
        public static string SearchEngineIcon
        {
            get { return Resolve("SearchEngineIcon"); }
        }

        public static string NoImageIcon
        {
            get { return Resolve("NoImageIcon"); }
        }

        public static string ReportHeaderImage
        {
            get { return Resolve("ReportHeaderImage"); }
        }

        public static string ReportFooterImage
        {
            get { return Resolve("ReportFooterImage"); }
        }

        /// <summary>
        /// The XML file that clsErrorXMLLog appends to.
        /// </summary>
        public static string ErrorXMLLog
        {
            get { return Resolve("ErrorXMLLog"); }
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Joins the setting to the program's folder; a folder setting keeps its trailing slash.
        /// </summary>
        private static string Resolve(string key)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[key]);
        }

        #endregion
    }
}
