// Stand-in for the devices on the building-automation UDP bus (no device can be had here):
// listens on one UDP address and port (127.0.0.1 and the port the program sends to), checks each
// packet's framing and CRC as the program makes them, and lets every device the packet is for
// answer it, to the address and port the packet came from (or to ReplyPort on that address).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BusDevice
{
    public class BusDeviceServer : IDisposable
    {
        readonly List<StandInDevice> devices = new List<StandInDevice>();
        UdpClient udp;
        Thread worker;
        volatile bool running;

        public BusDeviceServer(IPAddress listenAddress, int port)
        {
            ListenAddress = listenAddress;
            Port = port;
            Log = TextWriter.Null;
        }

        public IPAddress ListenAddress { get; private set; }

        /// <summary>
        /// The port listened on; 0 before Start picks a free one.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// 0 answers to the sender's port; else answers go to this port of the sender's address.
        /// </summary>
        public int ReplyPort { get; set; }

        public TextWriter Log { get; set; }

        /// <summary>
        /// When set, the devices also answer bus packets that reach them through an MQTT broker.
        /// </summary>
        public MqttGateway Mqtt { get; set; }

        public List<StandInDevice> Devices
        {
            get { return devices; }
        }

        public StandInDevice Add(byte subnetID, byte deviceID, int deviceType, string remark)
        {
            StandInDevice d = new StandInDevice(subnetID, deviceID, deviceType, remark);
            lock (devices)
                devices.Add(d);
            return d;
        }

        public void Start()
        {
            udp = new UdpClient(new IPEndPoint(ListenAddress, Port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            running = true;
            worker = new Thread(Run) { IsBackground = true, Name = "BusDevice" };
            worker.Start();
            if (Mqtt != null)
                Mqtt.Start(this);
        }

        public void Stop()
        {
            running = false;
            if (Mqtt != null)
                Mqtt.Stop();
            if (udp != null)
                udp.Close();
            if (worker != null)
                worker.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        void Run()
        {
            while (running)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = udp.Receive(ref from);
                }
                catch (Exception)
                {
                    if (!running)
                        return;
                    continue;
                }
                Handle(data, from);
            }
        }

        void Handle(byte[] data, IPEndPoint from)
        {
            IPEndPoint to = ReplyPort == 0 ? from : new IPEndPoint(from.Address, ReplyPort);
            foreach (byte[] bytes in AnswersTo(data, from.ToString()))
            {
                try
                {
                    udp.Send(bytes, bytes.Length, to);
                }
                catch (Exception ex)
                {
                    Log.WriteLine("{0}: answer not sent: {1}", to, ex.Message);
                }
            }
        }

        /// <summary>
        /// The packets the addressed devices answer a bus packet with (none when its framing or
        /// check code is wrong); "from" names the sender in the log.
        /// </summary>
        public List<byte[]> AnswersTo(byte[] data, string from)
        {
            List<byte[]> answers = new List<byte[]>();
            string error;
            BusFrame request = BusFrame.Parse(data, data.Length, out error);
            if (request == null)
            {
                Log.WriteLine("{0}: dropped {1} bytes: {2}", from, data.Length, error);
                return answers;
            }
            StandInDevice[] addressed;
            lock (devices)
                addressed = devices.Where(d => d.IsAddressedBy(request)).ToArray();
            Log.WriteLine("{0}: command 0x{1:X4} from {2}-{3} to {4}-{5}, {6} payload bytes, {7} device(s): {8}", from, request.Command,
                request.SourceSubnetID, request.SourceDeviceID, request.TargetSubnetID, request.TargetDeviceID, request.Payload.Length, addressed.Length,
                BitConverter.ToString(request.Payload).Replace('-', ' '));
            foreach (StandInDevice d in addressed)
            {
                BusFrame answer = d.Answer(request);
                if (answer != null)
                    answers.Add(answer.ToBytes(ListenAddress.Equals(IPAddress.Any) ? IPAddress.Loopback : ListenAddress));
            }
            return answers;
        }
    }
}
