/*
 * Calls Control.Send on a worker task, then passes a reply by hand to the static
 * Control.ManagerReceive, as the receiver would. It then checks whether the waiting Send is
 * released and what UsefulBytes holds.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Shared;
using Xunit;

namespace ZalteRo.Tests.Shared
{
    /// <summary>
    /// A waiting request is released by the reply whose code is its own plus one and whose key
    /// bytes match.
    /// </summary>
    public class ControlTests
    {
        [Fact]
        public async Task SingleChannelReply_ReleasesTheWaitingRequest_WithTheReplyBytes()
        {
            global::Shared.Control control = new global::Shared.Control();
            Target target = new Target(new IPEndPoint(IPAddress.Loopback, 6011))
            {
                Command = Command.SetSingleLight,
                SubnetID = 1,
                DeviceID = 12,
                AddData = new byte[] { 3, 100, 0, 0 },
            };
            // Send blocks while it waits, so it runs on another task. The 300 ms pause lets it
            // register its request before the reply arrives.
            Task send = Task.Run(() => control.Send(target, SendCount.Three, true));
            Thread.Sleep(300);

            // reply: channel, result, level, ... (the key takes bytes 0 and 2)
            byte[] reply = { 3, 0xF8, 100, 1 };
            // The arguments are the answering device 1-12, the ACK code, then 0xFC 0xFC as the
            // address answered, the payload, and no sender endpoint.
            global::Shared.Control.ManagerReceive(1, 12, Command.SetSingleLightACK, 0xFC, 0xFC, reply, null);

            Assert.Same(send, await Task.WhenAny(send, Task.Delay(1500)));
            Assert.Same(reply, control.UsefulBytes);
        }

        [Fact]
        public async Task ReplyForAnotherChannel_LeavesTheRequestUnanswered()
        {
            global::Shared.Control control = new global::Shared.Control();
            Target target = new Target(new IPEndPoint(IPAddress.Loopback, 6011))
            {
                Command = Command.SetSingleLight,
                SubnetID = 1,
                DeviceID = 13,
                AddData = new byte[] { 3, 100, 0, 0 },
            };
            Task send = Task.Run(() => control.Send(target, SendCount.Three, true));
            Thread.Sleep(300);

            // Channel 4 in byte 0 differs from the channel 3 asked for, so the reply matches
            // nothing. The 6-second wait lets Send finish its tries without an answer.
            global::Shared.Control.ManagerReceive(1, 13, Command.SetSingleLightACK, 0xFC, 0xFC, new byte[] { 4, 0xF8, 100, 1 }, null);

            Assert.Same(send, await Task.WhenAny(send, Task.Delay(6000)));
            Assert.Null(control.UsefulBytes);
        }
    }
}
