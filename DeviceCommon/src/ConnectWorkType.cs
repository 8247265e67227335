namespace DeviceCommon
{
    /// <summary>
    /// Values of a network module's ConnWorkType byte (NetworkDeviceBasic). 4 is the work type that
    /// carries a gateway ID: the remote-project read fetches the gateway ID for it, and the hotel
    /// host writes the gateway ID back for it.
    /// </summary>
    public static class ConnectWorkType
    {
        public const byte BLEAndRS485Repeater = 4;
    }
}
