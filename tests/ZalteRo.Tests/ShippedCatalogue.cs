using System;
using System.IO;
using CommonUserControl;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The device type and target type catalogues as the program ships them: a new local database,
    /// filled at its first start by the program's own DeviceTypeCatalogue.Load and
    /// TargetTypeCatalogue.Load (into CsConst.myDeviceTypeLists and CsConst.TargetControlTypeList); and
    /// the language files shipped beside the program.
    /// </summary>
    internal static class ShippedCatalogue
    {
        internal static void Load()
        {
            DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            global::ZalteRo.DeviceTypeCatalogue.Load();
            global::ZalteRo.TargetTypeCatalogue.Load();
        }

        /// <summary>A language file (Eng.ini, Chn.ini) as the program ships it beside itself, in ini.</summary>
        internal static IniFile Language(string file)
        {
            return new IniFile(Path.Combine(Path.GetDirectoryName(typeof(ShippedCatalogue).Assembly.Location), "ini", file));
        }
    }
}
