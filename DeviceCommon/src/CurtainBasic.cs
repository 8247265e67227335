/*
 * A curtain device whose read runs only the shared basic configuration read and returns its
 * result. Its save runs the base save, then calls OnProcess(1) before reporting success. Any base
 * failure returns false.
 */
namespace DeviceCommon
{
    using System;
    using Newtonsoft.Json;
    using CommonUserControl;
    using System.Windows.Forms;
    [Serializable]
    public class CurtainBasic : DeviceBasic
    {
        public CurtainBasic()
        {
        }
        



        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;
            return true;
        }

        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(1);
            return true;
        }
        
        
        
        
        
        



    }



   
}
