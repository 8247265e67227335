/*
 * Puts the local SQLite databases behind one static class. Reads run immediately, while writes are
 * queued as LocalDataOperate items and flushed in order by a background thread every second, or on
 * demand. Every call opens a fresh connection through OpenConnection, which picks the main or
 * infrared file, creates missing directories and creates the tables the first time a file is
 * opened in this process. dbLock serialises connection use everywhere except SearchAResultSQLDB.
 * The queue has its own lock, so producers are not blocked while a flush runs.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 本地数据库(SQLite)：查询，以及工程数据的排队写入
    /// </summary>
    public static class DataModule
    {
        /// <summary>
        /// 本地数据库文件
        /// </summary>
        public static string strDataBasePath = Application.StartupPath + "\\BusproStudio_Database\\Easy_Design.db";
        /// <summary>
        /// 红外库数据库文件(旧的 IR.mdb 路径也指向它)
        /// </summary>
        public static string strIRDataBasePath = Application.StartupPath + "\\BusproStudio_Database\\IR.db";

        public enum LocalDataOperateType
        {
            Search,
            SearchList,
            Command,
            Insert,
            Add,
            Update,
            Delete,
        }

        public enum operateObjType
        {
            String,
            Int,
            int32,
            Boolean,
        }

        /// <summary>
        /// 一项本地数据操作：strCommand 为SQL；Insert/Add 按 tableName、operateName 插入 operateObj 的每一行；
        /// Update 的 @参数 由 operateName/operateObj 给出；查询结果放在 list
        /// </summary>
        public class LocalDataOperate
        {
            /// <summary>
            /// Chooses the branch in RunOperate. Search, SearchList and Command read rows; Insert
            /// and Add build an insert statement; Update and Delete run strCommand.
            /// </summary>
            public LocalDataOperateType localDataOperateTypeTmp { get; set; }
            public string strCommand { get; set; }
            public string strUpdateInfo { get; set; }
            public string tableName { get; set; }
            /// <summary>
            /// operateName, operateObjType and each row of operateObj are matched by index: name i
            /// receives value i, converted by type i.
            /// </summary>
            public List<string> operateName { get; set; }
            public List<operateObjType> operateObjType { get; set; }
            public List<object[]> operateObj { get; set; }
            public List<object[]> list { get; set; }
        }

        /// <summary>
        /// 等待写入数据库的操作，由后台线程按顺序写入
        /// </summary>
        public static List<LocalDataOperate> LocalDataOperateList = new List<LocalDataOperate>();

        /// <summary>
        /// Held around every connection use except SearchAResultSQLDB, so searches and flushes
        /// never overlap.
        /// </summary>
        private static readonly object dbLock = new object();
        /// <summary>
        /// 本次运行中已建过表的数据库文件
        /// </summary>
        private static readonly HashSet<string> createdFiles = new HashSet<string>();

        /// <summary>
        /// 程序用到的表，数据库首次打开时建立
        /// </summary>
        private static readonly string[] CreateTables = new string[]
        {
            "create table if not exists defDeviceType (DeviceType integer, Model text, ModelEng text, DescribeInChn text, DescribeInEng text, MaxValue integer, SupportUpgrade integer, DeviceCatalog text, JALRITROModel text, JALRITROChnDes text)",
            "create table if not exists defKeyFunType (KeyFunType integer, NoteInChn text, NoteInEng text)",
            "create table if not exists CloundErrorCodeDefine (ID integer, English text, Chinese text)",
            "create table if not exists OFFLineDeviceTypeList (DeviceType integer, Model text, ModelEng text, DescribeInChn text, DescribeInEng text, strDeviceType text, strDeviceTypeEng text, FunctionDescri text, FunctionDescriEng text, FunctionType integer, OrderIndex integer, HardwareVersion text)",
            "create table if not exists dbNewIBrand (ID integer, DIndex integer, Remark text, ModelName text, RemarkEng text)",
            "create table if not exists dbNewICode (ID integer, DIndex integer, Codes text)",
            "create table if not exists dbNewIRKeyDefine (\"Index\" integer, DeviceID integer, Remark text, KeyID integer, Chinese text, English text)",
            "create table if not exists projectTable (projectGuid text, myCompanyProjectTypeEnum integer, userId text, communityCode text, communityId text, communityName text, debugStatus text, protocolType text, projectType text, companyId text, nationCode text, provinceCode text, cityCode text, nationName text, provinceName text, cityName text, address text, LastAutoSaveTime text, LastSysCloudTime text, LastModifyTime text, uploadDeviceTime text, IsUploadCloud integer, dataUploadSource text, OtherInfoJson text, GVPJson text)",
            "create table if not exists houseTable (projectGuid text, houseGuid text, ProjectName text, myProjectTypeEnum integer, isBindGateway integer, BindGatewayMac text, homeId text, houseId text, localSecret text, configUrl text, debugStatus integer, buildNo text, unitNo text, floorNo text, houseNo text, OtherInfoJson text, floorAndRoomJson text, onePortLinkJson text, DeviceChildNode text, isLoadedFromLocal integer, userId text)",
            "create table if not exists deviceTable (projectGuid text, houseGuid text, deviceGuid text, deviceJson text)",
            "create table if not exists targetTemplateTable (projectGuid text, houseGuid text, functionGuid text, targetTemplateJson text)",
        };

        /// <summary>
        /// 红外库的表
        /// </summary>
        private static readonly string[] CreateIRTables = new string[]
        {
            "create table if not exists tblRemoteDevice (ID integer, Remark text)",
            "create table if not exists tblRemoteCode (ID integer, RemoteDeviceID integer, Remark text, Code text, QtyPack integer, HexCode text)",
        };

        /// <summary>
        /// 打开数据库；IR 库的路径换成 strIRDataBasePath，文件不存在时建立，每个文件首次打开时建表
        /// </summary>
        private static SqliteConnection OpenConnection(string strPath)
        {
            // The IR test runs on the argument before the argument is replaced. Backslashes become
            // slashes so the file name is found on any platform. A path ending in IR.mdb and one
            // ending in ir.db both have the name IR, so both are redirected to strIRDataBasePath
            // and get the IR tables.
            bool isIR = strPath != null && Path.GetFileNameWithoutExtension(strPath.Replace('\\', '/')).Equals("IR", StringComparison.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(strPath))
                strPath = strDataBasePath;
            else if (isIR)
                strPath = strIRDataBasePath;
            // Normalises separators for the running platform, so the same backslash-style path
            // works on other systems.
            string strFile = strPath.Replace('\\', Path.DirectorySeparatorChar);
            string strDir = Path.GetDirectoryName(strFile);
            if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                Directory.CreateDirectory(strDir);
            SqliteConnection conn = new SqliteConnection("Data Source=" + strFile + ";Version=3;");
            conn.Open();
            // Locks createdFiles separately because SearchAResultSQLDB reaches this point without
            // dbLock. The set is keyed by the exact normalised path string, so each spelling of a
            // file runs the create statements once. The statements use if not exists, so repeats
            // do no harm.
            lock (createdFiles)
            {
                if (createdFiles.Add(strFile))
                {
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        foreach (string strCreate in isIR ? CreateIRTables : CreateTables)
                        {
                            cmd.CommandText = strCreate;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            return conn;
        }

        /// <summary>
        /// 执行一条 Select 查询语句，返回结果集
        /// </summary>
        public static DataSet SearchResultsSQLDB(string strSql, string strPath = null)
        {
            DataSet ds = new DataSet();
            lock (dbLock)
            {
                // Opens a new connection per call and closes it via using. Exceptions from opening
                // or filling are not caught here and reach the caller.
                using (SqliteConnection conn = OpenConnection(strPath))
                using (SqliteDataAdapter da = new SqliteDataAdapter(strSql, conn))
                {
                    da.Fill(ds);
                }
            }
            return ds;
        }

        /// <summary>
        /// 执行一条 Select 查询语句，返回读取器；读取器关闭时连接一同关闭
        /// </summary>
        public static DbDataReader SearchAResultSQLDB(string strSql, string strPath = null)
        {
            // Runs without dbLock and leaves the connection open inside the reader. The caller
            // must close or dispose the reader, which closes the connection through
            // CloseConnection. A failure is written to debug output and null is returned, so
            // callers must check for null.
            try
            {
                SqliteConnection conn = OpenConnection(strPath);
                SqliteCommand cmd = new SqliteCommand(strSql, conn);
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 立即执行一项操作；isRunQueueFirst 时先写完排队中的操作，读到的是最新数据
        /// </summary>
        public static void SearchDataFunction(LocalDataOperate item, bool isRunQueueFirst = true)
        {
            // Flushing first means a search issued right after queuing a write sees that write,
            // instead of waiting up to a second for the background thread.
            if (isRunQueueFirst)
                FlushLocalDataOperateList();
            lock (dbLock)
            {
                try
                {
                    using (SqliteConnection conn = OpenConnection(null))
                    {
                        // For search types the rows land in item.list. On an exception the error
                        // is only logged, and item.list keeps whatever it held before, possibly
                        // null.
                        RunOperate(conn, item);
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 按顺序写入排队中的操作
        /// </summary>
        public static void FlushLocalDataOperateList()
        {
            lock (dbLock)
            {
                List<LocalDataOperate> items;
                // Snapshotting and clearing under the list's own lock lets other threads keep
                // queuing while the database work runs. Code that adds to LocalDataOperateList
                // must take the same lock for this to hold.
                lock (LocalDataOperateList)
                {
                    items = LocalDataOperateList.ToList();
                    LocalDataOperateList.Clear();
                }
                if (items.Count == 0)
                    return;
                try
                {
                    // All items share one transaction and one commit. The queue is already cleared
                    // at this point, so if opening or committing throws, the error is logged and
                    // the snapshot is not put back.
                    using (SqliteConnection conn = OpenConnection(null))
                    using (SqliteTransaction tran = conn.BeginTransaction())
                    {
                        foreach (LocalDataOperate item in items)
                        {
                            if (item == null) continue;
                            // Each item is isolated: a failing statement is logged and skipped,
                            // and the rest still commit with the transaction.
                            try
                            {
                                RunOperate(conn, item);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.ToString());
                            }
                        }
                        tran.Commit();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 后台写入线程：每秒写一次排队的操作
        /// </summary>
        static DataModule()
        {
            // Started once, the first time DataModule is used. As a background thread it does not
            // keep the process alive, so operations queued shortly before exit are written only if
            // FlushLocalDataOperateList is called explicitly.
            Thread flushThread = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    FlushLocalDataOperateList();
                }
            });
            flushThread.IsBackground = true;
            flushThread.Start();
        }

        private static void RunOperate(SqliteConnection conn, LocalDataOperate item)
        {
            switch (item.localDataOperateTypeTmp)
            {
                case LocalDataOperateType.Search:
                case LocalDataOperateType.SearchList:
                case LocalDataOperateType.Command:
                    // Command is executed as a reader like a search, so a non-query command still
                    // runs and simply yields an empty list.
                    using (SqliteCommand cmd = new SqliteCommand(item.strCommand, conn))
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        item.list = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            for (int i = 0; i < row.Length; i++)
                                if (row[i] is DBNull) row[i] = null;
                            item.list.Add(row);
                        }
                    }
                    break;
                case LocalDataOperateType.Insert:
                case LocalDataOperateType.Add:
                    {
                        // For example, tableName deviceTable with names deviceGuid and deviceJson
                        // gives insert into deviceTable (deviceGuid,deviceJson) values
                        // (@deviceGuid,@deviceJson), executed once per row of operateObj.
                        string strSql = string.Format("insert into {0} ({1}) values ({2})", item.tableName,
                            string.Join(",", item.operateName), string.Join(",", item.operateName.Select(p => "@" + p)));
                        foreach (object[] values in item.operateObj)
                            ExecuteWithParameters(conn, strSql, item, values);
                    }
                    break;
                default:
                    // Update, Delete and any other type run strCommand once per value row when
                    // both names and rows are supplied, and otherwise once with no parameters.
                    if (item.operateName != null && item.operateObj != null && item.operateObj.Count > 0)
                    {
                        foreach (object[] values in item.operateObj)
                            ExecuteWithParameters(conn, item.strCommand, item, values);
                    }
                    else
                    {
                        using (SqliteCommand cmd = new SqliteCommand(item.strCommand, conn))
                            cmd.ExecuteNonQuery();
                    }
                    break;
            }
        }

        private static void ExecuteWithParameters(SqliteConnection conn, string strSql, LocalDataOperate item, object[] values)
        {
            using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
            {
                for (int i = 0; i < item.operateName.Count; i++)
                {
                    // A row shorter than the name list supplies null for the missing positions,
                    // which is stored as DBNull. Values beyond the last name are ignored.
                    object value = i < values.Length ? values[i] : null;
                    // Values pass through unconverted when no type list is given, or when the type
                    // list is shorter than the names.
                    if (value != null && item.operateObjType != null && i < item.operateObjType.Count)
                    {
                        switch (item.operateObjType[i])
                        {
                            case operateObjType.Int:
                            case operateObjType.int32:
                                value = Convert.ToInt32(value);
                                break;
                            case operateObjType.Boolean:
                                // Booleans are stored as 1 or 0, so true becomes 1. Int and int32
                                // both go through Convert.ToInt32, so "12" becomes 12 and a value
                                // outside the int range throws.
                                value = Convert.ToBoolean(value) ? 1 : 0;
                                break;
                            default:
                                value = value.ToString();
                                break;
                        }
                    }
                    cmd.Parameters.AddWithValue("@" + item.operateName[i], value ?? DBNull.Value);
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
