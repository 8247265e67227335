using System;

namespace ZalteRo
{
    /// <summary>
    /// A camera's network settings (Camera.networkInformation). The code only creates it when a
    /// camera's defaults are read; no member of it is read or written anywhere, so it holds none.
    /// </summary>
    [Serializable]
    public class NetworkInformation
    {
    }
}
