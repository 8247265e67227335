/*
 * Holds one row of the device type catalogue and offers static lookups over the shared list
 * CsConst.myDeviceTypeLists. LoadDeviceTypeListFromDatabaseToPublicClass fills that list from the
 * defDeviceType table. Each lookup takes the first entry whose DeviceType matches and falls back
 * to "", 0 or false when none does. The model and description lookups pick Chinese or English
 * fields by LanguageID and apply brand renaming from global flags. The string lookups catch
 * exceptions, while the max-value and upgrade lookups let them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUserControl;
namespace DeviceCommon
{
    [Serializable]
    public class DeviceTypeList
    {


        public int DeviceType { get; set; }
        public string Model { get; set; }
        public string ModelEng { get; set; }
        public string DescribeInChn { get; set; }
        public string DescribeInEng { get; set; }
        public int MaxValue { get; set; }
        public bool SupportUpgrade { get; set; }
        public string DeviceCatalog { get; set; }  //自建的类型，用于确定设备类型范围
        public string JALRITROModel { get; set; }  //自建的类型，用于确定设备类型
        public string JALRITROChnDes { get; set; }  //自建的类型，用于确定设备类型

        /// <summary>
        /// The list is reset to empty before the query runs. If the query or the conversion throws,
        /// the error goes only to debug output and every lookup returns its default. Rows come
        /// ordered by DeviceType.
        /// </summary>
        public static void LoadDeviceTypeListFromDatabaseToPublicClass()
        {

            CsConst.myDeviceTypeLists = new List<DeviceTypeList>();
            try
            {
                string query = string.Format($"select * from defDeviceType order by DeviceType");
                System.Data.DataSet ds = DataModule.SearchResultsSQLDB(query);
                CsConst.myDeviceTypeLists = DataTableHelper.ToDataList<DeviceTypeList>(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return;
            }
        }


        /// <summary>
        /// Returns the model shown for a type, or "" when the type is not in the catalogue. A
        /// non-blank JALRITROModel wins whenever JALRITRO is on. Otherwise LanguageID 1 picks Model
        /// and any other value picks ModelEng.
        /// </summary>
        public static string GetDeviceModel(int DeviceType)
        {
            string strResult = "";
            try
            {
                // The existence check runs before FirstOrDefault, so myDeviceType is never null
                // inside the branch. An unknown type goes straight to the brand step with "".
                if (CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).Count() > 0)
                {
                    var myDeviceType = CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).FirstOrDefault();

                    if (ControlCommonCscont.isJALRITRO && myDeviceType.JALRITROModel != null && myDeviceType.JALRITROModel.Trim() != "")
                    {
                        strResult = myDeviceType.JALRITROModel;
                    }
                    else
                    {

                        if (ControlCommonCscont.LanguageID == 1)
                            strResult = myDeviceType.Model;
                        else
                            strResult = myDeviceType.ModelEng;
                    }

                }
                // Only the JALRITRO branch renames the model. The other brand flags are checked
                // first, so when one of them is also set, the JALRITRO replacement does not run.
                if (CsConst.isEltavik)
                {
                }
                else if (CsConst.isTorsatec)
                {
                }
                else if (CsConst.isZalmeBex)
                {
                }
                else if (ControlCommonCscont.isJALRITRO)
                {
                    // Replace is case-sensitive, so only the exact text RENVETO becomes ST. An
                    // empty result stays empty.
                    strResult = strResult
                        .Replace("RENVETO", "ST");
                        
                }


            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }


            return strResult;
        }

        /// <summary>
        /// Returns the unrenamed catalogue model, with no JALRITRO override and no brand
        /// replacement. It is "" for an unknown type.
        /// </summary>
        public static string GetDeviceRENVETOModel(int DeviceType)
        {
            string strResult = "";
            try
            {
                if (CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).Count() > 0)
                {
                    var myDeviceType = CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).FirstOrDefault();

                    if (ControlCommonCscont.LanguageID == 1)
                        strResult = myDeviceType.Model;
                    else
                        strResult = myDeviceType.ModelEng;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }


            return strResult;
        }

        /// <summary>
        /// Returns the stored DeviceCatalog text unchanged, with no language or brand handling. It
        /// is "" when the type is unknown.
        /// </summary>
        public static string GetDeviceCatalogType(int DeviceType)
        {
            string strResult = "";
            try
            {
                if (CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).Count() > 0)
                {
                    var myDeviceType = CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).FirstOrDefault();

                    strResult = myDeviceType.DeviceCatalog;

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }


            return strResult;
        }

        /// <summary>
        /// The JALRITRO Chinese description is used only when LanguageID is 1 and it is non-blank.
        /// English always comes from DescribeInEng. Brand renaming follows the first flag that is
        /// set, in the order Eltavik, Torsatec, ZalmeBex, JALRITRO.
        /// </summary>
        public static string GetDeviceDescribe(int DeviceType)
        {
            string strResult = "";
            try
            {
                if (CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).Count() > 0)
                {
                    var myDeviceType = CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).FirstOrDefault();
                    // With LanguageID 2 and JALRITRO on, JALRITROChnDes is skipped and
                    // DescribeInEng is taken. The ST replacement below still applies, so "RENVETO
                    // curtain" becomes "ST curtain".
                    if (ControlCommonCscont.isJALRITRO && myDeviceType.JALRITROChnDes != null && myDeviceType.JALRITROChnDes.Trim() != "" && ControlCommonCscont.LanguageID == 1)
                    {
                        strResult = myDeviceType.JALRITROChnDes;
                    }
                    else
                    {
                        if (ControlCommonCscont.LanguageID == 1)
                            strResult = myDeviceType.DescribeInChn;
                        else
                            strResult = myDeviceType.DescribeInEng;
                    }
                }
                // Unlike GetDeviceModel, every brand branch here rewrites the text. For example,
                // with isTorsatec set, "RENVETO" becomes "Torsatec".
                if (CsConst.isEltavik)
                {
                    strResult = strResult
                       .Replace("RENVETO", "Acematic");

                }
                else if (CsConst.isTorsatec)
                {
                    strResult = strResult
                           .Replace("RENVETO", "Torsatec");

                }
                else if (CsConst.isZalmeBex)
                {
                    strResult = strResult
                           .Replace("RENVETO", "BRIDEVIA");

                }
                else if (ControlCommonCscont.isJALRITRO)
                {
                    strResult = strResult
                           .Replace("RENVETO", "ST");

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }


            return strResult;
        }
        /// <summary>
        /// Unlike the string lookups, this one does not catch exceptions. An unknown type gives 0.
        /// </summary>
        public static int GetMaxValueFromPublicModeGroup(int DeviceType)
        {
            int result = 0;

            if (CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).Count() > 0)
            {
                result = CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).FirstOrDefault().MaxValue;
            }

            return result;
        }

        /// <summary>
        /// 型号与描述：[0] 型号，[1] 型号描述
        /// </summary>
        public static string[] GetDisplayInformationFromPublicModeGroup(int DeviceType)
        {
            // Both entries follow the full rules of GetDeviceModel and GetDeviceDescribe, so an
            // unknown type yields two empty strings.
            return new string[] { GetDeviceModel(DeviceType), GetDeviceDescribe(DeviceType) };
        }

        /// <summary>
        /// Returns false for an unknown type. Exceptions are not caught here.
        /// </summary>
        public static bool GetDeviceIsSurpportUpgrade(int DeviceType)
        {
            bool result = false;

            if (CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).Count() > 0)
            {
                result = CsConst.myDeviceTypeLists.Where(P => P.DeviceType == DeviceType).FirstOrDefault().SupportUpgrade;
            }

            return result;
        }


    }
}
