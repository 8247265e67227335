/*
 * Hands out packet identifiers under a shared lock, so concurrent callers get distinct values;
 * Reset restarts the sequence, so the next call returns 1.
 */
namespace MQTTnet.Client
{
    public class MqttPacketIdentifierProvider
    {
        private readonly object _syncRoot = new object();
        private ushort _value;

        public void Reset()
        {
            lock (_syncRoot)
            {
                _value = 0;
            }
        }

        public ushort GetNewPacketIdentifier()
        {
            lock (_syncRoot)
            {
                _value++;

                // After 65535 the ushort wraps to 0, which is skipped, so the sequence runs 65535,
                // 1, 2.
                if (_value == 0)
                {
                    _value = 1;
                }

                return _value;
            }
        }
    }
}
