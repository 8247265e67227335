using System;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        #region 客人离开房间后再回来是否恢复场景
        /// <summary>
        /// 读取客人离开房间后再回来是否恢复指定场景：回复第 25 字节起 61 个字节
        /// </summary>
        public bool ReadIfRestoreSceneWhenGuestBackAgain()
        {
            byte[] buff = null;
            if (HDLUDP.AddBufToSndList(ref buff, 0x20E7, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                RestoreListWhenBackAgain.Clear();
                for (int i = 0; i < 61; i++)
                    RestoreListWhenBackAgain.Add(buff[25 + i]);
                isSaveRestoreListWhenBackAgain = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 设置客人离开房间后再回来是否恢复指定场景：读到的 61 个字节原样写回
        /// </summary>
        public bool ModifyIfRestoreSceneWhenGuestBackAgain(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRestoreListWhenBackAgain)
            {
                byte[] buff = new byte[RestoreListWhenBackAgain.Count];
                RestoreListWhenBackAgain.CopyTo(buff, 0);
                if (HDLUDP.AddBufToSndList(ref buff, 0x20E9, SubnetID, DeviceID, false, true, false, DeviceIP, this, true))
                {
                    isSaveRestoreListWhenBackAgain = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
        #endregion
    }
}
