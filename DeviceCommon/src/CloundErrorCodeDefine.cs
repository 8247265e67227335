/*
 * Loads cloud error codes from a database table into the shared CsConst.myCloundErrorCodeDefine
 * list. Each entry gives its display text according to the current language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUserControl;
namespace DeviceCommon
{
    public class CloundErrorCodeDefine
    {
        public int ID { get; set; }
        public string English { get; set; }
        public string Chinese { get; set; }

        /// <summary>
        /// LanguageID 0 selects English and 1 selects Chinese; any other value yields an empty
        /// string.
        /// </summary>
        public string CurrentDisplay
        {
            get
            {
                String disPlay = "";
                if (ControlCommonCscont.LanguageID == 0)
                    disPlay = English;
                else if (ControlCommonCscont.LanguageID == 1)
                    disPlay = Chinese;
                return disPlay;
            }
        }        


        public static void LoadTableListFormDatabase()
        {
            // The list is reset before the query. If the query or the mapping throws, callers see
            // an empty list rather than the previous contents.
            CsConst.myCloundErrorCodeDefine = new List<CloundErrorCodeDefine>();
            try
            {
                String sql = String.Format("select * from CloundErrorCodeDefine order by ID");
                DataSet data = DataModule.SearchResultsSQLDB(sql);
                CsConst.myCloundErrorCodeDefine = CommonUserControl.DataTableHelper.ToDataList<CloundErrorCodeDefine>(data.Tables[0]);
                // Keeps the shared list from being left null when the mapping returns null.
                if (CsConst.myCloundErrorCodeDefine == null) CsConst.myCloundErrorCodeDefine = new List<DeviceCommon.CloundErrorCodeDefine>();
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output and are not rethrown, so callers
                // cannot tell a failed load from an empty table.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
