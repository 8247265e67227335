/*
 * Holds a device's configuration in public fields and nested serializable types, and reads or
 * writes parts of it by sending numbered commands through CsConst.mySends.AddBufToSndList to the
 * device named by bytSubID, bytDevID and DevicestrIP. The Read methods send a request and, when
 * AddBufToSndList reports success, copy bytes out of CsConst.myReceiveTmp.myRevBuf into fields.
 * The Modify methods pack those same fields into payloads and send them back. Several sends set
 * the shared static flags CsConst.isCheckF5orF8, IsCheckParam1 or IsCheckParam2, along with
 * bytParam1 and bytParam2, before the call and clear them afterwards. The third-party reads depend
 * on order: ReadThridPartModuleEanble rebuilds thirdPartConfig.myPanel, and
 * ReadThridPartModuleAddress then fills the address and port of each panel already in that list,
 * while GetChannelUsed recomputes which channels the configured air conditioners occupy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Device.Location;
using System.Net.Sockets;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class HotelModule2nd: RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Clears isSelectded on every channel whose ChannelType equals iChannelType. For type 3 it
        /// then sets the flag again on each type-3 channel that some entry of Acs names in its
        /// wiring. Channels of other types keep their flags untouched, nothing is returned, and an
        /// exception anywhere in the body is caught and simply ends the pass.
        /// </summary>
        private void GetChannelUsed(int iChannelType, int iSmallType)
        {
            try
            {
                // Without a channel list there is nothing to clear or mark, so the method ends
                // before Acs is looked at.
                if (Channels == null)
                {
                    return;
                }
                // Clearing first makes the result depend only on the current Acs list, so a
                // channel that no air conditioner references any more does not stay selected from
                // an earlier pass.
                for (int i = 0; i < Channels.Count; i++)
                {
                    if (Channels[i].ChannelType == iChannelType)
                    {
                        Channels[i].isSelectded = false;
                    }
                }

                if (iChannelType == 1)
                {
                    if (DimmersAndRelays != null && DimmersAndRelays.Count != 0)
                    {
                        for (int i = 0; i < DimmersAndRelays.Count; i++)
                        {
                            if (DimmersAndRelays[i].iDeviceSmallType == 1 ||
                                DimmersAndRelays[i].iDeviceSmallType == 2)
                            {

                            }
                        }
                    }
                }
                if (iChannelType == 2)
                {

                }
                if (iChannelType == 3)
                {
                    // A null or empty Acs leaves every type-3 channel in the cleared state set by
                    // the loop above.
                    if (Acs != null && Acs.Count != 0)
                    {

                        for (int i = 0; i < Acs.Count; i++)
                        {
                            // Only the wiring object that matches iDeviceSmallType is read; the
                            // other layout objects on the same ACProperty are ignored even though
                            // they exist.
                            ACProperty temp = Acs[i];
                            RCU2ndChannel temp1 = null;
                            // Each lookup takes the first channel whose ID equals the stored
                            // channel number and marks it only if it is a type-3 channel, so a
                            // number that points at a channel of another type, or at no channel,
                            // changes nothing. Example: TPAC1.HighWindChannelNo = 4 and Channels
                            // holding ID 4 with ChannelType 3 sets that entry's isSelectded to
                            // true; if ID 4 had ChannelType 1 its flag would be left as it was.
                            if (temp.iDeviceSmallType == 1) //two pipe ac
                            {
                                // The channel numbers are bytes with no special "unused" value
                                // here, so a stored 0 still triggers a lookup and marks a type-3
                                // channel with ID 0 if one exists.
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC1.HighWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC1.MediumWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC1.LowWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC1.OpenAndCloseChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                            }
                            else if (temp.iDeviceSmallType == 2) //two pipe ac
                            {
                                // Same lookup over the five channel numbers of TPAC2, which has
                                // separate open and close channels where TPAC1 has a single
                                // combined one.
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC2.HighWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC2.MediumWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC2.LowWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC2.OpenChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.TPAC2.CloseChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                            }
                            else if (temp.iDeviceSmallType == 3)//four pipe ac
                            {
                                // FPAC1 contributes high, medium and low wind channels plus one
                                // cold and one hot valve channel, each passed through the same
                                // type-3 check.
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC1.HighWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels                                          
                                         where p.ID == temp.FPAC1.MediumWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC1.LowWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC1.ColdValveChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC1.HotValveChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                            }
                            else if (temp.iDeviceSmallType == 4)//four pipe ac
                            {
                                // FPAC2 contributes seven channel numbers, with separate open and
                                // close channels for each valve, and all seven go through the same
                                // type-3 check.
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.HighWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.MediumWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.LowWindChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.ColdValveCloseChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.ColdValveOpenChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.HotValveCloseChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                                temp1 = null;
                                temp1 = (from p in Channels
                                         where p.ID == temp.FPAC2.HotValveOpenChannelNo
                                         select p).FirstOrDefault();
                                if (temp1 != null)
                                {
                                    if (temp1.ChannelType == 3)
                                    {
                                        temp1.isSelectded = true;
                                    }
                                }
                            }
                            else if (temp.iDeviceSmallType == 5) //external ac
                            {

                            }
                            else if (temp.iDeviceSmallType == 6) //external ir ac
                            {

                            }
                        }
                    }
                }
                if (iChannelType == 4)
                {

                }
                if (iChannelType == 5)
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Read the start address and length of sub-module area and target area
        /// </summary>
        /// <returns></returns>
        public bool ReadSubModuleStartAddressInformation()
        {
            // Reset before the request so that a failed send leaves 0 rather than a value from an
            // earlier read.
            bStartAddress = 0;
            try
            {
                byte[] temp = null;
                // The request carries no payload; on success only the reply byte at index 25 of
                // myRevBuf is kept, and a false from AddBufToSndList makes the method return
                // false.
                if (CsConst.mySends.AddBufToSndList(temp, 58864, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    this.bStartAddress = CsConst.myReceiveTmp.myRevBuf[25];
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }
            // Reached after a successful read and also after a caught exception, so a true result
            // alone does not show that bStartAddress came from the device.
            return true;
        }

        /// <summary>
        /// Modify  the start address and length of sub-module area and target area
        /// </summary>
        /// <returns></returns>
        public bool ModifySubModuleStartAddressInformation()
        {
            try
            {
                // The payload is the single byte currently in bStartAddress, normally filled by
                // ReadSubModuleStartAddressInformation or by a later edit of that field.
                byte[] temp = new byte[] { this.bStartAddress };
                // The shared flag is on only for this send and is turned off on both the success
                // and the failure path, so later sends queued through CsConst.mySends do not run
                // with it set.
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(temp, 58866, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Read the output type,normal open (0x00) or normal close (0x01)? and delay of doorbell control module
        /// </summary>
        /// <returns></returns>
        public bool ReadDoorbellInformation()
        {
            try
            {
                // A fresh 4-byte array replaces the old one before the request, so after a failed
                // send DoorbellInformation holds four zeros instead of earlier data.
                DoorbellInformation = new byte[4];
                byte[] temp = null;
                if (CsConst.mySends.AddBufToSndList(temp, 8341, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    // Copies the four reply bytes starting at index 25, in the order received.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, DoorbellInformation, 0, 4);
                }
                else
                    return false;
            }
            catch
            {
            }
            // As with the start-address read, true follows both a completed copy and a caught
            // exception.
            return true;
        }

        /// <summary>
        /// Modify the output type,normal open (0x00) or normal close (0x01)? and delay of doorbell control module
        /// </summary>
        /// <returns></returns>
        public bool ModifyDoorbellInformation()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                // Sends the DoorbellInformation array exactly as it is, so its length and contents
                // are whatever ReadDoorbellInformation or the caller last left there; the flag
                // handling matches ModifySubModuleStartAddressInformation.
                if (CsConst.mySends.AddBufToSndList(this.DoorbellInformation, 8343, bytSubID, bytDevID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else {CsConst.isCheckF5orF8 = false; return false;}
                CsConst.isCheckF5orF8 = false;
            }
            catch
            {
            }
            return true;
        }


        /// <summary>
        /// Read 485 port configuration
        /// </summary>
        /// <returns></returns>
        public bool Read485PortConfig()
        {
            try
            {

                // The config object is created only when missing, but my485 is always replaced, so
                // each call rebuilds the port list from the device and keeps nothing from a
                // previous read.
                if (thirdPartConfig == null) thirdPartConfig = new thirdPartModuleList();
                thirdPartConfig.my485 = new List<port485Config>();
                // i is the number of ports queried; the loop asks for ports 1 and 2 in turn.
                byte i = 2;
                byte[] temp = new byte[1];
                for (int j = 1; j <= i; j++)
                {
                    // Each request carries the port number as its only payload byte, and
                    // CsConst.bytParam1 is set to that same number together with IsCheckParam1
                    // before the send.
                    CsConst.IsCheckParam1 = true;
                    temp[0] = (byte)j;
                    CsConst.bytParam1 = temp[0];
                    // A failed send returns false at once, leaving in my485 the ports already
                    // read, so after a failure on port 2 the list still holds port 1.
                    if (CsConst.mySends.AddBufToSndList(temp, 25875, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP, 0))
                    {
                        port485Config temp1 = new port485Config();
                        // Reply layout read here: byte 26 is the function, byte 27 a bit mask, and
                        // the variable-length list follows from byte 28.
                        temp1.function = CsConst.myReceiveTmp.myRevBuf[26];
                        temp1.bitEnable = CsConst.myReceiveTmp.myRevBuf[27];
                        // length counts the set bits among the mask's eight bits, and that many
                        // bytes are copied into BrandAndModels. Example: bitEnable = 0x05 has bits
                        // 0 and 2 set, so length is 2 and myRevBuf[28] and myRevBuf[29] are
                        // copied.
                        int length = 0;
                        for (int k = 0; k < 8; k++)
                        {
                            if (RENVETOSysPF.GetBit(temp1.bitEnable, k) == 1)
                            {
                                length += 1;
                            }
                        }

                        temp1.BrandAndModels = new byte[length];
                        // A zero mask gives an empty array rather than null, which
                        // Modify485PortConfig relies on when it reads BrandAndModels.Length.
                        if (temp1.BrandAndModels.Length != 0)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, temp1.BrandAndModels, 0, length);
                        }
                        // Entries are added in port order, so index 0 of my485 is port 1 and index
                        // 1 is port 2, the same numbering Modify485PortConfig rebuilds from list
                        // position.
                        thirdPartConfig.my485.Add(temp1);
                        CsConst.IsCheckParam1 = false;
                    }
                    else return false;
                    // Progress is 50 + j * 7, giving 57 after port 1 and 64 after port 2, and is
                    // reported only while the shared background worker is running.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(50 + j * 7);
                }
            }
            catch
            {
                // Unlike the start-address and doorbell reads, an exception here makes the method
                // return false.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Modify 485 port configuration
        /// </summary>
        /// <returns></returns>
        public bool Modify485PortConfig()
        {
            try
            {
                // With nothing read yet there is nothing to write, and the method reports success
                // without sending.
                if (thirdPartConfig == null) return true;
                if (thirdPartConfig.my485 == null) return true;
                byte[] temp = new byte[4];
                byte i = 1;
                // i numbers the entries from 1 in list order, matching the port numbers
                // Read485PortConfig used when it filled the list.
                foreach (port485Config Info in thirdPartConfig.my485)
                {
                    // Payload is port number, function, bit mask, then the BrandAndModels bytes;
                    // BrandAndModels must be non-null. Example: an entry with three brand bytes
                    // gives a 6-byte payload [port, function, mask, b0, b1, b2].
                    temp = new byte[3 + Info.BrandAndModels.Length];
                    temp[0] = i;
                    temp[1] = Info.function;
                    temp[2] = Info.bitEnable;
                    if (Info.BrandAndModels.Length != 0) Array.Copy(Info.BrandAndModels, 0, temp, 3, Info.BrandAndModels.Length);
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = temp[0];
                    // Each port is its own send, and the first failure returns false, so later
                    // ports are not written.
                    if (CsConst.mySends.AddBufToSndList(temp, 25877, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP, 0))
                    {
                        CsConst.IsCheckParam1 = false;
                    }
                    else return false;
                    // Progress is reported at the fixed value 85 after each port rather than as a
                    // running count.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(85);
                    i += 1;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read Third party device enable
        /// </summary>
        /// <returns></returns>
        public bool ReadThridPartModuleEanble()
        {
            try
            {
                // Replacing myPanel drops any addresses and ports read earlier, so
                // ReadThridPartModuleAddress has to run after this method to fill them for the new
                // list.
                if (this.thirdPartConfig == null) thirdPartConfig = new thirdPartModuleList();
                this.thirdPartConfig.myPanel = new List<thirdPartModule>();
                byte[] temp = null;
                if (CsConst.mySends.AddBufToSndList(temp, 25866, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP, 0))
                {
                    // The panel count comes from the reply itself, as byte 16 minus 11. Example:
                    // myRevBuf[16] = 15 gives 4 panels, whose enable bytes are read from indexes
                    // 25 to 28.
                    byte iLen = (byte)(CsConst.myReceiveTmp.myRevBuf[16] - 11);
                    for (int i = 0; i < iLen; i++)
                    {
                        thirdPartModule temp1 = new thirdPartModule();
                        // Each new panel gets only its enable byte; address and bPort stay at
                        // their defaults until the address read fills them.
                        temp1.enable = CsConst.myReceiveTmp.myRevBuf[25 + i];
                        this.thirdPartConfig.myPanel.Add(temp1);
                    }
                }
                else return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Modify the Third party device enable 
        /// </summary>
        /// <returns></returns>
        public bool ModifyThridPartModuleEanble()
        {
            try
            {
                // Nothing read means nothing to write, so the method returns true without a send.
                if (this.thirdPartConfig == null) return true;
                if (this.thirdPartConfig.myPanel == null) return true;
                // One byte per panel in list order, so the payload length equals the panel count
                // and position k carries panel k's enable value.
                byte[] temp = new byte[thirdPartConfig.myPanel.Count];
                byte i = 0;
                foreach (thirdPartModule ThridPartInfo in this.thirdPartConfig.myPanel)
                {
                    temp[i] =ThridPartInfo.enable;
                    i += 1;
                }
                // All panels go out in a single send, unlike the address write, which sends one
                // panel at a time.
                if (CsConst.mySends.AddBufToSndList(temp, 25868, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP, 0))
                {
                    // Both shared flags are cleared after a successful send, though neither is set
                    // in this method.
                    CsConst.isCheckF5orF8 = false;
                    CsConst.IsCheckParam1 = false;
                }
                else return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(85);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read the Third party device 485 communication address 
        /// </summary>
        /// <returns></returns>
        public bool ReadThridPartModuleAddress()
        {
            try
            {
                // With no config object yet, an empty one is created and success is returned with
                // no request, since there are no panels to ask about.
                if (thirdPartConfig == null)
                {
                    thirdPartConfig = new thirdPartModuleList();
                    thirdPartConfig.myPanel = new List<thirdPartModule>();
                    return true;
                }
                // The same 2-byte buffer is reused for every panel, with both bytes overwritten on
                // each pass.
                byte[] temp = new byte[2];
                for (byte i = 0; i < thirdPartConfig.myPanel.Count; i++)
                {
                    // Each request is [2, panel number], with numbering starting at 1 for
                    // myPanel[0]; bytParam1 and bytParam2 mirror those two bytes while
                    // IsCheckParam2 is set.
                    temp[0] = 2;
                    temp[1] = (byte)(i + 1);
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = temp[0];
                    CsConst.bytParam2 = temp[1];
                    if (CsConst.mySends.AddBufToSndList(temp, 25870, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP, 0))
                    {
                        // The address arrives as two bytes, high byte first. Example: myRevBuf[27]
                        // = 0x01 and myRevBuf[28] = 0x2C give 1 * 256 + 44 = 300.
                        this.thirdPartConfig.myPanel[i].address = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                        // The port byte is stored as received; ModifyThridPartModuleAddress later
                        // writes back only panels whose port is 1 or 2.
                        this.thirdPartConfig.myPanel[i].bPort = CsConst.myReceiveTmp.myRevBuf[29];
                        CsConst.IsCheckParam2 = false;
                    }
                    else
                    {
                        // The flag is reset before returning false so that the failure does not
                        // leave it set for other sends.
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Modify the Third party device 485 communication address 
        /// </summary>
        /// <returns></returns>
        public bool ModifyThridPartModuleAddress()
        {
            try
            {
                // As in the other Modify methods, a missing or empty panel list counts as success
                // with nothing sent.
                if (thirdPartConfig == null) return true;
                if (thirdPartConfig.myPanel == null || thirdPartConfig.myPanel.Count == 0) return true;
                // Payload layout is [2, panel number, address high, address low, port], and the
                // same 5-byte buffer is refilled for every panel.
                byte[] temp = new byte[5];
                byte FatherID = 2;
                byte SubID = 1;
                foreach (thirdPartModule ThridPartInfo in thirdPartConfig.myPanel)
                {
                    temp[0] = FatherID;
                    temp[1] = SubID;
                    temp[4] = ThridPartInfo.bPort;
                    // Panels whose port is outside 1 and 2 are skipped without a send. SubID is
                    // still advanced for them, so each panel keeps its own index.
                    if (ThridPartInfo.bPort < 1 || ThridPartInfo.bPort > 2)
                    {
                        SubID += 1;
                        continue;
                    }
                    // Splits the address back into the two bytes ReadThridPartModuleAddress
                    // combined. Example: address 300 gives temp[2] = 1 and temp[3] = 44.
                    temp[2] = (byte)(ThridPartInfo.address / 256);
                    temp[3] = (byte)(ThridPartInfo.address % 256);
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = temp[0];
                    CsConst.bytParam2 = temp[1];
                    // Panels are written one at a time; the first failed send returns false and
                    // leaves the later panels unwritten.
                    if (CsConst.mySends.AddBufToSndList(temp, 25872, bytSubID, bytDevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP, 0))
                    {
                        CsConst.IsCheckParam2 = false;
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    SubID += 1;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(85);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #region Read and Modify Function
        public byte[] sMachineCode = new byte[8];       //logic serial number
        public byte[] IpAddress = new byte[4];
        public byte[] RouteIp = new byte[4];
        public byte[] IpMac = new byte[6];
        public byte[] MaskIp = new byte[4];
        public bool[] MyRead2UpFlags = new bool[20];
        public bool isBroadcastTime = false;
        public byte[] DateTimeAry = new byte[7];
        public bool isUsedOtherBus = false;
        public byte bytUsedOtherBusNo = 0;

        /// <summary>
        /// Start and end are kept as separate month and day bytes, and nothing in the type checks
        /// that they form a real date or that the start comes first.
        /// </summary>
        [Serializable]
        public class SeasonStartAndEnd
        {
            public byte StartMonth;
            public byte StartDay;
            public byte EndMonth;
            public byte EndDay;


        }
        public byte[] arayUVStaus = new byte[72];
        public byte[] arayFunctionEnable = new byte[10];
        //channel
        [Serializable]
        public class RCU2ndChannel
        {
            /// <summary>
            /// ID is what GetChannelUsed compares against the channel numbers stored in an AC's
            /// wiring objects, and ChannelType must be 3 for such a match to set isSelectded.
            /// </summary>
            public int ID;
            public string Remark;
            public byte ChannelType;
            public bool isSelectded;
            public bool isSaveChannelValue;

        }
        /// <summary>
        /// Starts as null rather than an empty list; GetChannelUsed returns at once until a list is
        /// assigned.
        /// </summary>
        public List<RCU2ndChannel> Channels = null;
        //end

        
        //bus channel
        [Serializable]
        public class RCU2ndBusChannel
        {
            /// <summary>
            /// Unlike RCU2ndChannel, this type refers to a channel through the bytSub, bytDev and
            /// bytChannel bytes rather than only through a local ID.
            /// </summary>
            public int ID;
            public string Remark;
            public bool Enable;
            public byte ChannelType;
            public byte bytSub;
            public byte bytDev;
            public byte bytChannel;
            public bool isSelected;
            public bool isSaveBusChannelValue;
            public bool isSaveChannelType;

        }
        //end

        public List<MS04Key> MSKeys = null;

        //system
        public byte bObtainPower = 0;
        public bool isSaveObtainPower = false;

        public int bytNoCardDetectionDelayTime = 0;
        public int bytContinuousUnattendedDetectionTime = 0;
        public int bytContinuousDetectionTime = 0;
        public int bytOutDoorDelayTime = 0;
        //end

        public List<NewIR.NewIRCode> IRCodes = null;
        public List<UVCMD.IRCode> IRKeys = null;

        /// <summary>
        /// GetChannelUsed walks this list in order and reads each entry's wiring according to its
        /// iDeviceSmallType.
        /// </summary>
        public List<ACProperty> Acs = new List<ACProperty>();
        /// <summary>
        /// Every wiring variant is created along with the ACProperty, so code that picks one by
        /// iDeviceSmallType can read its fields without a null check, as long as none has been set
        /// to null afterwards.
        /// </summary>
        [Serializable]
        public class ACProperty
        {
            public int ID;
            public string Remark;
            public bool Enable;
            public int iDeviceLargeType;//large 
            public int iDeviceSmallType;//small
            public TwoPipeAirConditioner1 TPAC1 = new TwoPipeAirConditioner1();
            public TwoPipeAirConditioner2 TPAC2 = new TwoPipeAirConditioner2();
            public FourPipeAirConditioner1 FPAC1 = new FourPipeAirConditioner1();
            public FourPipeAirConditioner2 FPAC2 = new FourPipeAirConditioner2();
            public ExternalAC ExternalAc = new ExternalAC();
            public IRACC iRACC = new IRACC();
            public ACOf485 ac485 = new ACOf485();
            public IRAC irac = new IRAC();
            public bool isSaveAcInfo = false;
        }
        [Serializable]
        public class ACOf485
        {
            public byte add1;
            public byte add2;
            public byte port;
        }
        [Serializable]
        public class IRAC
        {
            public byte iracno;
        }
        [Serializable]
        public class TwoPipeAirConditioner1
        {
            private byte _SwitchDelay;
            private byte _Speeddelay;
            public byte HighWindChannelNo;
            public byte MediumWindChannelNo;
            public byte LowWindChannelNo;
            public byte OpenAndCloseChannelNo;
            /// <summary>
            /// Values above 20 or below 3 are replaced by 3, not by the nearest limit. Example: 25
            /// becomes 3, 2 becomes 3, and 10 is kept. The getter returns 0 until the setter has
            /// run once, because the backing field starts at 0.
            /// </summary>
            public byte SwitchDelay
            {
                get { return _SwitchDelay; }
                set 
                { 
                    _SwitchDelay=value;
                    if (_SwitchDelay > 20)
                    {
                        _SwitchDelay = 3;
                    }
                    if (_SwitchDelay < 3)
                    {
                        _SwitchDelay = 3;
                    }
                }
            }
            /// <summary>
            /// Follows the same rule as SwitchDelay: anything outside 3 to 20 is stored as 3, and
            /// the property reads 0 until it is first set.
            /// </summary>
            public byte Speeddelay
            {
                get { return _Speeddelay; }
                set {
                    _Speeddelay = value;
                    if (_Speeddelay > 20)
                    {
                        _Speeddelay = 3;
                    }
                    if (_Speeddelay < 3)
                    {
                        _Speeddelay = 3;
                    }
                }
            }
        }
        [Serializable]
        public class TwoPipeAirConditioner2
        {
            private byte _SwitchDelay;
            private byte _Speeddelay;
            public byte HighWindChannelNo;
            public byte MediumWindChannelNo;
            public byte LowWindChannelNo;
            /// <summary>
            /// Where TwoPipeAirConditioner1 has a single OpenAndCloseChannelNo, this layout has
            /// separate open and close channels, and GetChannelUsed checks both.
            /// </summary>
            public byte OpenChannelNo;
            public byte CloseChannelNo;
            /// <summary>
            /// Same clamping as in TwoPipeAirConditioner1: out-of-range values become 3, and the
            /// value reads 0 before the first assignment.
            /// </summary>
            public byte SwitchDelay
            {
                get { return _SwitchDelay; }
                set { 
                    _SwitchDelay=value;
                    if (_SwitchDelay > 20)
                    {
                        _SwitchDelay = 3;
                    }
                    if (_SwitchDelay < 3)
                    {
                        _SwitchDelay = 3;
                    }
                }
            }
            public byte Speeddelay
            {
                get { return _Speeddelay; }
                set { 
                    _Speeddelay = value;
                    if (_Speeddelay > 20)
                    {
                        _Speeddelay = 3;
                    }
                    if (_Speeddelay < 3)
                    {
                        _Speeddelay = 3;
                    }
                
                }
            }
        }
        [Serializable]
        public partial class FourPipeAirConditioner1
        {
            private byte _SwitchDelay;
            private byte _Speeddelay;
            public byte HighWindChannelNo;
            public byte MediumWindChannelNo;
            public byte LowWindChannelNo;
            public byte ColdValveChannelNo;
            public byte HotValveChannelNo;
            /// <summary>
            /// Clamped like the two-pipe delays: values outside 3 to 20 are stored as 3.
            /// </summary>
            public byte SwitchDelay
            {
                get
                {
                    return _SwitchDelay;
                }
                set
                {

                    _SwitchDelay = value;
                    if (_SwitchDelay > 20)
                    {
                        _SwitchDelay = 3;
                    }
                    if (_SwitchDelay < 3)
                    {
                        _SwitchDelay = 3;
                    }
                }
            }
        }
        /// <summary>
        /// These collections start empty rather than null, unlike Channels, so callers can add to
        /// them or loop over them straight away.
        /// </summary>
        public List<FanProperty> Fans = new List<FanProperty>();
        

        public List<CurtainProperty> Curtains = new List<CurtainProperty>();
        

        public List<DimmerRelayChannelProperty> DimmersAndRelays = new List<DimmerRelayChannelProperty>();

        /// <summary>
        /// The single-object properties are likewise created with the module, so they are non-null
        /// unless replaced.
        /// </summary>
        public DoorBellProperty Doorbell = new DoorBellProperty();

        public List<PIRSensorProperty> PIRSensors = new List<PIRSensorProperty>();

        public DoorsensorProperty Doorsensor = new DoorsensorProperty();

        public CardReaderProperty CardReader = new CardReaderProperty();

        public List<FHProperty> Fhs = new List<FHProperty>();
        #endregion
        public bool isFormReadAreaAndTargets = false;
        public int iDryContactCurrentSelectNo = 0;
        public int iCurrentSelectDryContactLogicMode = 255;
        public Logic myNewLogic = new Logic();
        public byte CurrentSelectDryContact = 0;        
    }
}
