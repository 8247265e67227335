using System;
using System.Collections.Generic;
using System.IO;
using CommonUserControl;
using Xunit;
using static CommonUserControl.DataModule;

namespace ZalteRo.Tests.DeviceCommon
{
    public class DataModuleTests
    {
        [Fact]
        public void QueuedInsertAndParameterUpdateAreReadBackBySearch()
        {
            DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            string guid = Guid.NewGuid().ToString();
            LocalDataOperateList.Add(new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Insert,
                tableName = "deviceTable",
                operateName = new List<string> { "projectGuid", "houseGuid", "deviceGuid", "deviceJson" },
                operateObjType = new List<operateObjType> { operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String },
                operateObj = new List<object[]> { new object[] { guid, "h", "d", "{}" } }
            });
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

            Assert.Single(search.list);
            Assert.Equal("{'a':1}", search.list[0][3]);
        }
    }
}
