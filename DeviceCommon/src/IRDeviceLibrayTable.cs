/*
 * Loads IR lookup tables from the database into shared lists on CsConst, and links each library
 * device to its codes. Each static loader first resets its list to empty. It then runs a query
 * sorted by ID (the key definitions are sorted by DeviceID) and converts the first result table
 * into that list. If the conversion yields null or anything throws, the list stays empty.
 * GetIRDeviceLirbraryCodesList reads two of these lists, so LoadIRDeviceLibraryTableFormDatabase
 * and LoadIRDeviceLibraryCodeTableFormDatabase must run before it.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
  [Serializable]
  public class IRDeviceTable
  {
    public IRDeviceTable()
    { }

    public IRDeviceTable(int id, string remark)
    {
      ID = id;
      Remark = remark;
    }

    public int ID { get; set; }
    public string Remark { get; set; }

    /// <summary>
    /// 获取所有FIR设备列表
    /// </summary>
    public static void LoadIRDeviceTableListFormDatabase()
    {
      // This is assigned before the try, so a query or conversion that throws leaves an empty list
      // rather than the previous load's contents.
      CsConst.myIRDeviceTable = new List<IRDeviceTable>();
      try
      {
        string strSQL = String.Format("select * from tblRemoteDevice order by ID");
        // CommonHelper.mstrCurPathIR is passed as the second argument here and in the code-table
        // loader; the three library loaders call the one-argument form.
        System.Data.DataSet myData = DataModule.SearchResultsSQLDB(strSQL, CommonHelper.mstrCurPathIR);
        CsConst.myIRDeviceTable = DataTableHelper.ToDataList<IRDeviceTable>(myData.Tables[0]);
        // ToDataList can return null, and this replacement keeps the shared list non-null after
        // every load.
        if (CsConst.myIRDeviceTable == null) CsConst.myIRDeviceTable = new List<IRDeviceTable>();
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.ToString());
      }
    }
  }

  [Serializable]
  public class IRCodeTable
  {
    public IRCodeTable()
    { 
    }

    public int ID { get; set; }
    public int RemoteDeviceID { get; set; }
    public string Remark { get; set; }
    public string Code { get; set; }
    public int QtyPack { get; set; }
    public string HexCode { get; set; }

    /// <summary>
    /// 获取所有FIR码位列表
    /// </summary>
    public static void LoadIRCodeTableListFormDatabase()
    {
      CsConst.myIRCodeTable = new List<IRCodeTable>();
      try
      {
        string strSQL = String.Format("select * from tblRemoteCode order by ID");
        System.Data.DataSet myData = DataModule.SearchResultsSQLDB(strSQL, CommonHelper.mstrCurPathIR);
        CsConst.myIRCodeTable = DataTableHelper.ToDataList<IRCodeTable>(myData.Tables[0]);
        if (CsConst.myIRCodeTable == null) CsConst.myIRCodeTable = new List<IRCodeTable>();
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.ToString());
      }
    }
  }

  [Serializable]
  public class IRDeviceLibraryTable
  {
    public IRDeviceLibraryTable()
    { 
    }

    /// <summary>
    /// id
    /// </summary>
    public int ID { get; set; }

    /// <summary>
    /// 设备编号，16进制转换为10进制
    /// </summary>
    public int DIndex { get; set; }

    /// <summary>
    /// 中文备注名
    /// </summary>
    public string Remark { get; set; }

    /// <summary>
    /// 信号定义
    /// </summary>
    public string ModelName { get; set; }

    /// <summary>
    /// 英文备注名
    /// </summary>
    public string RemarkEng { get; set; }

    /// <summary>
    /// 码位编码列表
    /// </summary>
    public List<IRDeviceLibraryCodeTable> CodesIndexList = new List<IRDeviceLibraryCodeTable>();

    /// <summary>
    /// 当前区域名称显示（中文为Remark，其他为RemarkEng）
    /// </summary>
    public string CurrentRemark
    {
      // Remark is chosen only when ControlCommonCscont.LanguageID equals CS_LTGB; every other
      // language ID gets RemarkEng.
      get
      {
        string strTmp = RemarkEng;
        if (ControlCommonCscont.LanguageID == (int)CsLanguage.CS_LTGB)
        {
          strTmp = Remark;
        }
        return strTmp;
      }
    }

    /// <summary>
    /// 获取所有FIR设备库列表
    /// </summary>
    public static void LoadIRDeviceLibraryTableFormDatabase()
    {
      CsConst.myIRDeviceLibraryTable = new List<IRDeviceLibraryTable>();
      try
      {
        // Unlike the two loaders above, this query and the ones for codes and key definitions call
        // SearchResultsSQLDB without CommonHelper.mstrCurPathIR.
        string strSQL = String.Format("select * from dbNewIBrand order by ID");
        System.Data.DataSet myData = DataModule.SearchResultsSQLDB(strSQL);
        CsConst.myIRDeviceLibraryTable = DataTableHelper.ToDataList<IRDeviceLibraryTable>(myData.Tables[0]);
        if (CsConst.myIRDeviceLibraryTable == null) CsConst.myIRDeviceLibraryTable = new List<IRDeviceLibraryTable>();
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.ToString());
      }
    }

    /// <summary>
    /// 编码不多，直接处理所有编码，添加进参数
    /// </summary>
    public static void GetIRDeviceLirbraryCodesList()
    {
      // Rebuilds CodesIndexList for each library device from the index list embedded in its
      // ModelName, copying Codes from the matching row of myIRDeviceLibraryCodeTable. One try
      // wraps the whole loop, so an exception on any device ends processing. For example, a
      // ModelName with no '{' makes Split return one element, and [1] then throws. Later devices
      // keep whatever CodesIndexList they already had.
      try
      {
        for (int i = 0; i < CsConst.myIRDeviceLibraryTable.Count; i++)
        {
          CsConst.myIRDeviceLibraryTable[i].CodesIndexList = new List<IRDeviceLibraryCodeTable>();
          string strTmp = CsConst.myIRDeviceLibraryTable[i].ModelName;
          // Keeps the text between the first '{' and the next '}', then splits it on commas; for
          // example, "A{ 7, 1, 3 }" gives "7", " 1" and " 3".
          strTmp = strTmp.Split('{')[1].Trim();
          strTmp = strTmp.Split('}')[0].Trim();
          string[] strToarray = strTmp.Split(',');
          for (int j = 0; j < strToarray.Length; j++)
          {
            // The first comma-separated item is skipped, so in the example only 1 and 3 are looked
            // up.
            if (j > 0)
            {
              string stTmpIndex = strToarray[j].Trim();
              if (stTmpIndex != null && stTmpIndex.Trim() != "")
              {
                // Convert.ToInt32 parses the item as decimal digits; a non-numeric item throws and
                // abandons the rest of the loop.
                int intTmp = Convert.ToInt32(stTmpIndex);
                // An index with no code row of the same ID and DIndex is dropped silently; when
                // several rows match, only the first one's Codes is used.
                if (CsConst.myIRDeviceLibraryCodeTable.Where(p => p.ID == CsConst.myIRDeviceLibraryTable[i].ID && p.DIndex == intTmp).Count() > 0)
                {
                  IRDeviceLibraryCodeTable tmpIRDeviceLibraryCodeTable = new IRDeviceLibraryCodeTable();
                  tmpIRDeviceLibraryCodeTable.ID = CsConst.myIRDeviceLibraryTable[i].ID;
                  tmpIRDeviceLibraryCodeTable.DIndex = intTmp;
                  // A new object is added instead of the shared code-table row, so the device's
                  // list holds its own ID, DIndex and Codes values.
                  tmpIRDeviceLibraryCodeTable.Codes = CsConst.myIRDeviceLibraryCodeTable.Where(p => p.ID == CsConst.myIRDeviceLibraryTable[i].ID && p.DIndex == intTmp).FirstOrDefault().Codes;
                  CsConst.myIRDeviceLibraryTable[i].CodesIndexList.Add(tmpIRDeviceLibraryCodeTable);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.ToString());
      }
    }
  }

  /// <summary>
  /// 获取所有FIR设备库编码列表
  /// </summary>
  [Serializable]
  public class IRDeviceLibraryCodeTable
  {
    public IRDeviceLibraryCodeTable()
    { 
    }

    /// <summary>
    /// id
    /// </summary>
    public int ID { get; set; }

    /// <summary>
    /// 码位，16进制转换为10进制
    /// </summary>
    public int DIndex { get; set; }

    /// <summary>
    /// 编码
    /// </summary>
    public string Codes { get; set; }

    /// <summary>
    /// 获取所有FIR设备库编码列表
    /// </summary>
    public static void LoadIRDeviceLibraryCodeTableFormDatabase()
    {
      CsConst.myIRDeviceLibraryCodeTable = new List<IRDeviceLibraryCodeTable>();
      try
      {
        string strSQL = String.Format("select * from dbNewICode order by ID");
        System.Data.DataSet myData = DataModule.SearchResultsSQLDB(strSQL);
        CsConst.myIRDeviceLibraryCodeTable = DataTableHelper.ToDataList<IRDeviceLibraryCodeTable>(myData.Tables[0]);
        if (CsConst.myIRDeviceLibraryCodeTable == null) CsConst.myIRDeviceLibraryCodeTable = new List<IRDeviceLibraryCodeTable>();
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.ToString());
      }
    }
  }

  public class IRDeviceLirbraryKeyDefine
  {
    public int Index { get; set; }
    public int DeviceID { get; set; }
    public string Remark { get; set; }
    public int KeyID { get; set; }

    /// <summary>
    /// 当前区域名称显示（中文为Chinese，其他为English）
    /// </summary>
    [JsonIgnore]
    public string CurrentName
    {
      // JsonIgnore keeps this derived name out of JSON output; Chinese is returned only for
      // CS_LTGB, English for any other language ID.
      get
      {
        string strTmp = English;
        if (ControlCommonCscont.LanguageID == (int)CsLanguage.CS_LTGB)
        {
          strTmp = Chinese;
        }
        return strTmp;
      }
    }

    public string Chinese { get; set; }

    public string English { get; set; }

    /// <summary>
    /// 获取所有FIR设备库键值定义
    /// </summary>
    public static void LoadIRDeviceLirbraryKeyDefineFormDatabase()
    {
      CsConst.myIRDeviceLirbraryKeyDefine = new List<IRDeviceLirbraryKeyDefine>();
      try
      {
        // Sorted by DeviceID; UniversalFunction picks a row by DeviceID and KeyID with
        // FirstOrDefault, so among duplicates the first in this order wins.
        string strSQL = String.Format("select * from dbNewIRKeyDefine order by DeviceID");
        System.Data.DataSet myData = DataModule.SearchResultsSQLDB(strSQL);
        CsConst.myIRDeviceLirbraryKeyDefine = DataTableHelper.ToDataList<IRDeviceLirbraryKeyDefine>(myData.Tables[0]);
        if (CsConst.myIRDeviceLirbraryKeyDefine == null) CsConst.myIRDeviceLirbraryKeyDefine = new List<IRDeviceLirbraryKeyDefine>();
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.ToString());
      }
    }
  }
}
