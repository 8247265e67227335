/*
 * Holds one device's buffered settings (a one-byte mode, button remarks numbered 1 to 11, and
 * scenes numbered 1 to 11 with their target commands) and copies them between that buffer and the
 * device. ReadDefaultInfo finds the device type in the offline data by DIndex, sets the global
 * backup flag, downloads every page and then passes this object to RENVETOSysPF.
 * DownloadInfoFrmDeviceToBuf and UploadInfosToDevice mirror each other. Both parse subnet and
 * device IDs from a name like "1-23\remark", handle pages 1 to 3 in order (0 means all), stop at
 * the first failed send and report progress to CsConst.calculationWorker. Both read shared CsConst
 * state: isBackUp or isRestore, and the receive buffer that each successful send fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class MC01L1 : RenvetoDeviceBackupAndRestore
    {
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// Matched against intOFFlineDeviceIndex in CsConst.myOFFlineData; ReadDefaultInfo uses the
        /// match to get the device type.
        /// </summary>
        public Int32 DIndex;
        /// <summary>
        /// Format is "subnet-device\remark"; in backup mode the download rebuilds it with the name
        /// read from the device.
        /// </summary>
        public String strName;


        /// <summary>
        /// After a download only 0 or 1 is kept, because larger values read from the device become
        /// 0; the upload sends it as the single payload byte.
        /// </summary>
        public Byte bytMode;

        /// <summary>
        /// The new modifier hides the base-class member of the same name, so code in the base class
        /// that uses that member sees a different list from this one.
        /// </summary>
        public new List<RENVETOButton> myKeys;
        public List<ScenesInfo> myScenesInfo;

        public void ReadDefaultInfo()
        {
            // Both lists are recreated, so each call starts empty and the download then adds IDs 1
            // to 11.
            myScenesInfo = new List<ScenesInfo>();
            myKeys = new List<RENVETOButton>();

            // In any other edit mode the lists stay empty and nothing is read.
            if (CsConst.MyEditMode == 0)
            {
                Int32 intDeviceType = 0;
                for (int nOFDCount = 0; nOFDCount < CsConst.myOFFlineData.Count; nOFDCount++)//search in the offline data list
                {
                    if (CsConst.myOFFlineData[nOFDCount].intOFFlineDeviceIndex == this.DIndex )
                    {
                        intDeviceType = CsConst.myOFFlineData[nOFDCount].intDeviceType;
                        break;
                    }
                }

                // A type of 0 means no offline entry matched DIndex, so nothing is downloaded or
                // passed on.
                if (intDeviceType != 0)
                {
                    // With isBackUp set, the download also reads the device name and reads every
                    // scene instead of only the one numbered num1.
                    CsConst.isBackUp = true;
                    DownloadInfoFrmDeviceToBuf(this.strName, intDeviceType, 0, 0, 0)  ;//get the configurations from device
                    // Runs after the download, so the values just read are on this object when it
                    // is passed on.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.strName, this.DIndex, true, false, false, intDeviceType);
                }
            }
 
        }

        
        /// <summary>
        /// Fills the fields of this object from the device and returns false at the first send or
        /// read that fails, leaving earlier pages already updated.
        /// </summary>
        public bool DownloadInfoFrmDeviceToBuf(String DevName, Int32 intDeviceType, Int32 intActivePage, Int32 num1, Int32 num2)//num1、num2 : scene number
        {
            // DevName must contain a backslash, or indexing [1] throws.
            string TipDetail = DevName.Split('\\')[1].Trim();

            //name\tipdetail
            DevName = DevName.Split('\\')[0].Trim();

            //get subnet id and device id
         
            Byte boySubnetID = Byte.Parse(DevName.Split('-')[0].ToString());
            // The text before the backslash must be "subnet-device" with both numbers from 0 to
            // 255; "1-23" gives subnet 1 and device 23, and anything else makes Byte.Parse throw.
            Byte boyDeviceID = Byte.Parse(DevName.Split('-')[1].ToString());


            //Get Device Name
            if (CsConst.isBackUp)//if get from device, name is necessary.Command used:SubnetDeviceReadModuleName =0x000E
            {
            
                // On success the reply is in CsConst.myReceiveTmp.myRevBuf, and the 20 bytes from
                // offset 25 hold the name.
                if (CsConst.mySends.AddBufToSndList(null, 0x000E, boySubnetID, boyDeviceID, false,true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),this.DevicestrIP,0))
                {
                    Byte[] tmpDevName = new Byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        tmpDevName[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    this.strName = boySubnetID.ToString() + "-" + boyDeviceID.ToString() + "\\" + HDLPF.Byte2String(tmpDevName);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            if (intActivePage == 0 || intActivePage == 1)
            {
                if (CsConst.mySends.AddBufToSndList(null, 0x3382, boySubnetID, boyDeviceID, false,true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),this.DevicestrIP,0))//put the message into the default sending pipeline
                {
                    // The mode is the reply byte at offset 25.
                    bytMode = CsConst.myReceiveTmp.myRevBuf[25 ];
          
                    if (bytMode > 1)
                        bytMode =0;
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

            }
     

            if (intActivePage == 0 || intActivePage == 2)
            {
                // Adds a button for each missing ID from 1 to 11 and keeps buttons already in the
                // list.
                int myButNums = 11;
                if (this.myKeys == null)
                    this.myKeys = new List<RENVETOButton>();
                // With IDs 1, 2 and 4 present, i = 2 finds no ID 3 and inserts it at index 2,
                // giving 1, 2, 3, 4; the loop then goes on to add 5 to 11.
                for (int i = 0; i < myButNums; i++)
                {
                    bool Flags = true;
                    for (int j = 0; j < this.myKeys.Count; j++)
                    {
                        if (this.myKeys[j].ID == Convert.ToByte(i + 1))
                        {
                            Flags = false;
                            break;
                        }
                    }
                    if (Flags)
                    {
                        RENVETOButton tmpRENVETOButton = new RENVETOButton();
                        tmpRENVETOButton.Remark = "";
                        tmpRENVETOButton.ID = Convert.ToByte(i + 1);
                        this.myKeys.Insert(i, tmpRENVETOButton);
                    }
                }
                // Reads the remark of every button in the list, including any beyond ID 11;
                // progress runs 2 + i, so 2 to 12 for eleven buttons.
                for (int i = 0; i < this.myKeys.Count; i++)
                {
                    if (!this.myKeys[i].ReadButtonRemark(boySubnetID, boyDeviceID, intDeviceType, true, 0,this.DevicestrIP))
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2 +i);
                }
            }

            if (intActivePage == 0 || intActivePage == 3)
             {
                int myUVNumsl = 11;//11 scenes

                if (this.myScenesInfo == null)
                    this.myScenesInfo = new List<ScenesInfo>();

                for (int i = 0; i < myUVNumsl; i++)
                {
                    bool Flags = true;
                    for (int j = 0; j < this.myScenesInfo.Count; j++)
                    {
                        if (this.myScenesInfo[j].ID == Convert.ToByte(i + 1))
                        {
                            Flags = false;
                            break;
                        }
                    }
                    if (Flags)
                    {
                        ScenesInfo tmpUV = new ScenesInfo();
                        tmpUV.ID = Convert.ToByte(i + 1);
                        this.myScenesInfo.Insert(i, tmpUV);
                    }
                }
                for (int i = 0; i < this.myScenesInfo.Count; i++)
                {
                    // In backup mode every scene is read; otherwise only the scene whose ID equals
                    // num1 is read, so num1 = 3 reads scene 3 alone.
                    if (CsConst.isBackUp || this.myScenesInfo[i].ID == Convert.ToByte(num1))
                    {
                        int myNumsl = 12;//config 12 scene commands per scene
                        // A fresh list means targets from an earlier read are not kept beside the
                        // new ones.
                        this.myScenesInfo[i].KeyTargets = new List<UVCMD.ControlTargets>();
                        if (!this.myScenesInfo[i].readTargetInfo(boySubnetID, boyDeviceID, intDeviceType, true,0, myNumsl, this.DevicestrIP))
                        {
                            return false;
                        }
                        // For eleven scenes, progress runs from 12 to 22.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(12 +i);
                    }
                }
             }

            // Reports 100 whichever page was handled.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }



        /// <summary>
        /// Writes the buffered fields back to the device, page by page, and returns false at the
        /// first write that fails. For page 0 or 2 myKeys must not be null, and for page 0 or 3
        /// myScenesInfo must not be null.
        /// </summary>
        public bool UploadInfosToDevice(String DevName, Int32 intDeviceType, Int32 intActivePage, Int32 num1, Int32 num2)//num1、num2 : scene number
        {
            string TipDetail = DevName.Split('\\')[1].Trim();

            //name\tipdetail
            DevName = DevName.Split('\\')[0].Trim();

          
            Byte boySubnetID = Byte.Parse(DevName.Split('-')[0].ToString());
            Byte boyDeviceID = Byte.Parse(DevName.Split('-')[1].ToString());


          //set device name
            if (CsConst.isRestore)
             {
                 // In restore mode the text after the backslash becomes the device's remark before
                 // any page is written.
                 if (RENVETOSysPF.ModifyDeviceMainRemark(boySubnetID, boyDeviceID, TipDetail, intDeviceType, this.DevicestrIP))
                 {
                     HDLUDP.TimeBetwnNext(20);
                 }
                 else
                 {
                     return false;
                 }
             }
       
            //Basic information
            byte[] tmpRevBuf = null;
            if (intActivePage == 0 || intActivePage == 1)
            {
                tmpRevBuf = new byte[1];
                tmpRevBuf[0] = bytMode;

                if (CsConst.mySends.AddBufToSndList(tmpRevBuf, 0x3380, boySubnetID, boyDeviceID, false,true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),this.DevicestrIP,0))//put the data into the default sending pipeline
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    return false;
                }
            
                
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                // Unlike the download, no missing IDs are added here; exactly the buttons in the
                // list are written.
                for (int i = 0; i < this.myKeys.Count; i++)
                {
                    if (!this.myKeys[i].ModifyButtonRemark(boySubnetID, boyDeviceID, intDeviceType, true, 0,this.DevicestrIP))
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2 + i);
                }
            }

            if (intActivePage == 0 || intActivePage == 3)
            {
                for (int i = 0; i < this.myScenesInfo.Count; i++)
                {
                    // Restore mode writes every scene; otherwise only the scene whose ID equals
                    // num1 is written.
                    if (CsConst.isRestore || this.myScenesInfo[i].ID == Convert.ToByte(num1))
                    {
                        if (!this.myScenesInfo[i].SaveTargetInfo(boySubnetID, boyDeviceID, intDeviceType, true, 0, this.DevicestrIP))
                        {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(12 + i);
                    }

                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }




        /// <summary>
        /// Adds no members; scenes use the inherited KeyTargets, readTargetInfo and SaveTargetInfo.
        /// </summary>
        [Serializable]
        public class ScenesInfo : RENVETOButton
        {
        }






    }









    

    public static class MC01L1DeviceTypeList
    {
        /// <summary>
        /// Device type codes grouped for this class.
        /// </summary>
        public static readonly Int32[] allMC01L1DeviceTypeList = { 0x1900, 0x1901 };
    }
}
