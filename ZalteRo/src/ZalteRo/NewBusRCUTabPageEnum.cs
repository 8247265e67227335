namespace ZalteRo
{
    /// <summary>
    /// Pages (tabs) of the new bus RCU that are read and written one at a time; 0 means every page,
    /// and page n is marked read in MyRead2UpFlags[n - 1].
    /// </summary>
    public enum NewBusRCUTabPageEnum
    {
        Tp_General = 1,
        Tp_Channel = 2,
        Tp_DryContact = 3,
        Tp_Event = 4,
    }
}
