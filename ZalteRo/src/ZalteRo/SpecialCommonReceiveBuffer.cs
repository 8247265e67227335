/*
 * Lets code raise SpecialCommonReceiveBuffeChanged with a byte array through SpecialChangedEvent,
 * and nothing is raised when no handler is attached.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public delegate void SpecialCommonReceiveBufferEventHandler(byte[] t);

    public class SpecialCommonReceiveBuffer
    {       
        public event SpecialCommonReceiveBufferEventHandler SpecialCommonReceiveBuffeChanged;

        public void SpecialChangedEvent(byte[] t) { if (SpecialCommonReceiveBuffeChanged != null) SpecialCommonReceiveBuffeChanged(t); }

        public SpecialCommonReceiveBuffer()
        {
        }
    }
}
