/*
 * Handles SH5106BG jobs. It first sets the converter's address and type from the job, then maps
 * the page number to a port, then chooses the read or save call by page. Pages 11 and 8 are tested
 * before the port, and every unmatched page falls through to the general config call.
 */
namespace ZalteRo
{
    /// <summary>
    /// 串口转换器(SH5106BG)的读写，页号同 FrmSH5106BG：8 逻辑块(FrmDralatoLogic：第 num1 块的输入和目标)，11 RS232 转总线命令表(num1 到 num2 号命令；写时写改过的备注)，
    /// 12、13、14 RS485 口 7、8、9，16 新风(口 11)；写时只写改过的；别的页用转换器自己的 ReadDeviceConfig/SaveDeviceConfig
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadRS232Converter(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            SH5106BG oSH5106BG = job.Device as SH5106BG;
            if (oSH5106BG == null) return;
            isKnown = true;
            // DevName must start with "subnet-device": "1-40\Conv" gives subnet 1 and device 40.
            // byte.Parse throws on any other form.
            string strAddress = job.DevName.Split('\\')[0];
            oSH5106BG.SubnetID = byte.Parse(strAddress.Split('-')[0]);
            oSH5106BG.DeviceID = byte.Parse(strAddress.Split('-')[1]);
            oSH5106BG.DeviceType = job.DeviceType;
            // The port stays 0 for every page except 12, 13, 14 and 16. A zero port means the page
            // goes to the list calls or the general config call instead.
            byte bytPort = 0;
            if (job.ActivePage == 12) bytPort = 7;
            else if (job.ActivePage == 13) bytPort = 8;
            else if (job.ActivePage == 14) bytPort = 9;
            else if (job.ActivePage == 16) bytPort = 11;
            if (job.isDownload)
            {
                if (job.ActivePage == 11) isDone = oSH5106BG.ReadRS232ToBusList(job.num1, job.num2);
                else if (job.ActivePage == 8) isDone = oSH5106BG.ReadLogicList(job.num1);
                else if (bytPort != 0) isDone = oSH5106BG.ReadPortList(bytPort);
                else isDone = oSH5106BG.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
            }
            else
            {
                if (job.ActivePage == 11) isDone = oSH5106BG.SaveRS232ToBusRemark();
                else if (job.ActivePage == 8) isDone = oSH5106BG.SaveLogicList();
                else if (bytPort != 0) isDone = oSH5106BG.SavePortList(DeviceBasic.DeviceReadPageDefine.RS232ThirPartPage, bytPort);
                else isDone = oSH5106BG.SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
            }
        }
    }
}
