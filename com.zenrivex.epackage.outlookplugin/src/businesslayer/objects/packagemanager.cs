/*
 * Holds the packages waiting to go out: each packagedata carries one mail's recipients, saved
 * attachment paths, body, subject and storage flag, plus progress fields that start at 0 and at
 * localized in-progress texts. ItemSend adds to the static packageList, which all code in the
 * process shares.
 */
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;

using com.zenrivex.epackage.outlookplugin.ui.resources;

namespace com.zenrivex.epackage.outlookplugin.businesslayer.objects
{
    public class packagemanager
    {
        #region Class - packagedata

        public class packagedata
        {
            public string message;
            public string subject;
            public ArrayList lstTo = new ArrayList();
            public ArrayList lstFileList = new ArrayList();
            public bool copyToStorage = false;
            public string transID = "";
            public string status = globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT");
            public string TOOLTIP_MESSAGE = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_IN_PROGRESS");
            public int progressPercentage = 0;
            public string strFileNumber = "";
            public long PackageId = 0;
        }
        #endregion Class - packagedata

        #region variables

        /// <summary>
        /// Has no initializer here, so it must be assigned a list before ItemSend adds to it.
        /// </summary>
        public static ArrayList packageList;
        public static bool updatelistview = false;
        #endregion variables
    }
}
