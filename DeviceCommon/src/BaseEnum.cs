namespace DeviceCommon
{
    /// <summary>
    /// 队列发生变化的事件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="sender"></param>
    /// <param name="p1"></param>
    public delegate void QueueChangedEventHandler<T>(object sender, object p1);

    /// <summary>
    /// 楼层还是房间
    /// </summary>
    public enum RoomType
    {
        FLOOR=0,ROOM=1
    }

    /// <summary>
    /// 枚举
    /// </summary>   
    public enum BaseType
    {
        /// <summary>
        /// Implicit values 0 to 3 follow declaration order, so new members go at the end.
        /// </summary>
        L_Dimmer,
        LN_Dimmer,
        LN_Relay,
        LN_Relay_T,
    }
}
