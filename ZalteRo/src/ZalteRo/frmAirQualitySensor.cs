using System;

namespace ZalteRo
{
    /// <summary>
    /// The air-quality sensor's window (types 346/347), known only from AirQualitySensor.ReadHistory, which tells it that
    /// history samples were read (DataHistory from dtStartTime). Its layout is defined nowhere and nothing opens it, so
    /// only the hook is here: a window showing the history sets ReadHistoryEvent.
    /// </summary>
    public static class frmAirQualitySensor
    {
        public static Action<bool> ReadHistoryEvent = delegate { };
    }
}
