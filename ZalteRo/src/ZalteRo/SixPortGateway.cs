/*
 * Backs up and restores a multi-port gateway's settings by driving SinglePortGateway reads and
 * writes over two pages. Page 1 holds each port's enable flags and start/end numbers, and page 2
 * holds per-port filter entries. DownLoadSixPortGatewayInfosToBuffer fills mySinglePortGateway and
 * myFilterInfos from the device, and UploadSixPortGatewayInfosToDevice walks the same lists to
 * send the values back. Both parse the device address from a name of the form "subnet-device\name"
 * and report progress through CsConst.calculationWorker. ReadDefaultInfo is the edit-mode-0 entry
 * that triggers a full download and hands the result to the backup store.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
      [Serializable]
      public class SixPortGateway : RenvetoDeviceBackupAndRestore
      {

            /// <summary>
            /// Page 1 entries, one per port in ascending port order; their myFilterInfo stays null.
            /// </summary>
            public List<SinglePortGateway> mySinglePortGateway = null;
            /// <summary>
            /// Page 2 entries, each holding one port's filter list. After single-port refreshes,
            /// the order follows read order rather than port number.
            /// </summary>
            public List<SinglePortGateway> myFilterInfos = null;

            /// <summary>
            /// Set per page once its download loop finishes; only indexes 0 and 1 are written in
            /// this class.
            /// </summary>
            public bool[] MyRead2UpFlags = new bool[20];

            /// <summary>
            /// Matched against intOFFlineDeviceIndex to find this device's type in the offline
            /// data.
            /// </summary>
            public int DIndex;
            public string DeviceName;

            public void ReadDefaultInfo()
            {
                  if (mySinglePortGateway == null)
                        mySinglePortGateway = new List<SinglePortGateway>();
                  if (myFilterInfos == null)
                        myFilterInfos = new List<SinglePortGateway>();

                  // Only in edit mode 0 does this look up the device type and download; otherwise
                  // it just makes sure both lists are non-null.
                  if (CsConst.MyEditMode == 0)
                  {
                        int intSixPortGateway = 0;
                        for (int j = 0; j < CsConst.myOFFlineData.Count; j++)
                        {
                              if (CsConst.myOFFlineData[j].intOFFlineDeviceIndex == DIndex)
                              {
                                    intSixPortGateway = CsConst.myOFFlineData[j].intDeviceType;
                                    break;
                              }
                        }
                        // A type of 0 means no offline entry matched DIndex, so nothing is
                        // downloaded.
                        if (intSixPortGateway != 0)
                        {
                              // isBackUp makes the download first reread the device name and
                              // rebuild myFilterInfos for all six ports. This code never clears
                              // the shared flag.
                              CsConst.isBackUp = true;

                              // Page 0 means both pages. num1 = 0 and num2 = 0 make the filter
                              // loop read only filter 1 per port.
                              DownLoadSixPortGatewayInfosToBuffer(DeviceName, intSixPortGateway, 0, 0, 0, 0);
                              RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, intSixPortGateway);
                        }
                  }
            }

            public void DownLoadSixPortGatewayInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3)
            {
                  // strDevName must look like "1-20\Name". The part before the backslash is split
                  // on '-' to give SubNetID 1 and DeviceID 20, and a missing part throws.
                  string strDeviceName = strDevName.Split('\\')[1].Trim();
                  string strNetAndDeviceID = strDevName.Split('\\')[0].Trim();
                  byte SubNetID = Convert.ToByte(strNetAndDeviceID.Split('-')[0].ToString());
                  byte DeviceID = Convert.ToByte(strNetAndDeviceID.Split('-')[1].ToString());
                  // Number of ports read on page 1, and the divisor for every progress percentage.
                  int intMaxValueFromPublicModeGroup = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);

                  if (CsConst.isBackUp)
                  {
                        // Command 14 with no payload returns the device name. 20 bytes from offset
                        // 25 become a string joined to the address, and a failed read stops the
                        // whole download before any page is read.
                        if (CsConst.mySends.AddBufToSndList(null, 14, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        {
                              byte[] b = new byte[20];
                              for (int i = 0; i < 20; i++)
                              {
                                    b[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                              }
                              DeviceName = SubNetID.ToString() + "-" + DeviceID.ToString() + "\\" + HDLPF.Byte2String(b);
                              HDLUDP.TimeBetwnNext(20);
                        }
                        else
                              return;
                  }

                  //Page 1.
                  if (intActivePage == 0 || intActivePage == 1)
                  {
                        // Page 1 always starts from an empty list, so earlier entries are dropped.
                        mySinglePortGateway = new List<SinglePortGateway>();

                        for (byte bPortNotoUpper = 0; bPortNotoUpper < intMaxValueFromPublicModeGroup; bPortNotoUpper++)
                        {
                              SinglePortGateway mySinglePorts = new SinglePortGateway();
                              mySinglePorts.bPort = bPortNotoUpper;
                              //Get port and filter enable.
                              mySinglePorts.ReadPortAndFilterEnable(SubNetID, DeviceID, bPortNotoUpper, intDeviceType, DevicestrIP);
                              //Get start and end devices number.
                              mySinglePorts.ReadStartAndEndDevicesNumber(SubNetID, DeviceID, bPortNotoUpper, intDeviceType, DevicestrIP);
                              mySinglePortGateway.Add(mySinglePorts);

                              // Progress runs from 100/max up to 100; for example, max 6 gives 16,
                              // 33, 50, 66, 83, 100. Without a busy worker the method returns
                              // here, leaving a one-port list and MyRead2UpFlags[0] unset, so a
                              // download needs a running worker.
                              if (null != CsConst.calculationWorker && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress((100 * (bPortNotoUpper + 1)) / intMaxValueFromPublicModeGroup);
                              else
                                    return;
                        }

                        MyRead2UpFlags[0] = true;
                  }

                  //Page 2.
                  if (intActivePage == 0 || intActivePage == 2)
                  {
                        // Outside backup mode an existing list is kept, so that one port can be
                        // refreshed in place.
                        if (CsConst.isBackUp || myFilterInfos == null)
                              myFilterInfos = new List<SinglePortGateway>();

                        // Page 2 always covers ports 0 to 5, independent of the page-1 port count.
                        for (byte bPortNotoUpper = 0; bPortNotoUpper < 6; bPortNotoUpper++)
                        {//6 Port.		
                              // In backup mode every port is read; otherwise only the port equal
                              // to num3.
                              if (CsConst.isBackUp || bPortNotoUpper == num3)
                              {
                                    SinglePortGateway mySinglePorts = new SinglePortGateway();
                                    mySinglePorts.bPort = bPortNotoUpper;

                                    mySinglePorts.myFilterInfo = new List<SinglePortGateway.FilterInfo>();
                                    // Reads filter numbers num1 + 1 through num2 + 1 inclusive:
                                    // num1 = 2 and num2 = 4 give filters 3, 4 and 5. If num1 >
                                    // num2, the list stays empty.
                                    for (int field = num1 + 1; field < 1 + num2 + 1; field++)
                                    {
                                          SinglePortGateway.FilterInfo filterInfoTemp = new SinglePortGateway.FilterInfo();
                                          filterInfoTemp.ReadPortFilterInfo(SubNetID, DeviceID, mySinglePorts.bPort, (byte)field, intDeviceType, DevicestrIP);

                                          mySinglePorts.myFilterInfo.Add(filterInfoTemp);

                                          // The percentage depends on the port, not the filter, so
                                          // it repeats for every filter of one port. A missing
                                          // worker again ends the method early.
                                          if (null != CsConst.calculationWorker && CsConst.calculationWorker.IsBusy)
                                                CsConst.calculationWorker.ReportProgress((100 * (mySinglePorts.bPort + 1)) / intMaxValueFromPublicModeGroup);
                                          else
                                                return;
                                    }

                                    // Any older entry for the same port is removed before the new
                                    // one is appended, keeping one entry per port.
                                    if (myFilterInfos.Find((SinglePortGateway p) => { return p.bPort == bPortNotoUpper; }) != null)
                                    {
                                          myFilterInfos.Remove(myFilterInfos.Find((SinglePortGateway p) => { return p.bPort == bPortNotoUpper; }));
                                    }
                                    myFilterInfos.Add(mySinglePorts);
                              }
                        }

                        MyRead2UpFlags[1] = true;
                  }
            }
            /// <summary>
            /// Unlike the download, progress reporting is optional here, and a missing worker does
            /// not stop the upload. Write results are not checked, so true is returned whenever
            /// parsing and the loops complete without throwing.
            /// </summary>
            public bool UploadSixPortGatewayInfosToDevice(string strDevName, int intDeviceType, int intActivePage)
            {
                  // Counts every list item, skipped ones included, and is sent as the port number.
                  // This equals bPort when the list came from the ascending page-1 download.
                  byte IsCode = 0;
                  string strDeviceName = strDevName.Split('\\')[1].Trim();
                  strDevName = strDevName.Split('\\')[0].Trim();
                  byte SubNetID = Convert.ToByte(strDevName.Split('-')[0].ToString());
                  byte DeviceID = Convert.ToByte(strDevName.Split('-')[1].ToString());
                  int intMaxValueFromPublicModeGroup = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);

                  //Page 1.
                  if (intActivePage == 0 || intActivePage == 1)
                  {
                        if (mySinglePortGateway != null)
                        {
                              foreach (SinglePortGateway item in mySinglePortGateway)
                              {
                                    if (intActivePage == 0 || intActivePage == 1)
                                    {
                                          // Entries whose port is outside the device type's range
                                          // are skipped.
                                          if (item.bPort < intMaxValueFromPublicModeGroup)
                                          {
                                                item.ModifyPortAndFilterEnable(SubNetID, DeviceID, IsCode, intDeviceType, DevicestrIP);
                                                item.ModifyStartAndEndDevicesNumber(SubNetID, DeviceID, IsCode, intDeviceType, DevicestrIP);

                                                // Page 1 fills 0 to 50 percent; with max 6 the steps
                                                // are 8, 16, 25, 33, 41, 50.
                                                if (null != CsConst.calculationWorker && CsConst.calculationWorker.IsBusy)
                                                      CsConst.calculationWorker.ReportProgress((50 * (IsCode + 1)) / intMaxValueFromPublicModeGroup);
                                          }
                                    }
                                    IsCode++;
                              }
                        }
                  }
                  //Page 2.
                  if (intActivePage == 0 || intActivePage == 2)
                  {
                        // Each filter is written with its parent entry's bPort, not with a list
                        // position.
                        for (int i = 0; i < myFilterInfos.Count; i++)
                        {
                              if (myFilterInfos[i].myFilterInfo != null && myFilterInfos[i].myFilterInfo.Count != 0)
                              {
                                    for (int j = 0; j < myFilterInfos[i].myFilterInfo.Count; j++)
                                    {
                                          myFilterInfos[i].myFilterInfo[j].ModifyPortFilterInfo(SubNetID, DeviceID, myFilterInfos[i].bPort, intDeviceType, DevicestrIP);
                                    }
                              }

                              // Page 2 adds up to 40 percent on top of 50; with max 6 and six
                              // entries the steps are 56, 63, 70, 76, 83, 90.
                              if (null != CsConst.calculationWorker && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress((40 * (i + 1)) / intMaxValueFromPublicModeGroup + 50);
                        }
                  }

                  if (null != CsConst.calculationWorker && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(100);
                  return true;
            }
      }
}
