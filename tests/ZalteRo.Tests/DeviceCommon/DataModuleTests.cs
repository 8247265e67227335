/*
 * Exercises DataModule's SQL helpers on a database file chosen through DataModule.strDataBasePath.
 * It covers queued insert and update operations, a direct search, reads of the device type
 * catalogue through DeviceTypeList, and the column positions "select *" returns for several
 * tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonUserControl;
using DeviceCommon;
using Xunit;
using static CommonUserControl.DataModule;

namespace ZalteRo.Tests.DeviceCommon
{
    public class DataModuleTests
    {
        private static void UseNewDatabase()
        {
            // A new file for each test keeps one test's rows out of another's results. The tests
            // expect the tables they insert into to be created in a file that did not exist
            // before.
            DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        }

        [Fact]
        public void QueuedInsertAndParameterUpdateAreReadBackBySearch()
        {
            UseNewDatabase();
            string guid = Guid.NewGuid().ToString();
            // Both operations only go onto LocalDataOperateList. The test expects the search to
            // see the update applied after the insert, so the queue must be processed in order
            // before the rows are read.
            LocalDataOperateList.Add(new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Insert,
                tableName = "deviceTable",
                operateName = new List<string> { "projectGuid", "houseGuid", "deviceGuid", "deviceJson" },
                operateObjType = new List<operateObjType> { operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String },
                operateObj = new List<object[]> { new object[] { guid, "h", "d", "{}" } }
            });
            // The update's @ names are matched through operateName, with the values in operateObj
            // in that same order.
            LocalDataOperateList.Add(new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Update,
                strCommand = "update deviceTable set deviceJson = @deviceJson where projectGuid = @projectGuid",
                operateName = new List<string> { "deviceJson", "projectGuid" },
                operateObjType = new List<operateObjType> { operateObjType.String, operateObjType.String },
                operateObj = new List<object[]> { new object[] { "{'a':1}", guid } }
            });

            var search = new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.SearchList,
                strCommand = $"select * from deviceTable where projectGuid='{guid}'"
            };
            SearchDataFunction(search);

            // One row, with deviceJson in column 3, as the Theory below also checks.
            Assert.Single(search.list);
            Assert.Equal("{'a':1}", search.list[0][3]);
        }

        [Fact]
        public void DeviceTypeCatalogueIsLoadedFromTheLocalDatabase()
        {
            // The shipped catalogue is loaded before DeviceTypeList reads it, and LanguageID 0
            // chooses the English model names. Type 65535 has no entry and gives 0.
            ShippedCatalogue.Load();
            ControlCommonCscont.LanguageID = 0;

            DeviceTypeList.LoadDeviceTypeListFromDatabaseToPublicClass();

            Assert.Equal("Dimmer", DeviceTypeList.GetDeviceModel(613));
            Assert.Equal(4, DeviceTypeList.GetMaxValueFromPublicModeGroup(613));
            Assert.Equal(12, DeviceTypeList.GetMaxValueFromPublicModeGroup(9100));
            Assert.False(DeviceTypeList.GetDeviceIsSurpportUpgrade(613));
            Assert.Equal(0, DeviceTypeList.GetMaxValueFromPublicModeGroup(65535));
        }

        // The code reads rows of "select *" by position (CommonFunction.ProjectTable.cs,
        // .HouseLoading.cs and .ProjectFiles.cs), so each column must stand where those reads look for it.
        [Theory]
        [InlineData("projectTable", "OtherInfoJson", 23)]
        [InlineData("projectTable", "GVPJson", 24)]
        [InlineData("houseTable", "houseGuid", 1)]
        [InlineData("houseTable", "OtherInfoJson", 15)]
        [InlineData("houseTable", "userId", 20)]
        [InlineData("deviceTable", "deviceJson", 3)]
        [InlineData("targetTemplateTable", "targetTemplateJson", 3)]
        public void SelectAllReturnsEachColumnWhereTheCodeReadsIt(string table, string column, int index)
        {
            UseNewDatabase();
            // Each row sets only the named column to "x", so the row returned by select * must
            // hold "x" at the index the program reads that column from. Adding or moving a column
            // in the table changes it.
            SearchDataFunction(new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Insert,
                tableName = table,
                operateName = new List<string> { column },
                operateObjType = new List<operateObjType> { operateObjType.String },
                operateObj = new List<object[]> { new object[] { "x" } }
            });
            var search = new LocalDataOperate { localDataOperateTypeTmp = LocalDataOperateType.SearchList, strCommand = "select * from " + table };
            SearchDataFunction(search);

            Assert.Equal("x", search.list[0][index]);
        }
    }
}
