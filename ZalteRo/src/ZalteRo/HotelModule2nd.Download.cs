namespace ZalteRo
{
    public partial class HotelModule2nd
    {
        /// <summary>
        /// Reads the module into this object, page by page as UploadRCUInfosToDevice writes it (0 all): the reads the
        /// module has for a page's settings: 1 the 485 ports, 2 the channel types, 3 the hardware objects (air
        /// conditioners, floor heating, dimmers and relays, fans, door sensor, card reader, PIR sensors, curtains) and
        /// the third-party modules, 4 the doorbell control module, 9 the custom logic page's tables (myNewLogic, read as
        /// DeviceCommon.Logic reads its blocks). The other pages' settings have no read in the code and are left as they
        /// are. strDevName is "subnet-device\remark"; returns false at the first read with no answer.
        /// </summary>
        public bool DownloadRCUInfosFrmDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            strDevName = strDevName.Split('\\')[0].Trim();
            bytSubID = byte.Parse(strDevName.Split('-')[0].ToString());
            bytDevID = byte.Parse(strDevName.Split('-')[1].ToString());
            iDeviceType = deviceType;

            if (intActivePage == 0 || intActivePage == 1)
            {
                if (!Read485PortConfig()) return false;
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (!ReadEachChannelType()) return false;
            }
            if (intActivePage == 0 || intActivePage == 3)
            {
                if (!ReadAcs() || !ReadFhs() || !ReadDimmerAndRelays() || !ReadFans() || !ReadDoorSensor() || !ReadCardReader()
                    || !ReadPIRSensors() || !ReadCurtains()) return false;
                if (!ReadThridPartModuleEanble() || !ReadThridPartModuleAddress()) return false;
            }
            if (intActivePage == 0 || intActivePage == 4)
            {
                if (!ReadDoorbellInformation()) return false;
            }
            if (intActivePage == 0 || intActivePage == 9)
            {
                myNewLogic.SubnetID = bytSubID; myNewLogic.DeviceID = bytDevID; myNewLogic.DeviceType = iDeviceType;
                if (!myNewLogic.ReadBlockInfo(DeviceBasic.DeviceReadPageDefine.AllInfo)) return false;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
