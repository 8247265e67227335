using System;
using System.IO;
using CommonUserControl;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The device type and target type catalogues as the program ships them: a new local database,
    /// filled at its first start by the program's own DeviceTypeCatalogue.Load and
    /// TargetTypeCatalogue.Load (into CsConst.myDeviceTypeLists and CsConst.TargetControlTypeList).
    /// </summary>
    internal static class ShippedCatalogue
    {
        internal static void Load()
        {
            DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            global::ZalteRo.DeviceTypeCatalogue.Load();
            global::ZalteRo.TargetTypeCatalogue.Load();
        }
    }
}
