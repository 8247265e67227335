/*
 * Describes one key function type read from the defKeyFunType table, with a note text in two
 * languages. LoadTargetControlType rebuilds the shared CsConst.TargetControlTypeList from that
 * table, and strCurrent picks the note that matches the current LanguageID.
 */
namespace DeviceCommon
{
    using CommonUserControl;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    [Serializable]
    public class TargetControlType
    {
        public byte KeyFunType { get; set; }

        public string NoteInChn { get; set; }

        public string NoteInEng { get; set; }

        public string strCurrent
        {
            get
            {
                string str = "";
                // LanguageID 0 picks NoteInEng and 1 picks NoteInChn; any other value returns an
                // empty string.
                if (ControlCommonCscont.LanguageID == 0)
                    str = this.NoteInEng;
                else if (ControlCommonCscont.LanguageID == 1)
                    str = this.NoteInChn;
                return str;
            }
        }

        public static void LoadTargetControlType()
        {
            // The list is replaced before the query, so if the query or conversion throws, the
            // list stays empty and the error only goes to debug output.
            CsConst.TargetControlTypeList = new List<TargetControlType>();
            try
            {
                //选取数据
                string strSql = string.Format("select * from defKeyFunType order by KeyFunType");
                DataSet ds = DataModule.SearchResultsSQLDB(strSql);
                // Rows arrive ordered by KeyFunType and ToDataList turns them into objects.
                CsConst.TargetControlTypeList = ds.Tables[0].ToDataList<TargetControlType>();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
