/*
 * Reads every row of tblMailSettings (host, port, user name, password, sender and recipient
 * addresses) from the default configured database and returns them as one DataTable.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BradaNex
{
    public class clsMailSettings
    {
        public static DataTable GetEmailSettings()
        {
            Database database = DatabaseFactory.CreateDatabase();
            DbCommand sqlStringCommand = database.GetSqlStringCommand("SELECT intMailSettingsId,strHost,strPort,strUserName,strPassword,strFromEmail,strFromEmailName,strToEmail FROM tblMailSettings");
            return database.ExecuteDataSet(sqlStringCommand).Tables[0];
        }
    }
}
