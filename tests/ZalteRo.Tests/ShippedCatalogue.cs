using System;
using System.IO;
using CommonUserControl;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The device type catalogue as the program ships it: a new local database, filled at its
    /// first start by the program's own DeviceTypeCatalogue.Load (into CsConst.myDeviceTypeLists).
    /// </summary>
    internal static class ShippedCatalogue
    {
        internal static void Load()
        {
            DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            global::ZalteRo.DeviceTypeCatalogue.Load();
        }
    }
}
