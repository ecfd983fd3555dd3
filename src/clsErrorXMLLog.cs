using System.IO;
using System.Xml;

namespace BradaNex
{
    /// <summary>
    /// clsErrorXMLLog appends errors to the XML log file named in App.config.
    /// </summary>
    public class clsErrorXMLLog
    {
        /// <summary>
        /// Appends one Error element holding the five values; the file is created when missing.
        /// </summary>
        public static void WriteErrorInXMLFile(string dateTime, string formName, string message, string stackTrace, string innerException)
        {
            string path = clsAppConfig.ErrorXMLLog;
            XmlDocument doc = new XmlDocument();
            if (File.Exists(path))
                doc.Load(path);
            else
                doc.AppendChild(doc.CreateElement("Errors"));

            XmlElement error = doc.CreateElement("Error");
            AppendValue(error, "DateTime", dateTime);
            AppendValue(error, "FormName", formName);
            AppendValue(error, "Message", message);
            AppendValue(error, "StackTrace", stackTrace);
            AppendValue(error, "InnerException", innerException);
            doc.DocumentElement.AppendChild(error);
            doc.Save(path);
        }

        private static void AppendValue(XmlElement parent, string name, string value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = value ?? string.Empty;
            parent.AppendChild(element);
        }
    }
}
