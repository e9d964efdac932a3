// Stand-in for an MVX-6100 decoder and encoder: dotnet run --project stubs/MvxDevice -- <port> <username> <password>
using System;
using Microsoft.Extensions.Hosting;
using MvxDeviceStandIn;

MvxDevice device = MvxDevice.Start(int.Parse(args[0]), args[1], args[2]);
Console.WriteLine("MVX-6100 stand-in on https://127.0.0.1:" + device.Port);
device.App.WaitForShutdown();
