using System.IO;
using System.Linq;
using MVX6100DecoderModule;
using MvxDeviceStandIn;
using Xunit;

namespace MVX6100.Tests
{
    // The decoder module without a device.
    public class DecoderTests
    {
        [Fact]
        public void StartUpAsksForLogin()
        {
            Host decoder = Host.Decoder();
            // The pushes below depend on this starting state: BUSYMESSAGE shows the login prompt
            // and ERROR reads "0". The Changes entries with nothing after the colon show that
            // PRODUCTNAME and ERRORMESSAGE were set to empty strings during startup, not merely
            // left unset.
            Assert.Equal("Login Required!", decoder["BUSYMESSAGE"]);
            Assert.Equal("0", decoder["ERROR"]);
            Assert.Contains("PRODUCTNAME: ", decoder.Changes);
            Assert.Contains("ERRORMESSAGE: ", decoder.Changes);
        }

        [Fact]
        public void LoginImageWithShortAddressAsksForACorrectOneThenClearsTheMessage()
        {
            Host decoder = Host.Decoder();
            // "127.0.1" has only three dotted parts, so the module refuses it. LOGINPAGE stays "0"
            // and the process message asks for a correct address instead of opening the page.
            decoder["IPADDRESSDECODER"] = "127.0.1";
            decoder.Push("LOGINIMAGE");
            Assert.Equal("0", decoder["LOGINPAGE"]);
            Assert.Contains("PROCESSMESSAGE: Using a correct IP address of the decoder.", decoder.Changes);
            // The message is cleared after the push returns, not during it, so it is checked
            // through Host.Eventually instead of being read once.
            Assert.True(Host.Eventually(() => decoder["PROCESSMESSAGE"] == ""));
        }

        [Fact]
        public void LoginImageOpensTheLoginPageWithClearedFields()
        {
            Host decoder = Host.Decoder();
            decoder["IPADDRESSDECODER"] = "127.0.0.1:8443";
            decoder["USERNAMEDECODER"] = "admin";
            decoder["PASSWORDDECODER"] = "admin";
            decoder.Push("LOGINIMAGE");
            Assert.Equal("1", decoder["LOGINPAGE"]);
            Assert.Equal("", decoder["BUSYMESSAGE"]);
            Assert.Equal("", decoder["USERNAMEDECODER"]);
            Assert.Equal("", decoder["PASSWORDDECODER"]);
            Assert.Equal("127.0.0.1:8443", decoder["IPADDRESSDECODER"]);
        }

        [Fact]
        public void CloseLoginPageWithoutLoginAsksForLogin()
        {
            Host decoder = Host.Decoder();
            decoder["IPADDRESSDECODER"] = "127.0.0.1:8443";
            decoder.Push("LOGINIMAGE");
            // With no LOGIN in between, closing the page drops LOGINPAGE back to "0" and puts the
            // login prompt back on BUSYMESSAGE.
            decoder.Push("CLOSELOGINPAGE");
            Assert.Equal("0", decoder["LOGINPAGE"]);
            Assert.Equal("Login Required!", decoder["BUSYMESSAGE"]);
        }

        [Fact]
        public void ClearEmptiesTheStreamAddresses()
        {
            Host decoder = Host.Decoder();
            for (int i = 1; i <= 4; i++)
                decoder["STREAMADDRESS" + i] = "rtsp://camera" + i;
            // All four inputs hold a value first, so the check after CLEAR proves that every one
            // of them was emptied, not just left blank.
            decoder.Push("CLEAR");
            for (int i = 1; i <= 4; i++)
                Assert.Equal("", decoder["STREAMADDRESS" + i]);
        }

        [Fact]
        public void RebootRefusedShowsTheErrorAndCloseErrorClearsIt()
        {
            Host decoder = Host.Decoder();
            // Nothing answers at Host.ClosedAddress here, so the reboot request fails. ERROR
            // becomes "1" and ERRORMESSAGE starts with the fixed prefix; CLOSEERROR then resets
            // both.
            decoder["IPADDRESSDECODER"] = Host.ClosedAddress();
            decoder.Push("REBOOT");
            Assert.Equal("1", decoder["ERROR"]);
            Assert.StartsWith("Error rebooting device: ", decoder["ERRORMESSAGE"]);
            decoder.Push("CLOSEERROR");
            Assert.Equal("0", decoder["ERROR"]);
            Assert.Equal("", decoder["ERRORMESSAGE"]);
        }

