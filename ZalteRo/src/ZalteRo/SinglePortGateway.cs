/*
 * Reads and writes one gateway port's settings over the device protocol. Each call builds a short
 * payload of the port number plus a selector byte and passes it to the shared sender
 * CsConst.mySends. Reads use command 0x1384, or 0x1380 for flow counts, and when the send reports
 * success they copy fixed offsets of the shared reply buffer CsConst.myReceiveTmp.myRevBuf into
 * public fields. Writes use 0x1382 and send those same fields back, so a caller reads into an
 * instance, edits the fields, then calls the matching Modify method. The nested FilterInfo does
 * the same for one numbered filter entry of a port.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
      /// <summary>
      /// Holds the settings of one port. bPort is set by the caller, because every method takes the
      /// port number as a parameter instead of reading bPort.
      /// </summary>
      [Serializable]
      public class SinglePortGateway
      {

            /// <summary>
            /// Get port and filter enable.
            /// </summary>
            public void ReadPortAndFilterEnable(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
            {
                  try
                  {
                        // Selector 0 asks for the enable flags. The same read command with
                        // selector 1 returns the start and end numbers, and with a filter number
                        // it returns that filter.
                        byte[] data = new byte[] { Port, 0 };
                        // On a false return or an exception the fields keep their earlier values,
                        // so the caller only sees a failed read as unchanged data.
                        if (CsConst.mySends.AddBufToSndList(data, 0x1384, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                        {
                              // Bytes 27 and 28 of the reply hold the two flags, in the same order
                              // the write payload sends them.
                              bPortEnable = CsConst.myReceiveTmp.myRevBuf[27];
                              bFilterEnable = CsConst.myReceiveTmp.myRevBuf[28];
                              HDLUDP.TimeBetwnNext(50);
                        }
                        else
                              return;
                  }
                  catch { }
            }
            public bool ModifyPortAndFilterEnable(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
            {
                  bool bFlag = false;
                  try
                  {
                        // Payload mirrors the read: port, selector 0, the two flags, then a
                        // trailing zero. The Port argument is sent, not bPort.
                        byte[] data = new byte[] { Port, 0, bPortEnable, bFilterEnable, 0 };
                        // Returns false both when the sender reports failure and when it throws.
                        bFlag = CsConst.mySends.AddBufToSndList(data, 0x1382, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
                  }
                  catch { return bFlag; }
                  return bFlag;
            }
            /// <summary>
            /// Get start and end devices number.
            /// </summary>
            public void ReadStartAndEndDevicesNumber(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
            {
                  try
                  {
                        // Selector 1 selects the start and end numbers under the same read command
                        // used for the enable flags.
                        byte[] data = new byte[] { Port, 1 };
                        if (CsConst.mySends.AddBufToSndList(data, 0x1384, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                        {
                              bStartDeviceNum = CsConst.myReceiveTmp.myRevBuf[27];
                              bEndDeviceNum = CsConst.myReceiveTmp.myRevBuf[28];
                              HDLUDP.TimeBetwnNext(50);
                        }
                        else
                              return;
                  }
                  catch { }
            }
            public bool ModifyStartAndEndDevicesNumber(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
            {
                  bool bFlag = false;
                  try
                  {
                        // Sends the start and end numbers held in the fields, so they must be read
                        // or set before this call.
                        byte[] data = new byte[] { Port, 1, bStartDeviceNum, bEndDeviceNum, 0 };
                        bFlag = CsConst.mySends.AddBufToSndList(data, 0x1382, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
                  }
                  catch { return bFlag; }
                  return bFlag;
            }
            /// <summary>
            /// Get port flow.
            /// </summary>
            public void ReadPortFlow(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
            {
                  try
                  {
                        // Flow has its own read command 0x1380, and the selector byte is sent as
                        // 0.
                        byte[] data = new byte[] { Port, 0 };
                        if (CsConst.mySends.AddBufToSndList(data, 0x1380, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                        {
                              // Each part is a 16-bit count, high byte first: 0x01,0x2C gives
                              // 300.
                              bPortFlowInteger = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                              bPortFlowDouble = CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
                              // Only this read path goes through
                              // HDLPF.InitialBufferAndWait300Mseconds, while the others call
                              // HDLUDP.TimeBetwnNext(50).
                              HDLPF.InitialBufferAndWait300Mseconds();
                        }
                        else
                              return;
                  }
                  catch { }
            }

            /// <summary>
            /// Port index assigned by SixPortGateway when it builds its lists; no method here
            /// changes it.
            /// </summary>
            public byte bPort;
            public byte bStartDeviceNum;
            public byte bEndDeviceNum;

            public byte bPortEnable = 0;
            public byte bFilterEnable = 0;
            /// <summary>
            /// These two are ints despite the b prefix, because they hold the 0 to 65535 counts
            /// combined in ReadPortFlow.
            /// </summary>
            public int bPortFlowInteger = 0;
            public int bPortFlowDouble = 0;

            /// <summary>
            /// Stays null for entries built on the enable/number path; SixPortGateway fills it only
            /// for entries of its filter list.
            /// </summary>
            public List<FilterInfo> myFilterInfo = null;
            
            /// <summary>
            /// One filter entry of a port; the filter number takes the selector position in the
            /// shared read and write commands.
            /// </summary>
            [Serializable]
            public class FilterInfo
            {

                  public void ReadPortFilterInfo(byte SubNetID, byte DeviceID, byte Port, byte FilterNO, int DeviceType, string strIP)
                  {
                        try
                        {
                              // FilterNO goes where the other reads put selector 0 or 1.
                              byte[] data = new byte[] { Port, FilterNO };
                              if (CsConst.mySends.AddBufToSndList(data, 0x1384, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                              {
                                    // Byte 26 echoes the filter number, so bFilterNO comes from
                                    // the reply rather than from the FilterNO argument. Bytes 27
                                    // to 29 follow in payload order.
                                    bFilterNO = CsConst.myReceiveTmp.myRevBuf[26];
                                    bFilterDeviceNum = CsConst.myReceiveTmp.myRevBuf[27];
                                    bOperationCodeHigh = CsConst.myReceiveTmp.myRevBuf[28];
                                    bOperationCodeLow = CsConst.myReceiveTmp.myRevBuf[29];
                                    HDLUDP.TimeBetwnNext(50);
                              }
                              else
                                    return;
                        }
                        catch { }
                  }
                  public bool ModifyPortFilterInfo(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
                  {
                        bool bFlag = false;
                        try
                        {
                              // Sends the stored filter number as selector, followed by the device
                              // number and the operation code high byte then low byte.
                              byte[] data = new byte[] { Port, bFilterNO, bFilterDeviceNum, bOperationCodeHigh, bOperationCodeLow };
                              bFlag = CsConst.mySends.AddBufToSndList(data, 0x1382, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
                        }
                        catch { return bFlag; }
                        return bFlag;
                  }

                  public byte bFilterNO;
                  public byte bFilterDeviceNum;
                  public byte bOperationCodeHigh;
                  public byte bOperationCodeLow;
            };
      }//SinglePortGateway end.
}
