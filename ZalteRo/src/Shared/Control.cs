/*
 * Sends bus commands and can block until a matching reply arrives. Each send builds a text key
 * from the target subnet and device, the expected reply command (the request value plus one) and
 * selected payload bytes. It then registers itself in a shared static list and resends from a
 * background thread. ManagerReceive, fed with incoming replies, builds the same kind of key and
 * releases every waiting instance whose key is equal, handing it the reply payload. Send must
 * create Packet before ini starts the thread, because the thread sends it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Shared
{
	public class Control
	{
		/// <summary>
		/// Sends with SendCount.Three and waits. It returns the payload of the matching ACK, or
		/// null if the resend loop ends with no match, because assigning SendFlag clears earlier
		/// bytes. Discovery commands set CommonPage flags first; FindGateway is cleared after the
		/// wait, but LocalPhoneFindDevice stays set.
		/// </summary>
		public static byte[] ControlBytesSendHasReturn(Command command, byte subnetID, byte deviceID, byte[] gatewayBytes, bool isShow = true)
		{
			if (command == Command.ReadDeviceLoopInfo || command == Command.ReadDeviceModul)
				SimpleControl.CommonPage.LocalPhoneFindDevice = true;

			if (command == Command.ReadGateway || command == Command.ReadGatewayProgrammingMode || command == Command.SetGateway)
			{
				SimpleControl.CommonPage.FindGateway = true;
				SimpleControl.CommonPage.LocalPhoneFindDevice = true;
			}
			Control control = new Control { IsCanShowTip = isShow };
			control.Send(new Target { IPEndPoint = SimpleControl.CommonPage.EndPoint, Command = command, SubnetID = subnetID, DeviceID = deviceID, AddData = gatewayBytes }, SendCount.Three, true);
			SimpleControl.CommonPage.FindGateway = false;
			return control.UsefulBytes;
		}

		/// <summary>
		/// This variant does not wait: it starts the thread and returns at once, so FindGateway is
		/// cleared while sending may still be in progress. A null ipEndpoint falls back to
		/// CommonPage.EndPoint, and the console line prints CommonPage.EndPoint either way.
		/// </summary>
		public static void ControlBytesSend(Command command, byte subnetID, byte deviceID, byte[] gatewayBytes, SendCount sendCount = SendCount.Three, IPEndPoint ipEndpoint = null, bool isShowTip = true)
		{
			if (command == Command.ReadDeviceLoopInfo || command == Command.ReadDeviceModul)
				SimpleControl.CommonPage.LocalPhoneFindDevice = true;

			if ((command == Command.ReadGateway || command == Command.ReadGatewayProgrammingMode || command == Command.SetGateway))
			{
				SimpleControl.CommonPage.FindGateway = true;
				SimpleControl.CommonPage.LocalPhoneFindDevice = true;
			}
			Control control = new Control { IsCanShowTip = isShowTip };
			control.Send(new Target { IPEndPoint = ipEndpoint == null ? SimpleControl.CommonPage.EndPoint : ipEndpoint, Command = command, SubnetID = subnetID, DeviceID = deviceID, AddData = gatewayBytes }, sendCount: sendCount, isWait: false);
			SimpleControl.CommonPage.FindGateway = false;
			Console.WriteLine(command.ToString() + "::" + SimpleControl.CommonPage.EndPoint.ToString());
		}

		/// <summary>
		/// 接受数据，处理控制
		/// </summary>
		/// <param name="subnetID"></param>
		/// <param name="deviceID"></param>
		/// <param name="command"></param>
		/// <param name="targetSubnetID"></param>
		/// <param name="targetDeviceID"></param>
		/// <param name="usefulBytes"></param>
		public static void ManagerReceive(byte subnetID, byte deviceID, Command command, byte targetSubnetID, byte targetDeviceID, byte[] usefulBytes, EndPoint remoteEndPoint)
		{
			try
			{
				// The prefix uses the reply's source subnet and device and its own command.
				// Requests build their key with command plus one, so an ACK matches when its
				// command value is one above the request's.
				string sendFlag = String.Format("{0},{1},{2},", subnetID, deviceID, (int)command);
				switch (command)
				{
					case Command.SendRemoteInfoToServerACK:
						// Reply bytes 1 to 8 stand in the key where the request uses its payload
						// bytes 40 to 47.
						for (int i = 1; i < 9; i++)
						{
							sendFlag += String.Format("{0}", usefulBytes[i]);
						}
						break;
					case Command.BroadcastDryContactStatus:
						sendFlag += String.Format("{0}", usefulBytes[0]);
						break;
					case Command.SetSceneACK:
						sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[1]);
						break;
					case Command.SetSeriesACK:
						sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[1]);
						break;
					case Command.DownloadInfraredACK:
					case Command.SetHotelCurtainACK:
					case Command.UpdataCurtainModelStutasACK:
						sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[1]);
						break;
					case Command.ReadLightEquipmentAllLoopBrightnessACK:
						break;
					case Command.SetSingleLightACK:
						sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[2]);
						break;

					case Command.UpLoadInfraredACK:
						sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[1]);
						break;
					case Command.ReadACModeACK:
					case Command.SetACModeACK:
					case Command.SetCommonACK:
					case Command.Serverx_FH_CMD_ACK:
					case Command.InfraredChannelControlACK:
						sendFlag += String.Format("{0}", usefulBytes[0]);

						break;
					case Command.SetArmACK:
					case Command.ReadArmACK:
					case Command.SetFoolHeatACK:
					case Command.ReadFoolHeatACK:
						sendFlag += String.Format("{0}", usefulBytes[0]);

						break;
					case Command.ReadSecurityStatusACK:
					case Command.ReadDeviceModulACK:
					case Command.ReadGatewayACK:
						// These cases replace the whole key with two payload bytes and drop the
						// prefix, as ini does for ReadSecurityStatus, ReadDeviceModul and
						// ReadGateway.
						sendFlag = String.Format("{0},{1}", usefulBytes[0], usefulBytes[1]);
						break;
					case Command.RED_HSFH_TOTAL_ACK:
					case Command.RED_HSFH_INFORMATION_ACK:
					case Command.CLEAR_SYSTEM_HISTORY_ACK:
					case Command.RED_HSRM_TOTAL_ACK:
					case Command.RED_HSRM_INFORMATION_ACK:
					case Command.ReadGatewayProgrammingModeACK:
					case Command.ReadMusicPanelEnableACK:
					case Command.SetMusicPanelEnableACK:
					case Command.ReadMusicPanelSettingACK:
					case Command.SetMusicPanelSettingACK:
					case Command.Read43FloorHeatingSettingEquipmentACK:
					case Command.Set43FloorHeatingSettingEquipmentACK:
					case Command.ReadACFloorHeatingSettingEquipmentACK:
					case Command.SetACFloorHeatingSettingEquipmentACK:
					case Command.READ_AIR_ALL_Parameter_ack:
					case Command.Set_AIR_ALL_Parameter_ack:
					case Command.ReadTerrestriaHeatRemarkACK:
					case Command.ReadFloorHeatProbeACK:
					case Command.WriteManageWirelessNetACK:
					case Command.GotoConfigModeACK:
					case Command.CheckConfigSuccessACK:
					case Command.PositioningPanelACK:
					case Command.SetGateWayModelInfoACK:
					case Command.SetGateWayModelInternetInfoACK:
					case Command.ReadGateWayModelInfoACK:
					case Command.ReadGatewayServerIPACK:
					case Command.ReadDrycontactModeACK:
					case Command.ReadWirelessPanelModeACK:
					case Command.ReadACPanelACK:
					case Command.SetACPanelACK:
					case Command.PositioningEquipmentACK:
					case Command.ReadButtonKeyEnableACK:
					case Command.SetGatewayACK:
					case Command.ReadDeviceMacACK:
					case Command.SetDeviceSubnetIDACK:
					case Command.UpdateLightDimmingLoopRemakeACK:
					case Command.UpdataLightDimmingMaximumOrMinimumACK:
					case Command.UpdataLightDimmingTheLargestLevelACK:
					case Command.UpdateGatewayIpACK:
						// The key stays as the prefix alone, so any pending request to this subnet
						// and device that expects this reply command is released whatever the
						// payload.
						sendFlag = sendFlag ?? "";
						break;

					case Command.ControlMusicModel1ACK:
						sendFlag = sendFlag ?? "";
						break;
					case Command.ControlMusicModel2ACK:
						// Stops before an index whose next byte is 44, or at the last byte, as
						// the request side does.
						for (int i = 1; i < usefulBytes.Length; i++)
						{
							if (i + 1 >= usefulBytes.Length || usefulBytes[i + 1] == 44)
							{
								break;
							}
							sendFlag += String.Format("{0},", usefulBytes[i]);
						}
						break;
					case Command.Remote3thACK:
						// The key is only the command value, so a pending Remote3th request
						// matches a reply from any subnet and device.
						sendFlag = String.Format("{0},", (int)command);
						break;
					case Command.ReadDeviceLoopInfoACK:
						// When byte 0 is 1, byte 1 is skipped, as the ReadDeviceLoopInfo request
						// does; for example, bytes 1,7,3 add "1,3".
						if (usefulBytes[0] == 1)
						{
							sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[2]);
						}
						else
							sendFlag += String.Format("{0},{1},{2}", usefulBytes[0], usefulBytes[1], usefulBytes[2]);
						break;
					case Command.SetSecurityByPassACK:
					case Command.InfraredControlACK:
					case Command.SetDeviceLoopInfoACK:
					case Command.SetLogicLoopColorACK:
						sendFlag += String.Format("{0},{1},{2}", usefulBytes[0], usefulBytes[1], usefulBytes[2]);
						break;
					case Command.UpdataRemakeACK:
						break;

					case Command.ReadDryContactStatusACK:
					case Command.ReadWirelessPanelButtonKeyACK:
					case Command.WriteWirelessPanelButtonKeyACK:
					case Command.InstructionPanelKeyACK:
					case Command.ReadInstructionPanelKeyACK:
					case Command.ReadAnalogValueACK:
						sendFlag += String.Format("{0},{1}", usefulBytes[0], usefulBytes[1]);
						break;

					case Command.AssignedAddressACK:
					case Command.ReadCurtainStutasACK:
					case Command.ReadLogicLoopColorACK:
					case Command.UpdataCurtainModelRunTimeACK:
						sendFlag += String.Format("{0}", usefulBytes[0]);
						break;
					case Command.RemoteFirstACK:
						// Reply bytes 1 to 28 are joined with no separator, standing where the
						// request uses bytes 0 to 27.
						for (int i = 1; i < 29; i++)
						{
							sendFlag += String.Format("{0}", usefulBytes[i]);
						}
						break;
					case Command.RemoteSecoudACK:
						// Bytes 0 to 6 are joined with no separator, the same positions the
						// RemoteSecoud request uses.
						for (int i = 0; i < 7; i++)
						{
							sendFlag += String.Format("{0}", usefulBytes[i]);
						}
						break;
				}
				// Every registered instance with an equal key is released, not only the first. An
				// exception from one entry is ignored so the scan goes on.
				for (int i = 0; i < controlList.Count; i++)
				{
					try
					{
						Control control = controlList[i];
						if (control.SendFlag == sendFlag)
						{
							control.LatestDateTime = DateTime.Now;
							control.UsefulBytes = usefulBytes;
							control.run();//停止等待
						}
					}
					catch
					{

					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("ManagerReceive抛出异常：" + ex.ToString());
			}
		}
		/// <summary>
		/// Time the last matching reply was stored; until then it holds the construction time.
		/// </summary>
		public DateTime LatestDateTime = DateTime.Now;
		private string sendFlag = String.Empty;

		/// <summary>
		/// Stays unsignaled until run() sees a matching reply or managerSendCount finishes; wait()
		/// blocks on it.
		/// </summary>
		ManualResetEvent allDone = new ManualResetEvent(false);

		/// <summary>
		/// Registers this instance so ManagerReceive can find it. Once the list holds more than 50
		/// entries, it first removes null entries and those whose HaveSendCount is 3 or more, which
		/// covers answered entries, since run() sets the count to 4.
		/// </summary>
		private void add()
		{
			if (50 < controlList.Count)
			{
				lock (controlList)
				{
					for (int i = 0; i < controlList.Count;)
					{
						if (controlList[i] == null || 3 <= controlList[i].Packet.HaveSendCount)
						{
							controlList.RemoveAt(i);
						}
						else
						{
							i++;
						}
					}
				}
			}
			controlList.Add(this);
		}

		/// <summary>
		/// Assigning a new key clears stored reply bytes, so an instance never returns a payload
		/// left from an earlier request.
		/// </summary>
		protected string SendFlag
		{
			get
			{
				return sendFlag;
			}
			set
			{
				sendFlag = value;
				usefulBytes = null;
			}
		}

		private byte[] usefulBytes;
		public byte[] UsefulBytes
		{
			get
			{
				return usefulBytes;
			}
			set
			{
				usefulBytes = value;
			}
		}

		/// <summary>
		/// Blocks with no timeout; it returns when run() or the finally block in managerSendCount
		/// sets the event.
		/// </summary>
		private void wait()
		{
			allDone.WaitOne();
		}
		/// <summary>
		/// Sets HaveSendCount to 4, which ends the resend loop (it runs while the count is below 3)
		/// and makes the entry removable in add().
		/// </summary>
		private void run()
		{
			allDone.Set();
			Packet.HaveSendCount = 4;
		}

		/// <summary>
		/// Runs on the background thread. It registers the instance, sends once and lowers the
		/// count by one. Then, every 100 ms, it resends if 1000 ms have passed since
		/// Packet.FlagDateTime, until HaveSendCount is 3 or more.
		/// </summary>
		private void managerSendCount(object o)
		{
			add();
			try
			{
				Console.WriteLine("发送数据:" + SendFlag);
				BusSocket.AsyncBeginSend(Packet);
				Packet.HaveSendCount--;
				while (Packet.HaveSendCount < 3)
				{
					if (Packet.FlagDateTime.AddMilliseconds(1000).Ticks <= DateTime.Now.Ticks)
					{
						BusSocket.AsyncBeginSend(Packet);
					}
					Thread.Sleep(100);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("managerSendCount:" + e.ToString());
			}
			finally
			{
				// The event is set on every exit, so a waiting Send returns when no reply came and
				// when sending threw.
				allDone.Set();
			}
		}

		public bool IsCanShowTip;
		/// <summary>
		/// Shared by all instances and scanned by ManagerReceive; its initial capacity of 50 equals
		/// the threshold at which add() prunes.
		/// </summary>
		static List<Control> controlList = new List<Control>(50);
		/// <summary>
		/// 制作要发送的数据
		/// </summary>
		/// <param name="target"></param>
		private void ini(Target target)
		{
			// Builds the expected reply key, then appends payload bytes chosen per command to
			// mirror ManagerReceive. For example, subnet 1, device 5 and command value 10 give
			// "1,5,11,".
			SendFlag = string.Format("{0},{1},{2},", target.SubnetID, target.DeviceID, (int)target.Command + 1);
			switch (target.Command)
			{
				case Command.SendRemoteInfoToServer:
					// Request bytes 40 to 47 stand where the reply uses its bytes 1 to 8.
					for (int i = 40; i < 48; i++)
					{
						sendFlag += String.Format("{0}", target.AddData[i]);
					}
					break;
				case Command.SetArm:
				case Command.ReadArm:
				case Command.ReadACMode:
				case Command.SetACMode:
				case Command.SetFoolHeat:
				case Command.ReadFoolHeat:
				case Command.SetCommonSwitch:
				case Command.Serverx_FH_CMD:
				case Command.InfraredChannelControl:
					SendFlag += String.Format("{0}", target.AddData[0]);
					break;
				case Command.ReadSecurityStatus:
				case Command.ReadDeviceModul:
				case Command.ReadGateway:
					// The key becomes just two payload bytes with no prefix, mirroring the
					// matching ACK cases.
					SendFlag = String.Format("{0},{1}", target.AddData[0], target.AddData[1]);
					break;
				case Command.SetScene:
				case Command.SetSeries:
				case Command.SetHotelCurtain:
				case Command.ReadAnalogValue:
					SendFlag += String.Format("{0},{1}", target.AddData[0], target.AddData[1]);
					break;
				case Command.YIPanelName:
				case Command.RED_HSFH_TOTAL:
				case Command.RED_HSFH_INFORMATION:
				case Command.CLEAR_SYSTEM_HISTORY:
				case Command.RED_HSRM_TOTAL:
				case Command.RED_HSRM_INFORMATION:
				case Command.ReadGatewayProgrammingMode:
				case Command.ControlMusicModel:
				case Command.ReadMusicPanelEnable:
				case Command.SetMusicPanelEnable:
				case Command.ReadMusicPanelSetting:
				case Command.SetMusicPanelSetting:
				case Command.Read43FloorHeatingSettingEquipment:
				case Command.Set43FloorHeatingSettingEquipment:
				case Command.ReadACFloorHeatingSettingEquipment:
				case Command.SetACFloorHeatingSettingEquipment:
				case Command.READ_AIR_ALL_Parameter:
				case Command.Set_AIR_ALL_Parameter:
				case Command.ReadTerrestriaHeatRemark:
				case Command.ReadFloorHeatProbe:
				case Command.WriteManageWirelessNet:
				case Command.GotoConfigMode:
				case Command.CheckConfigSuccess:
				case Command.PositioningPanel:
				case Command.SetGateWayModelInfo:
				case Command.SetGateWayModelInternetInfo:
				case Command.ReadGateWayModelInfo:
				case Command.ReadGatewayServerIP:
				case Command.ReadDrycontactMode:
				case Command.ReadWirelessPanelMode:
				case Command.ReadACPanel:
				case Command.SetACPanel:
				case Command.PositioningEquipment:
				case Command.ReadButtonKeyEnable:
				case Command.SetGateway:
				case Command.ReadDeviceMac:
				case Command.SetDeviceSubnetID:
				case Command.UpdateEquipmentLoopRemake:
				case Command.UpdataLightDimmingMaximumOrMinimum:
				case Command.UpdataLightDimmingTheLargestLevel:
				case Command.UpdateGatewayIp:
					// The key stays as the prefix, so any reply of the expected command from this
					// subnet and device matches.
					SendFlag = SendFlag ?? "";
					break;
				case Command.ControlMusicModel2:
					// Adds each byte from index 1 followed by a comma, stopping at the last byte
					// or before an index whose next byte is 13. For example, bytes 0,4,6,13 add
					// only "4,".
					for (int i = 1; i < target.AddData.Length; i++)
					{
						if (i + 1 >= target.AddData.Length || target.AddData[i + 1] == 13)
						{
							break;
						}
						sendFlag += String.Format("{0},", target.AddData[i]);
					}
					break;
				case Command.Remote3th:
					// The key is only the reply command value, matching the Remote3thACK case for
					// any sender.
					SendFlag = String.Format("{0},", (int)target.Command + 1);
					break;
				case Command.ReadDeviceLoopInfo:
					// When byte 0 is 1, byte 1 is left out, mirroring the ReadDeviceLoopInfoACK
					// case.
					if (target.AddData[0] == 1)
						sendFlag += String.Format("{0},{1}", target.AddData[0], target.AddData[2]);
					else
						sendFlag += String.Format("{0},{1},{2}", target.AddData[0], target.AddData[1], target.AddData[2]);
					break;
				case Command.SetSecurityByPass:
				case Command.InfraredControl:
				case Command.SetDeviceLoopInfo:
				case Command.SetLogicLoopColor:
					sendFlag += String.Format("{0},{1},{2}", target.AddData[0], target.AddData[1], target.AddData[2]);
					break;
				case Command.SetSingleLight:
				case Command.UpLoadInfrared:
				case Command.DownloadInfrared:
				case Command.ReadDryContactStatus:
				case Command.ReadWirelessPanelButtonKey:
				case Command.WriteWirelessPanelButtonKey:
				case Command.InstructionPanelKey:
				case Command.ReadInstructionPanelKey:
				case Command.UpdataCurtainModelStutas:
					sendFlag += String.Format("{0},{1}", target.AddData[0], target.AddData[1]);
					break;

				case Command.AssignedAddress:
				case Command.ReadCurtainStatus:
				case Command.ReadLogicLoopColor:
				case Command.UpdataCurtainModelRunTime:
					sendFlag += string.Format("{0}", target.AddData[0]);
					break;
				case Command.RemoteFirst:
					// Request bytes 0 to 27 are joined with no separator.
					for (int i = 0; i < 28; i++)
					{
						sendFlag += String.Format("{0}", target.AddData[i]);
					}
					break;
				case Command.RemoteSecoud:
					for (int i = 0; i < 7; i++)
					{
						sendFlag += String.Format("{0}", target.AddData[i]);
					}
					break;

			}

			// allDone is reset before the thread starts, so a following wait() cannot pass on a
			// signal left from an earlier send.
			Thread thread = new Thread(managerSendCount);
			thread.IsBackground = true;
			allDone.Reset();
			thread.Start(Packet);
		}

		private Packet Packet;

		/// <summary>
		/// 构造控制类
		/// </summary>
		/// <param name="target">主机IP,命令，子网ID，设备ID，附参数</param>
		/// <param name="sendCount">发送次数</param>
		/// <param name="isWait">是否等待</param>
		/// 
		public void Send(Target target, SendCount sendCount, bool isWait)
		{
			// Packet must exist before ini, because the thread started there sends it.
			Packet = new Packet(target.SendBytes, target.IPEndPoint);
			// HaveSendCount starts at 3 minus the numeric SendCount value. managerSendCount lowers
			// it once after the first send and keeps resending while it stays below 3.
			Packet.HaveSendCount = 3 - (int)sendCount;
			ini(target);
			// Only with isWait set does the caller block until a reply arrives or the send thread
			// ends.
			if (isWait)
			{
				wait();
			}
		}

		public Control() { }
	}
}
