using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Crestron.Logos.SplusObjects;
using MvxDeviceStandIn;
using UserModule_MVX6100DECODERCRESTRONMODULE;
using UserModule_MVX6100ENCODERCRESTRONMODULE;

namespace MVX6100.Tests
{
    // Drives one module as the control processor does, and records every output it sets.
    internal sealed class Host
    {
        private readonly SplusObject module;
        private readonly List<string> changes = new List<string>();

        private Host(SplusObject module)
        {
            this.module = module;
            // Subscribed before initialization so outputs set during start-up are recorded too;
            // the lock lets outputs raised on other threads be recorded while a test reads
            // Changes.
            module.OutputChanged += (name, value) => { lock (changes) changes.Add(name + ": " + value); };
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);
        }

        public static Host Decoder()
        {
            return new Host(new UserModuleClass_MVX6100DECODERCRESTRONMODULE("Decoder", "1", CrestronStringEncoding.eEncodingASCII));
        }

        public static Host Encoder()
        {
            return new Host(new UserModuleClass_MVX6100ENCODERCRESTRONMODULE("Encoder", "1", CrestronStringEncoding.eEncodingASCII));
        }

        public string this[string name]
        {
            get { return module.ReadSignal(name); }
            set { module.SetStringInput(name, value); }
        }

        public void Push(string name)
        {
            module.PushDigitalInput(name);
        }

        public string[] Changes
        {
            // A copy taken under the same lock, so callers can enumerate it while outputs keep
            // arriving.
            get { lock (changes) return changes.ToArray(); }
        }

        // Waits for what a CreateWait callback does; the bound only keeps a broken run from hanging.
        public static bool Eventually(Func<bool> condition)
        {
            return SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(60));
        }

        // An address on this machine where nothing answers.
        public static string ClosedAddress()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "127.0.0.1:" + port;
        }
    }

    // A fresh device stand-in on a free loopback port for each test.
    public abstract class DeviceTest : IDisposable
    {
        /// <summary>
        /// Port 0 picks a free port, so each test talks to its own device.
        /// </summary>
        protected readonly MvxDevice Device = MvxDevice.Start(0, "admin", "admin");

        protected string Address
        {
            get { return "127.0.0.1:" + Device.Port; }
        }

        public void Dispose()
        {
            // Blocks until the device has shut down.
            Device.App.DisposeAsync().AsTask().Wait();
        }
    }
}
