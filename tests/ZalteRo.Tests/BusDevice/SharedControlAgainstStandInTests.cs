/*
 * Runs a BusDeviceServer on loopback with four devices and one stored data entry, and drives the
 * program's Shared bus code against it. The constructor binds a UDP socket on a free loopback port
 * and makes it the server's ReplyPort before Start, so every answer comes to that socket. A
 * background thread reads the socket, drops frames whose check code does not match, queues the
 * rest for tests that read raw frames, and passes each to Control.ManagerReceive to release a
 * waiting Control.Send. Dispose stops the server, closes the socket (ending the thread's blocking
 * Receive with an exception it catches) and stops BusSocket.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BusDevice;
using Xunit;
using Command = global::Shared.Command;
using Target = global::Shared.Target;

namespace ZalteRo.Tests.BusDevice
{
    /// <summary>
    /// The program's bus jobs against the bus device stand-in on 127.0.0.1: frames built by
    /// Shared.Target (framing and check code), sent by BusSocket / Shared.Control to the stand-in's
    /// address (a setting of the target, not a fixed address), answers checked with Shared.CRC and
    /// matched to their request by Control.ManagerReceive.
    /// </summary>
    public class SharedControlAgainstStandInTests : IDisposable
    {
        readonly BusDeviceServer server;
        readonly UdpClient answers;
        readonly Thread receiver;
        readonly BlockingCollection<byte[]> received = new BlockingCollection<byte[]>();

        public SharedControlAgainstStandInTests()
        {
            // Port 0 leaves the choice to the system, which is why StandIn reads server.Port on
            // each use. The bytes after "=" are what the first ReadACMode below gets back after
            // the AC number: 1, then 01 02 18 1A.
            server = Program.FromSettings(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                "--device", "1,2,relay,Relay 1",
                "--device", "1,3,panel,Panel 1",
                "--device", "1,4,sensor,Sensor 1",
                // what the panel keeps for reading the state of its AC number 1 (Command.ReadACMode)
                "--data", "1,3,1938 01=01 02 18 1A",
            });
            answers = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            server.ReplyPort = ((IPEndPoint)answers.Client.LocalEndPoint).Port;
            server.Start();
            receiver = new Thread(Receive) { IsBackground = true };
            receiver.Start();
        }

        public void Dispose()
        {
            server.Stop();
            answers.Close();
            global::Shared.BusSocket.Stop();
        }

        IPEndPoint StandIn
        {
            get { return new IPEndPoint(IPAddress.Loopback, server.Port); }
        }

        /// <summary>
        /// Takes each answer as the program's receiver does: a short frame must carry the check code
        /// Shared.CRC computes; the payload then goes to Control.ManagerReceive.
        /// </summary>
        void Receive()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = answers.Receive(ref from);
                    // Byte 16 counts from itself to the end of the two-byte check code, so a frame
                    // is 16 + length bytes. Example: a 4-byte payload gives length 15, so the code
                    // sits at data[29] and data[30], and the check is computed over the 13 bytes
                    // from data[16].
                    int length = data[16];
                    byte[] check = new byte[length];
                    Array.Copy(data, 16, check, 0, length - 2);
                    global::Shared.CRC.ConCRC(ref check, 0, length - 2);
                    if (check[length - 2] != data[14 + length] || check[length - 1] != data[15 + length])
                        continue;
                    received.Add(data);
                    // The payload starts at byte 25 and is length minus 11 bytes long. The 9 bytes
                    // from 16 to 24 (length, sender subnet and device, device type, operation
                    // code, target subnet and device) and the 2 check bytes are not payload.
                    byte[] payload = data.Skip(25).Take(length - 11).ToArray();
                    global::Shared.Control.ManagerReceive(data[17], data[18], (Command)(data[21] * 256 + data[22]), data[23], data[24], payload, from);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        /// <summary>
        /// Blocks in Control.Send until Receive hands over a matching answer or the tries end.
        /// UsefulBytes is the matched answer's payload.
        /// </summary>
        byte[] SendAndWait(int command, byte subnetID, byte deviceID, byte[] addData)
        {
            global::Shared.Control control = new global::Shared.Control();
            control.Send(new Target(StandIn) { Command = (Command)command, SubnetID = subnetID, DeviceID = deviceID, AddData = addData },
                global::Shared.SendCount.Three, true);
            return control.UsefulBytes;
        }

        static string Remark(byte[] bytes, int start)
        {
            return Encoding.ASCII.GetString(bytes, start, 20).TrimEnd('\0');
        }

        [Fact]
        public void Search_FindsEachDevice_WithItsAddressTypeAndRemark()
        {
            Target search = new Target(StandIn) { Command = (Command)0x000E, SubnetID = 0xFF, DeviceID = 0xFF, AddData = new byte[0] };
            global::Shared.BusSocket.AsyncBeginSend(new global::Shared.Packet(search.SendBytes, search.IPEndPoint));

            List<string> found = new List<string>();
            byte[] data;
            // Stops after four search answers, or when 3 seconds pass with no frame. Frames with
            // other operation codes are skipped, and the sort before the comparison makes answer
            // order irrelevant.
            while (found.Count < 4 && received.TryTake(out data, 3000))
            {
                if (data[21] * 256 + data[22] == 0x000F)
                    found.Add(string.Format("{0}-{1} {2} {3}", data[17], data[18], data[19] * 256 + data[20], Remark(data, 25)));
            }

            Assert.Equal(new[] { "1-1 606 Dimmer 1", "1-2 3537 Relay 1", "1-3 154 Panel 1", "1-4 310 Sensor 1" }, found.OrderBy(f => f).ToArray());
        }

        [Fact]
        public void Remark_WrittenThenRead_GivesTheWrittenRemark()
        {
            byte[] remark = new byte[20];
            Encoding.ASCII.GetBytes("Hall relay").CopyTo(remark, 0);

            byte[] written = SendAndWait(0x0010, 1, 2, remark);
            byte[] read = SendAndWait(0x000E, 1, 2, new byte[0]);

            Assert.NotNull(written);
            Assert.NotEqual(0xF5, written[0]);
            Assert.Equal("Hall relay", Remark(read, 0));
        }

        [Fact]
        public void ConfigurationRead_ReturnsTheStoredData_AndAWriteChangesIt()
        {
            byte[] first = SendAndWait((int)Command.ReadACMode, 1, 3, new byte[] { 1 });
            // xUnit makes a new class instance, and so a new server, for each test, so this write
            // to device 1-3 does not reach other tests. Within the test, the second read must
            // return the written bytes.
            byte[] ack = SendAndWait((int)Command.SetACMode, 1, 3, new byte[] { 1, 0, 3, 0x16, 0x18 });
            byte[] second = SendAndWait((int)Command.ReadACMode, 1, 3, new byte[] { 1 });

            Assert.Equal(new byte[] { 1, 1, 2, 0x18, 0x1A }, first.Take(5).ToArray());
            Assert.Equal(1, ack[0]);
            Assert.Equal(new byte[] { 1, 0, 3, 0x16, 0x18 }, second.Take(5).ToArray());
        }
    }
}
