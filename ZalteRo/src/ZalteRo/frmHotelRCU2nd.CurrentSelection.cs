/*
 * Adds two static integer fields to the form, shared by all its instances.
 */
using System.Collections.Concurrent;
using System.Device.Location;
using System.Windows.Forms;

namespace ZalteRo
{
	public partial class frmHotelRCU2nd : Form
	{
		public static int iCurrentSceneRow = 1;

		public static int iCurrentFixedLogic = 0;
	}
}
