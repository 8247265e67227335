/*
 * Points DataModule.strDataBasePath at a new file, inserts two rows with SearchDataFunction, then
 * loads them with CloundErrorCodeDefine.LoadTableListFormDatabase into
 * CsConst.myCloundErrorCodeDefine.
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
    public class CloudErrorCodeTests
    {
        /// <summary>
        /// The cloud's error codes come from the local table CloundErrorCodeDefine, in ID order,
        /// and each shows the text of the chosen language.
        /// </summary>
        [Fact]
        public void ErrorCodes_AreLoadedFromTheDatabase_AndShownInTheChosenLanguage()
        {
            DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // A fresh file means only these two rows exist. They go in with ID 20002 first, so the
            // order 10001, 20002 checked below must come from the load.
            SearchDataFunction(new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Insert,
                tableName = "CloundErrorCodeDefine",
                operateName = new List<string> { "ID", "English", "Chinese" },
                operateObjType = new List<operateObjType> { operateObjType.Int, operateObjType.String, operateObjType.String },
                operateObj = new List<object[]> { new object[] { 20002, "Token expired", "令牌过期" }, new object[] { 10001, "Wrong password", "密码错误" } }
            });

            CloundErrorCodeDefine.LoadTableListFormDatabase();

            Assert.Equal(new[] { 10001, 20002 }, CsConst.myCloundErrorCodeDefine.ConvertAll(e => e.ID).ToArray());
            // LanguageID 0 selects the English column and 1 the Chinese one. It is static, so the
            // test sets it back to 0 at the end.
            ControlCommonCscont.LanguageID = 0;
            Assert.Equal("Wrong password", CsConst.myCloundErrorCodeDefine[0].CurrentDisplay);
            ControlCommonCscont.LanguageID = 1;
            Assert.Equal("令牌过期", CsConst.myCloundErrorCodeDefine[1].CurrentDisplay);
            ControlCommonCscont.LanguageID = 0;
        }
    }
}
