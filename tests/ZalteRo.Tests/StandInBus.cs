using System;
using DeviceCommon;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Base of the tests run against the bus device stand-in (stubs/BusDevice): starts it from the
    /// given settings and points the program's bus (HDLUDP) at it on this machine; Dispose closes
    /// the program's socket and stops the stand-in.
    /// </summary>
    public abstract class StandInBus : IDisposable
    {
        protected readonly global::BusDevice.BusDeviceServer server;

        protected StandInBus(string[] settings)
        {
            server = global::BusDevice.Program.FromSettings(settings);
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            HDLUDP.IniTheSocket(null);
        }

        public virtual void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }
    }
}
