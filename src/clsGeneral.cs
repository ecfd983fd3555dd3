using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BradaNex
{
    public class clsGeneral
    {
        public static bool isShowAddProject = false;
        public static bool isCancelEditing = false;
        public static bool isSearchGrid = false;
        public static string searchText = String.Empty;
        public static int? _GenProjectID = null;
        public static string genDate1 = String.Empty;
        public static string genDate2 = String.Empty;
        public static bool isCameFromAskToAddProject = false;

        public static int? GenProjectID
        {
            get { return (clsGeneral._GenProjectID); }
            set { clsGeneral._GenProjectID = value; }
        }

        /// <summary>
        /// Names are compared case-insensitively. The first open match gets focus, and false means
        /// no open form has that name.
        /// </summary>
        public static bool IsOpened(string strForm)
        {
            bool blnOpened = false;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name.ToLower() == strForm.ToLower())
                {
                    blnOpened = true;
                    frm.Focus();
                    break;
                }
            }
            return blnOpened;
        }

        /// <summary>
        /// Closes all forms except the one that is passed-in and the home form.
        /// </summary>
        /// <param name="strForm">Contains the form name.</param>
        /// <param name="frmList">Contains the form list that should be closed.</param>
        public static void CloseAllForms(string strForm, Form[] frmList)
        {
            // Forms named strForm or "frmhome" stay open, in any letter case. Search criteria are
            // cleared only when at least one form is actually closed.
            for (int i = 0; i < frmList.Length; i++)
            {
                if (frmList[i].Name.ToLower() != strForm.ToLower() && frmList[i].Name.ToLower() != "frmhome")
                {
                    frmList[i].Close();
                    ClearSearchCriteria();
                }
            }
        }

        /// <summary>
        /// Gets all the domain names from tblGoogleDomains table
        /// </summary>
        /// <returns>return list of domain names</returns>
        public static DataTable GetGoogleDomains()
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand("SELECT  strDomain FROM tblGoogleDomains order by UPPER(strDomain)");
            // UPPER in the ORDER BY sorts the domains without regard to letter case. Only the
            // first result table is returned.
            return db.ExecuteDataSet(cmd).Tables[0];
        }

        /// <summary>
        /// returns replaced string of (') with ('') 
        /// </summary>
        /// <param name="strValue">string to be updated with (')</param>
        /// <returns>string with replaced value</returns>
        public static string ReplaceSpecialCharacter(string strValue)
        {
            // Doubling each single quote lets the value sit inside a quoted SQL literal, so it's
            // becomes it''s.
            return strValue.Replace("'", "''"); 
        }

        /// <summary>
        /// Clears search criteria
        /// </summary>
        public static void ClearSearchCriteria()
        {
            isSearchGrid = false;
            searchText = string.Empty;
        }
    }
}
