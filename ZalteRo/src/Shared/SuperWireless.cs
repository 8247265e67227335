/*
 * Declares SuperWireless as a serializable OnePortWirelessFR that adds no members. It differs from
 * its base only by its runtime type, which FileUtils.ReadEquipmentMessage uses in the file name.
 */
using Shared.SimpleControl.R;
using System;

namespace Shared
{
    [Serializable]
	public class SuperWireless : OnePortWirelessFR
	{
        public SuperWireless()
        {
        }
	}
}
