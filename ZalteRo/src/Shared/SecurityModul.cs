/*
 * Defines the security module device and the dry-contact sensors it lists, each a Common whose
 * Type is set in its constructor. The SecurityModule type makes FileUtils.SendJsonString also
 * upload the module under a fixed name.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    [Serializable]
	public class SecurityModul : Common
	{
		public SecurityModul()
		{
			Type = DeviceType.SecurityModule;
			DeviceTextID = SimpleControl.R.MyInternationalizationString.Security;
		}
		public byte AreaNumber = 0;
		public byte AreaType = 0x06;
		public List<ScurityDryContact> SensorList = new List<ScurityDryContact>();
		public List<string> HistoricalRecords = new List<string>();
	}

	[Serializable]
	public class ScurityDryContact : Common
	{
		public ScurityDryContact()
		{
			Type = DeviceType.DryContact;
		}

		public byte ByPass = 0x01;
		public byte Enable = 0x00;
		public byte SensorType = 0x00;
		public byte Status = 0x00;
		public byte AreaNumber = 0x00;
		public byte IndexOfScurity = 0x01;
	}
}
