using System.Linq;
using MvxDeviceStandIn;
using Xunit;

namespace MVX6100.Tests
{
    public class EncoderTests
    {
        [Fact]
        public void StartUpIsReady()
        {
            Assert.Equal("Ready for next request", Host.Encoder()["BUSYMESSAGE"]);
        }

        [Fact]
        public void UnreachableDeviceShowsTheError()
        {
            Host encoder = Host.Encoder();
            // ClosedAddress binds a loopback port and then releases it, so connecting there fails
            // and the module reports this through ERROR and ERRORMESSAGE.
            encoder["IPADDRESS"] = Host.ClosedAddress();
            encoder.Push("STARTALLRTSP");
            Assert.Equal("1", encoder["ERROR"]);
            Assert.StartsWith("Error getting RTSP startables: ", encoder["ERRORMESSAGE"]);
            // A second request after a failure still runs and replaces the message, and
            // BUSYMESSAGE returns to ready afterwards.
            encoder.Push("STOPALLSRT");
            Assert.StartsWith("Error getting SRT startables: ", encoder["ERRORMESSAGE"]);
            Assert.Equal("Ready for next request", encoder["BUSYMESSAGE"]);
        }

        [Fact]
        public void CloseErrorClearsTheError()
        {
            Host encoder = Host.Encoder();
            encoder["IPADDRESS"] = Host.ClosedAddress();
            encoder.Push("REBOOT");
            Assert.Equal("1", encoder["ERROR"]);
            // CLOSEERROR resets ERROR to "0" without any new device request.
            encoder.Push("CLOSEERROR");
            Assert.Equal("0", encoder["ERROR"]);
        }
    }

    public class EncoderDeviceTests : DeviceTest
    {
        private Host Connected(string password = "admin")
        {
            Host encoder = Host.Encoder();
            encoder["IPADDRESS"] = Address;
            encoder["USERNAME"] = "admin";
            encoder["PASSWORD"] = password;
            return encoder;
        }

        private bool[] Running(string type)
        {
            return Device.Startables.Where(s => s.ModuleType == type).Select(s => s.Running).ToArray();
        }

        [Fact]
        public void RebootWaitsForTheDeviceWhileRebooting()
        {
            Host encoder = Connected();
            encoder.Push("REBOOT");
            Assert.Equal(1, Device.Reboots);
            // Changes keeps every output change in order, so REBOOTING must go to 1 and then back
            // to 0, with no other REBOOTING values.
            string[] rebooting = encoder.Changes.Where(c => c.StartsWith("REBOOTING")).ToArray();
            Assert.Equal(new[] { "REBOOTING: 1", "REBOOTING: 0" }, rebooting);
            Assert.Equal("Ready for next request", encoder["BUSYMESSAGE"]);
            // Against a closed port, rebootFinished returns the failure text because the device
            // never answers again.
            Assert.Equal("Error, device not responding after reboot", new MVXSimplSharpModule.MVXModule().rebootFinished(Host.ClosedAddress()));
        }

        [Fact]
        public void StartAllRtspStartsOnlyTheRtspModules()
        {
            // With a wrong password the device refuses the request, and the module shows the
            // error.
            Host refused = Connected("wrong");
            refused.Push("STARTALLRTSP");
            Assert.Equal("Error starting RTSP modules", refused["ERRORMESSAGE"]);
            Assert.Equal("1", refused["ERROR"]);
            Host encoder = Connected();
            encoder.Push("STARTALLRTSP");
            Assert.Equal(new[] { true, true }, Running(MvxDevice.RtspType));
            Assert.Equal(new[] { false }, Running(MvxDevice.SrtType));
            Assert.Equal("0", encoder["ERROR"]);
            // The busy text is found only in Changes, because the ready message overwrites
            // BUSYMESSAGE once the request ends.
            Assert.Contains("BUSYMESSAGE: Processing request...", encoder.Changes);
        }

        [Fact]
        public void StopAllSrtStopsOnlyTheSrtModules()
        {
            // Every startable starts out running, so the test can show that only the SRT ones
            // stop.
            Device.Startables.ForEach(s => s.Running = true);
            Host encoder = Connected();
            encoder.Push("STOPALLSRT");
            Assert.Equal(new[] { true, true }, Running(MvxDevice.RtspType));
            Assert.Equal(new[] { false }, Running(MvxDevice.SrtType));
        }

        [Fact]
        public void WithoutRtspModulesNoneIsStarted()
        {
            // Once no RTSP startables are left, STOPALLRTSP reports that none were found and sets
            // ERROR.
            Device.Startables.RemoveAll(s => s.ModuleType == MvxDevice.RtspType);
            Host encoder = Connected();
            encoder.Push("STOPALLRTSP");
            Assert.Equal("No RTSP modules were found", encoder["ERRORMESSAGE"]);
            Assert.Equal("1", encoder["ERROR"]);
        }

        [Fact]
        public void ChangeFriendlyNameIsKeptByTheDevice()
        {
            Host encoder = Connected();
            encoder["NEWFRIENDLYNAME"] = "Studio Encoder";
            encoder.Push("CHANGEFRIENDLYNAME");
            Assert.Equal("Studio Encoder", (string)Device.EncoderSettings["FriendlyName"]);
            Assert.Equal("0", encoder["ERROR"]);
        }

        [Fact]
        public void ChangeFriendlyNameWithWrongPasswordShowsTheError()
        {
            Host encoder = Connected("wrong");
            encoder["NEWFRIENDLYNAME"] = "Studio Encoder";
            encoder.Push("CHANGEFRIENDLYNAME");
            Assert.Equal("Error with request to change name: 401", encoder["ERRORMESSAGE"]);
            Assert.Equal("MVX-6100 Encoder", (string)Device.EncoderSettings["FriendlyName"]);
        }
    }
}
