/*
 * Reads and saves the configuration of a mixed relay/dimmer module. ReadDeviceConfig first loads
 * the common settings. For AllInfo or IOUChannel it then creates or reuses channel objects and
 * reads their remarks, followed by minimum, max level, on-delay, max limit and protect delay, and
 * finally the remark and pages. SaveDeviceConfig writes channel remarks and each setting when the
 * page is AllInfo or that setting's save flag is set. Progress goes to OnProcess at each step. The
 * first failing step returns false, and later steps are skipped.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace DeviceCommon
{
    public class MixMoudle : IOU
    {
        /// <summary>
        /// JsonProperty makes Newtonsoft serialize this private marker even though only a getter is
        /// exposed.
        /// </summary>
        [JsonProperty]
        private string _MixMoudleJsonMark = "MixMoudle";
        public string MixMoudleJsonMark
        {
            get { return _MixMoudleJsonMark; }
        }
   
        /// <summary>
        /// Shorthand for a full read with AllInfo.
        /// </summary>
        public void ReadMixDefaulConfig()
        {
            ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
        }
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo
                || PageIndex == DeviceReadPageDefine.IOUChannel)
            {
                if (!ReadMixMoudlChannelInfo())
                {
                    return false;
                }

                if (!ReadMinimum())
                {
                    return false;
                }
                // Progress continues after the channel indexes 1..MaxChannelCount, so these steps
                // report MaxChannelCount+1 to +6.
                OnProcess(MaxChannelCount + 1);

                if (!ReadMaxLevel())
                {
                    return false;
                }
                OnProcess(MaxChannelCount + 2);
                if (!ReadOnDelay())
                {
                    return false;
                }
                OnProcess(MaxChannelCount + 3);
                if (!ReadMaxLimit())
                {
                    return false;
                }
                OnProcess(MaxChannelCount + 4);
                if (!ReadProtectDelay())
                {
                    return false;
                }
                OnProcess(MaxChannelCount + 5);
                OnProcess(MaxChannelCount + 6);
            }
            // Runs for every page, not only the channel pages.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
            {
                return false;
            } 
            return true;
        }

        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!SaveDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            // Same list reference as myLightDimmerList, not a copy.
            var sendlist = myLightDimmerList;
            foreach (var item in sendlist)
            {
                // AllInfo saves every channel remark; other pages save only channels flagged with
                // isSaveName.
                if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveName == true)
                {
                    if (!SaveChannelReamrk(item))
                    {
                        return false;
                    }
                }
                // Progress is reported for each channel whether or not it was saved.
                OnProcess(item.LoopID);
            }
            // Save progress uses fixed values 30 to 35, unlike the MaxChannelCount offsets used
            // when reading.
            OnProcess(30);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMinimum == true)
                if (!SaveMinimum()) return false;
            OnProcess(31);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMaxLevel == true)
                if (!SaveMaxLevel()) return false;
            OnProcess(32);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveOnDelay == true)
                if (!SaveOnDelay()) return false;
            OnProcess(33);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMaxLimit == true)
                if (!SaveMaxLimit()) return false;
            OnProcess(34);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveProtectDelay == true)
                if (!SaveProtectDelay()) return false;
            OnProcess(35);
            // Cleared only when every save step succeeded.
            isDeviceInfoChanged = false;
            return true;
        }

        public bool ReadMixMoudlChannelInfo(bool isReadRemark=true)
        {
            for (byte i = 1; i <= MaxChannelCount; i++)
            {
                LightBasic myLc = null;
                // Reuses an existing channel with this LoopID; otherwise a new one is built and
                // appended, so repeated reads do not duplicate channels.
                if (myLightDimmerList.Count > 0
                    && myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                {
                    myLc = myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    myLc = new LightRelay(DeviceGuid, ProjectGuid);
                    // Type 628 makes channels 1–8 relays and 9 onward dimmers; 624 and 10624
                    // switch to dimmers from channel 19; all other types get relays only.
                    if ((MixMoudleDeviceType.MixMoudleDeviceType628.Contains(DeviceType) && i >= 9)
                      || (MixMoudleDeviceType.MixMoudleDeviceType624.Contains(DeviceType) && i >= 19))
                    {
                        myLc = new LightDimmer(DeviceGuid, ProjectGuid);
                    }
                    myLc.LoopID = i;
                    myLightDimmerList.Add(myLc);
                }
                // With isReadRemark false, channel objects are still ensured but no remark is
                // read.
                if(isReadRemark)
                if (!ReadChannelRemark(myLc))
                {
                    return false;
                }
                

                OnProcess(i);
            }
            return true;
        }

    }
}
