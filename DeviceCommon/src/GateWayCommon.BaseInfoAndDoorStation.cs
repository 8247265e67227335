/*
 * Turns a gateway's base-info reply into light loop objects, fetches the music license status for
 * the signed-in account, and reads or saves the door station configuration over the gateway's TCP
 * client. CheckMGWSIPDBaseInfo rebuilds myBaseLightList from 3-byte records that start at offset
 * 47. Both door station methods stamp a new message id and a 13-digit timestamp, then send with
 * KNXUDP.FinalTcpSendArray and a 3000 timeout. They call TimeBetwnNext only when the send
 * succeeds. Before sending, SaveDoorStationConfig fills in names from the project that matches
 * this gateway.
 */
using CommonUserControl;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// 网关基础信息
        /// </summary>
        /// <param name="arayTmp"></param>
        public void CheckMGWSIPDBaseInfo(byte[] arayTmp)
        {
            //处理设备回路信息
            myBaseLightList.Clear();
            // The bytes after offset 47, minus the final 2, are read as records of type, flag and
            // loop count. For example, a 55-byte array gives len 6, so there are two records, at
            // 47 and 50.
            var len = arayTmp.Length - 2 - 47;
            if (len > 0)
            {
                for (int i = 0; i < len / 3; i++)
                {
                    var index = 47 + i * 3;
                    // A record is skipped if its three bytes would run past the end of the array.
                    if (arayTmp.Length > index + 2)
                    {
                        if (arayTmp[index] == 1 && arayTmp[index + 1] == 1)//类型为1且标识符为1是开关类型
                        {
                            // Adds one relay per loop, numbered from 1. A count byte of 0 adds
                            // none.
                            for (int j = 1; j <= arayTmp[index + 2]; j++)
                            {
                                LightRelay lightRelay = new LightRelay(DeviceGuid,ProjectGuid);
                                // The name joins the device name, localized text entry 290 and the
                                // loop number.
                                lightRelay.Name = objects.device_name + "-" + ControlCommonCscont.myLanguageList[290].CurrentDisplay + j.ToString();
                                lightRelay.LoopID = (byte)j;
                                myBaseLightList.Add(lightRelay);
                            }
                        }
                        else if (arayTmp[index] == 1 && arayTmp[index + 1] == 0)//类型为1且标识符为0是调光类型
                        {
                            for (int j = 1; j <= arayTmp[index + 2]; j++)
                            {
                                LightDimmer lightDimmer = new LightDimmer(DeviceGuid, ProjectGuid);
                                lightDimmer.Name = objects.device_name + "-" + ControlCommonCscont.myLanguageList[1757].CurrentDisplay + j.ToString();
                                lightDimmer.LoopID = (byte)j;
                                myBaseLightList.Add(lightDimmer);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取歌名网关音乐授权状态
        /// </summary>
        public void GetSourceGateWayVoiceLicense()
        {
            // Skips the cloud query when there is no object or MAC, or when the MAC is the
            // all-zero string.
            if (this.objects != null && this.objects.device_mac != null && this.objects.device_mac != "0000000000000000")
            {
                // Uses the first account with isSignIned set. Without one,
                // SourceGatewayVoiceLicenseStatus keeps its previous value.
                AccountInfo myAccountInfoTmp = CommonHelper.myAccountInfo.Where(p => p.isSignIned == true).FirstOrDefault();
                if (myAccountInfoTmp != null)
                {
                    this.SourceGatewayVoiceLicenseStatus = UploadProjectInfoToClound.GetSouceVioceLicense(this.objects.device_mac, myAccountInfoTmp);
                }
            }
        }

        /// <summary>
        /// 读门口机配置
        /// </summary>
        /// <returns></returns>
        public bool ReadDoorStationConfig()
        {
            UploadProjectInfoToClound.TopicObj topicObj = new UploadProjectInfoToClound.TopicObj();
            topicObj.id = getMessageID();
            topicObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

            string strRec = null;

            if (KNXUDP.FinalTcpSendArray(ref strRec, this.tcpClient, topicObj, topicObj.id, strGetDoorStationConfig, this, true, null, 3000))
            {
                // The reply text goes through Gateway_receiveEvent under the get-config topic, so
                // it is handled like any message received on that topic.
                Gateway_receiveEvent(this, strGetDoorStationConfig, strRec, null);//对于获取，服务器是会推回来的，而不是响应
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                // On failure, false is returned without the TimeBetwnNext pause.
                return false;
            }

            return true;
        }
        /// <summary>
        /// 保存门口机配置
        /// </summary>
        public bool SaveDoorStationConfig()
        {
            myDoorStationConfig.id = getMessageID();
            myDoorStationConfig.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            // Names are filled only when a loaded project matches this gateway's ProjectGuid.
            // Community fields also need a company project that contains that project. Otherwise
            // the values already in myDoorStationConfig are sent unchanged.
            if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == this.ProjectGuid).Count() > 0)
            {
                ProjectStruct project = CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == this.ProjectGuid).FirstOrDefault();
                if (CsConst.myCompanyProject.Where(p => p.ProjectStructList.Contains(project)).Count() > 0)
                {
                    CompanyProject compTmp = CsConst.myCompanyProject.Where(p => p.ProjectStructList.Contains(project)).FirstOrDefault();
                    myDoorStationConfig.objects.community_name = compTmp.communityName;
                    myDoorStationConfig.objects.community_code = compTmp.communityCode;
                }
                myDoorStationConfig.objects.device_name = this.Remark;
                // The parts are joined with no separator. For example, "B1" + "U2" + "F3" + "P"
                // gives "B1U2F3P".
                myDoorStationConfig.objects.space_name = project.BuildingName + project.UnitName + project.FloorName + project.ProjectName;
            }


            string strRec = null;

            if (KNXUDP.FinalTcpSendArray(ref strRec, this.tcpClient, myDoorStationConfig, myDoorStationConfig.id, strSaveDoorStationConfig, this, true, null, 3000))
            {
                // isSaveInfo is cleared only after a successful send, so a failed save leaves it
                // set.
                myDoorStationConfig.isSaveInfo = false;
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
