// Stand-in for the MVX-6100 decoder and encoder (the devices are not here): a plain HTTPS server on 127.0.0.1 with
// a self-signed certificate, serving the endpoints that the two libraries call, its state in memory.
// Decoder JSON is camelCase, encoder JSON PascalCase. Basic auth is checked where the libraries send it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace MvxDeviceStandIn
{
    public class Startable
    {
        public string ModuleID;
        public string ModuleType;
        public bool Running;
    }

    public class MvxDevice
    {
        public const string ProductName = "MVX-6100 Decoder Standin";
        public const string RtspType = "SV2.Types.Streamer`1[SV2.Types.RTSPSettings]";
        public const string SrtType = "SV2.Types.Streamer`1[SV2.Types.SRTSettings]";

        public static JsonObject DecoderDefaults()
        {
            return JsonNode.Parse("{\"friendlyName\":\"MVX-6100\",\"ethernetInterface\":{\"ipv4Address\":\"127.0.0.1\","
                + "\"ipv6Address\":\"fe80::6100\"},\"pipeline\":{\"modules\":[]}}").AsObject();
        }

        public JsonObject DecoderSettings = DecoderDefaults();
        public JsonObject EncoderSettings = new JsonObject { ["FriendlyName"] = "MVX-6100 Encoder" };
        public List<Startable> Startables = new List<Startable>
        {
            new Startable { ModuleID = "rtsp-streamer-1", ModuleType = RtspType },
            new Startable { ModuleID = "rtsp-streamer-2", ModuleType = RtspType },
            new Startable { ModuleID = "srt-streamer-1", ModuleType = SrtType },
        };
        public int Reboots;
        public WebApplication App;
        public int Port;

        public static MvxDevice Start(int port, string username, string password)
        {
            MvxDevice device = new MvxDevice();
            string credentials = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
            X509Certificate2 certificate = SelfSigned();
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(certificate)));
            WebApplication app = builder.Build();
            app.Use(async (context, next) =>
            {
                await next();
                Console.WriteLine(context.Request.Method + " " + context.Request.Path + " " + context.Response.StatusCode + " " + context.Items["state"]);
            });
            RouteGroupBuilder secured = app.MapGroup("");
            secured.AddEndpointFilter(async (filter, next) =>
                filter.HttpContext.Request.Headers.Authorization == credentials ? await next(filter) : Results.Unauthorized());

            secured.MapGet("/api/decoder/health", () => Results.Ok());
            app.MapGet("/api/decoder/context", () => new JsonObject
            {
                ["context"] = new JsonObject
                {
                    ["info"] = new JsonObject { ["staticInformation"] = new JsonObject { ["productName"] = ProductName } },
                    ["settings"] = device.DecoderSettings.DeepClone(),
                },
            });
            secured.MapPost("/api/decoder/context/settings", async (HttpRequest request) =>
                (device.DecoderSettings = await ReadSettings(request)) == null ? Results.BadRequest() : Results.Ok());
            app.MapGet("/api/decoder/context/settings/default", () => new JsonObject { ["settings"] = DecoderDefaults() });
            secured.MapPut("/api/command/reboot", () => device.Reboots++);
            secured.MapPost("/api/command/reboot", () => device.Reboots++);

            app.MapGet("/api/context", () => new JsonObject
            {
                ["Context"] = new JsonObject { ["Settings"] = device.EncoderSettings.DeepClone() },
            });
            secured.MapPut("/api/context/settings", async (HttpRequest request) =>
                (device.EncoderSettings = await ReadSettings(request)) == null ? Results.BadRequest() : Results.Ok());
            app.MapGet("/api/context/settings/modules/startables", () => new JsonObject
            {
                ["StartableModulesInfo"] = new JsonArray(device.Startables
                    .Select(s => (JsonNode)new JsonObject { ["ModuleID"] = s.ModuleID, ["ModuleType"] = s.ModuleType }).ToArray()),
            });
            secured.MapPut("/api/context/settings/modules/startables/{id}/{action}", (string id, string action, HttpContext context) =>
            {
                Startable module = device.Startables.FirstOrDefault(s => s.ModuleID == id);
                bool known = module != null && (action == "start" || action == "stop");
                if (known)
                {
                    module.Running = action == "start";
                    context.Items["state"] = id + (module.Running ? " running" : " stopped");
                }
                return new JsonObject { ["Result"] = new JsonObject { ["IsSuccess"] = known } };
            });

            app.StartAsync().GetAwaiter().GetResult();
            device.App = app;
            device.Port = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First()).Port;
            return device;
        }

        private static async System.Threading.Tasks.Task<JsonObject> ReadSettings(HttpRequest request)
        {
            JsonNode body = await JsonNode.ParseAsync(request.Body);
            return body?["settings"]?.DeepClone() as JsonObject;
        }

        private static X509Certificate2 SelfSigned()
        {
            using (ECDsa key = ECDsa.Create())
            {
                CertificateRequest request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256);
                using (X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1)))
                {
                    return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
                }
            }
        }
    }
}