        [Fact]
        public void LogMessageAppendsATimeStampedLine()
        {
            // The library is called directly, not through the module, and the line is read back
            // from LogFile.txt in the working directory. The last line must end with ": decoder
            // log test" and be longer than that suffix, so something (the time stamp) stands in
            // front of it.
            new MVXModule().LogMessage("decoder log test");
            string last = File.ReadAllLines("LogFile.txt").Last();
            Assert.EndsWith(": decoder log test", last);
            Assert.True(last.Length > ": decoder log test".Length);
        }
    }

    // The decoder module against the device stand-in.
    public class DecoderDeviceTests : DeviceTest
    {
        /// <summary>
        /// The order matters: the address goes in before LOGINIMAGE so that the page opens, and the
        /// credentials go in after it, because opening the page clears them (see
        /// LoginImageOpensTheLoginPageWithClearedFields). Any password other than the default gives
        /// a failed login, as in LoginWithWrongPasswordClearsTheFields.
        /// </summary>
        private Host LoggedIn(string password = "admin")
        {
            Host decoder = Host.Decoder();
            decoder["IPADDRESSDECODER"] = Address;
            decoder.Push("LOGINIMAGE");
            decoder["USERNAMEDECODER"] = "admin";
            decoder["PASSWORDDECODER"] = password;
            decoder.Push("LOGIN");
            return decoder;
        }

        /// <summary>
        /// The streams are read from the device, not from the module. GetContext fetches the
        /// context JSON from Address, and FindCurrentStreamURI is asked for outputs "0" to "3". The
        /// array is therefore in display order, and display 3 is at index 2.
        /// </summary>
        private string[] DeviceStreams()
        {
            MVXModule library = new MVXModule();
            string context = library.GetContext(Address);
            return Enumerable.Range(0, 4).Select(i => library.FindCurrentStreamURI(context, i.ToString())).ToArray();
        }

        private Host ShowingFourStreams()
        {
            Host decoder = LoggedIn();
            for (int i = 1; i <= 4; i++)
                decoder["STREAMADDRESS" + i] = "rtsp://camera" + i;
            decoder.Push("DISPLAY4STREAMS");
            return decoder;
        }

        [Fact]
        public void LoginShowsTheDeviceInformation()
        {
            Host decoder = LoggedIn();
            Assert.Equal(MvxDevice.ProductName, decoder["PRODUCTNAME"]);
            Assert.Equal("MVX-6100", decoder["FRIENDLYNAME"]);
            Assert.Equal(Address, decoder["IPV4"]);
            Assert.Equal("fe80::6100", decoder["IPV6"]);
            Assert.Equal("Logged In.", decoder["LOGINSTATUSMESSAGE1"]);
            // After a successful login, closing the page does not bring the login prompt back,
            // unlike in CloseLoginPageWithoutLoginAsksForLogin.
            decoder.Push("CLOSELOGINPAGE");
            Assert.NotEqual("Login Required!", decoder["BUSYMESSAGE"]);
        }

        [Fact]
        public void LoginWithWrongPasswordClearsTheFields()
        {
            Host decoder = LoggedIn("wrong");
            // A failed login empties PRODUCTNAME and even IPADDRESSDECODER. SETTODEFAULT is then
            // refused with the login prompt, so the module stays logged out.
            Assert.Equal("Invalid IP/username/password.", decoder["LOGINMESSAGE"]);
            Assert.Equal("", decoder["PRODUCTNAME"]);
            Assert.Equal("", decoder["IPADDRESSDECODER"]);
            decoder.Push("SETTODEFAULT");
            Assert.Equal("Login Required!", decoder["PROCESSMESSAGE"]);
        }

        [Fact]
        public void DisplayFourStreamsSendsThemToTheDevice()
        {
            Host decoder = ShowingFourStreams();
            Assert.Contains("PROCESSMESSAGE: Streams Updated.", decoder.Changes);
            Assert.Equal(new[] { "rtsp://camera1", "rtsp://camera2", "rtsp://camera3", "rtsp://camera4" }, DeviceStreams());
            Assert.Equal("MVX-6100", (string)Device.DecoderSettings["friendlyName"]);
        }

