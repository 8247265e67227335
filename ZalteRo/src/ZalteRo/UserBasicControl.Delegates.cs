/*
 * Declares two nested handler signatures, each taking a sender plus a typed payload.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserBasicControl : UserControl
    {
        /// <summary>
        /// Payload is a CommonBasicInfo.
        /// </summary>
        public delegate void BasicCommonValueChanged(object sender, CommonBasicInfo e);
        /// <summary>
        /// Payload is a CommonSensor.
        /// </summary>
        public delegate void SensorvalueChanged(object sender, CommonSensor e);
    }
}
