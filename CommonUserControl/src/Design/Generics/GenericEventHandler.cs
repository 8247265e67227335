using System;

namespace CommonUserControl.Design.Generics
{
    /// <summary>
    /// 日历控件（MonthCalander）日期事件
    /// </summary>
    public delegate void GenericEventHandler(object sender, DateTime tArgs);
}