        [Fact]
        public void DisplayFourStreamsWithAnEmptyAddressIsRefused()
        {
            Host decoder = LoggedIn();
            // Only address 1 is set and addresses 2 to 4 stay empty, so DISPLAY4STREAMS is refused
            // as a whole with ERROR "1".
            decoder["STREAMADDRESS1"] = "rtsp://camera1";
            decoder.Push("DISPLAY4STREAMS");
            Assert.Equal("1", decoder["ERROR"]);
            Assert.Equal("Missing Stream Address.", decoder["ERRORMESSAGE"]);
        }

        [Fact]
        public void SendStreamChangesOnlyThatOutput()
        {
            Host decoder = ShowingFourStreams();
            decoder["STREAMADDRESS3"] = "rtsp://lobby";
            decoder.Push("SENDSTREAMTODECODEROUTPUT3");
            Assert.Contains("PROCESSMESSAGE: Stream Updated on Display 3", decoder.Changes);
            Assert.Equal(new[] { "rtsp://camera1", "rtsp://camera2", "rtsp://lobby", "rtsp://camera4" }, DeviceStreams());
        }

        [Fact]
        public void SendStreamToAnEmptyDeviceLeavesTheOtherOutputsWithoutStream()
        {
            Host decoder = LoggedIn();
            decoder["STREAMADDRESS1"] = "rtsp://lobby";
            decoder.Push("SENDSTREAMTODECODEROUTPUT1");
            Assert.Equal(new[] { "rtsp://lobby", "rtsp://S2", "rtsp://S3", "rtsp://S4" }, DeviceStreams());
            string names = Device.DecoderSettings["pipeline"].ToJsonString();
            Assert.Contains("No stream on display 4.", names);
            Assert.DoesNotContain("No stream on display 1.", names);
        }

        [Fact]
        public void SendStreamWithoutAddressIsRefused()
        {
            Host decoder = LoggedIn();
            decoder.Push("SENDSTREAMTODECODEROUTPUT2");
            Assert.Equal("Missing Stream URI.", decoder["ERRORMESSAGE"]);
        }

        [Fact]
        public void SendStreamWithoutLoginAsksForLogin()
        {
            Host decoder = Host.Decoder();
            decoder["IPADDRESSDECODER"] = Address;
            decoder["STREAMADDRESS1"] = "rtsp://lobby";
            decoder.Push("SENDSTREAMTODECODEROUTPUT1");
            Assert.Equal("Login Required!", decoder["PROCESSMESSAGE"]);
            Assert.Equal("[]", Device.DecoderSettings["pipeline"]["modules"].ToJsonString());
        }

        [Fact]
        public void SetToDefaultRestoresTheDefaultSettings()
        {
            Host decoder = ShowingFourStreams();
            decoder.Push("SETTODEFAULT");
            Assert.Equal("Device Is Set To Default Configuration.", decoder["PROCESSMESSAGE"]);
            Assert.Equal(MvxDevice.DecoderDefaults().ToJsonString(), Device.DecoderSettings.ToJsonString());
        }

        [Fact]
        public void ChangeFriendlyNameIsKeptByTheDevice()
        {
            Host decoder = LoggedIn();
            decoder["NEWFRIENDLYNAME"] = "Lobby Decoder";
            decoder.Push("CHANGEFRIENDLYNAME");
            Assert.Equal("Lobby Decoder", decoder["FRIENDLYNAME"]);
            Assert.Equal("Lobby Decoder", (string)Device.DecoderSettings["friendlyName"]);
        }

        [Fact]
        public void RebootAsksTheDevice()
        {
            Host decoder = LoggedIn();
            decoder.Push("REBOOT");
            Assert.Equal(1, Device.Reboots);
            Assert.Contains("PROCESSMESSAGE: Reboot Complete.", decoder.Changes);
            Assert.Equal("0", decoder["ERROR"]);
        }

        [Fact]
        public void RebootFinishedWaitsForTheDevice()
        {
            // rebootFinished is called directly on the library. It returns "Success" when the
            // device at Address answers, and the fixed error text when nothing answers at the
            // closed address.
            Assert.Equal("Success", new MVXModule().rebootFinished(Address));
            Assert.Equal("Error, device not responding after reboot", new MVXModule().rebootFinished(Host.ClosedAddress()));
        }
    }
}
