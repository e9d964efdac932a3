using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Crestron.SimplSharp.Net.Https;
using System.Text;
using Crestron.SimplSharp.Net;
using Crestron.SimplSharp.Net.Http;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp;
using RequestType = Crestron.SimplSharp.Net.Https.RequestType;

namespace MVX6100DecoderModule
{
    public class MVXModule
    {
        private const string rtspModuleType = "SV2.Types.Streamer`1[SV2.Types.RTSPSettings]";
        private const string srtModuleType = "SV2.Types.Streamer`1[SV2.Types.SRTSettings]";

        /// <summary>
        /// LogMessage appends to this file on every call and never truncates it.
        /// </summary>
        private string logFilePath = "LogFile.txt";

        public MVXModule()
        {
        }

        public void LogMessage(string message)
        {
            try
            {
                // The second argument opens the file in append mode, and the writer is disposed
                // after each message so the line is written before the method returns.
                using (StreamWriter writer = new StreamWriter(logFilePath, true))
                {
                    writer.WriteLine(DateTime.Now.ToString() + ": " + message);
                }
            }
            catch (Exception ex)
            {
                // A logging failure is printed to the console and swallowed, so LogMessage never
                // throws to its caller.
                CrestronConsole.PrintLine($"Log Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Sets one output's stream and keeps the other three. outputIndex is zero-based and
        /// compared as a string, so only "0" to "3" select a slot; "2" puts newStreamURI on display
        /// 3. Any other value replaces no slot, and the POST re-sends the four streams read from
        /// the device.
        /// </summary>
        public string UpdateOneStream(string ipAddress, string username, string password, string newStreamURI, string outputIndex)
        {
            try
            {
                // Only the empty string is rejected here.
                if (newStreamURI == "")
                {
                    return "Missing Stream URI.";
                }

                string context = GetContext(ipAddress);
                // GetContext returns either raw JSON, which starts with "{", or a message starting
                // with "Error", so the first five characters tell the two apart.
                if (context.Substring(0, 5) == "Error")
                {
                    return context;
                }

                string[] streamers = { "", "", "", "" };
                for (int i = 0; i < 4; i++)
                {
                    if (i.ToString() == outputIndex)
                    {
                        streamers[i] = newStreamURI;
                    }
                    else
                    {
                        // When nothing feeds that output, FindCurrentStreamURI returns the slot's
                        // own placeholder, which the switch below turns into a "No stream on
                        // display" label.
                        streamers[i] = FindCurrentStreamURI(context, i.ToString());
                        // Only the exception path of FindCurrentStreamURI uses this prefix, so a
                        // placeholder or a real URI goes on.
                        if (streamers[i].StartsWith("Error with: "))
                        {
                            return streamers[i];
                        }
                    }
                }

                // The friendly name and ethernet settings come from the live device so that
                // posting the template does not overwrite the device's name or network setup.
                JObject deviceData = JObject.Parse(context);
                string tempFriendlyName = deviceData["context"]["settings"]["friendlyName"].ToString();
                JObject ethernetInformation = (JObject)deviceData["context"]["settings"]["ethernetInterface"];

                // The template must hold RTSP net receiver modules whose settings.uri is exactly
                // one of the four placeholders, because the switch below matches those strings
                // case-sensitively.
                string filePath = "\\User\\template4streams.json";

                JObject deviceSettings = null;
                string json = "";

                try
                {
                    using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        json = reader.ReadToEnd();
                    }
                }
                catch
                {
                    // Any failure to open or read the template ends here with a fixed message; the
                    // exception details are not passed on.
                    CrestronConsole.PrintLine("Error reading file");
                    return "Error reading file";
                }

                deviceSettings = JObject.Parse(json);

                // These two nodes replace the template's values before anything is sent, so only
                // the pipeline comes from the template.
                deviceSettings["context"]["settings"]["ethernetInterface"] = ethernetInformation;
                deviceSettings["context"]["settings"]["friendlyName"] = tempFriendlyName;



                JArray modulesArray = (JArray)deviceSettings["context"]["settings"]["pipeline"]["modules"];
                foreach (JToken module in modulesArray)
                {

                    // Modules without a __type or settings node are sent as the template has them.
                    if (module != null && module["__type"] != null && module["settings"] != null)
                    {
                        string moduleType = module["__type"].ToString();

                        // Only RTSP net receivers are rewritten; every other module type goes to
                        // the device unchanged.
                        if (moduleType == "SV2.Types.Decoder.NetReceiver`1[[SV2.Types.Decoder.NetReceiverSettingsRTSP, SV2Client]], SV2Client")
                        {
                            string uriValue = module["settings"]["uri"].ToString();

                            // The switch tests the template's placeholder, not the device's
                            // current value, so a receiver whose uri is none of the four
                            // placeholders is left untouched.
                            switch (uriValue)
                            {
                                case "rtsp://S1":
                                    module["settings"]["uri"] = streamers[0];
                                    if (string.Equals(streamers[0], "rtsp://S1", StringComparison.OrdinalIgnoreCase) || string.Equals(streamers[0], "rtsp://S1/", StringComparison.OrdinalIgnoreCase))
                                    {
                                        module["settings"]["friendlyName"] = "No stream on display 1.";
                                    }
                                    else
                                        module["settings"]["friendlyName"] = streamers[0];
                                    break;
                                // Slots 2 to 4 follow the same rule with their own placeholder and
                                // display number.
                                case "rtsp://S2":
                                    module["settings"]["uri"] = streamers[1];
                                    if (string.Equals(streamers[1], "rtsp://S2", StringComparison.OrdinalIgnoreCase) || string.Equals(streamers[1], "rtsp://S2/", StringComparison.OrdinalIgnoreCase))
                                    {
                                        module["settings"]["friendlyName"] = "No stream on display 2.";
                                    }
                                    else
                                        module["settings"]["friendlyName"] = streamers[1];
                                    break;
                                case "rtsp://S3":
                                    module["settings"]["uri"] = streamers[2];
                                    if (string.Equals(streamers[2], "rtsp://S3", StringComparison.OrdinalIgnoreCase) || string.Equals(streamers[2], "rtsp://S3/", StringComparison.OrdinalIgnoreCase))
                                    {
                                        module["settings"]["friendlyName"] = "No stream on display 3.";
                                    }
                                    else
                                        module["settings"]["friendlyName"] = streamers[2];
                                    break;
                                case "rtsp://S4":
                                    module["settings"]["uri"] = streamers[3];
                                    if (string.Equals(streamers[3], "rtsp://S4", StringComparison.OrdinalIgnoreCase) || string.Equals(streamers[3], "rtsp://S4/", StringComparison.OrdinalIgnoreCase))
                                    {
                                        module["settings"]["friendlyName"] = "No stream on display 4.";
                                    }
                                    else
                                        module["settings"]["friendlyName"] = streamers[3];
                                    break;
                            }
                        }
                    }
                }

                deviceSettings["context"]["settings"]["pipeline"]["modules"] = modulesArray;

                // Only the settings subtree is sent. The endpoint takes it wrapped in a top-level
                // "settings" key, the same shape ChangeFriendlyName and SetToDefault post.
                string settingsContextText = deviceSettings["context"]["settings"].ToString();

                settingsContextText = "{\n\"settings\":" + settingsContextText + "\n}";

                // Basic authentication value: Base64 of "username:password". Encoding.ASCII writes
                // any non-ASCII character as '?'.
                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));

                using HttpsClient httpClient = new HttpsClient();
                httpClient.PeerVerification = false;
                httpClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/context/settings");

                HttpsClientRequest request = new HttpsClientRequest();
                request.RequestType = RequestType.Post;
                request.Url = url;
                request.ContentString = settingsContextText;
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("Authorization", "Basic " + auth);
                request.Header.SetHeaderValue("content-Type", "application/json");

                // Dispatch is synchronous, so the caller waits for the device's reply or for an
                // exception.
                HttpsClientResponse resp = httpClient.Dispatch(request);

                // Only status 200 counts as success; any other code, even another 2xx, is reported
                // with its number.
                if (resp.Code == 200)
                {
                    CrestronConsole.PrintLine(resp.Code.ToString());
                    return "Success";
                }
                else
                {
                    CrestronConsole.PrintLine(resp.Code.ToString());
                    return "Error with Code: " + resp.Code.ToString();
                }
            }
            catch (Exception ex)
            {
                // Missing keys in the context or template JSON reach this point, usually as a
                // null-reference message, because indexing a missing JObject key yields null.
                return "Exception: " + ex.Message;
            }
        }

        /// <summary>
        /// Finds the stream URI now shown on one output by walking the pipeline upstream: local
        /// video output, then the video panel that feeds it, then the RTSP net receiver that feeds
        /// the panel. Two modules are linked when the upstream module's out.moduleID equals the
        /// downstream module's in.moduleID. outputIndex is zero-based, as in UpdateOneStream.
        /// </summary>
        public string FindCurrentStreamURI(string context, string outputIndex)
        {
            try
            {
                JObject deviceData = JObject.Parse(context);
                JArray modulesArray = (JArray)deviceData["context"]["settings"]["pipeline"]["modules"];

                // These stay empty when no module matches, and the later loops then compare
                // against the empty string.
                string modulePanelID = "";
                string netReceiverID = "";

                foreach (JToken module in modulesArray)
                {
                    // If several outputs share the index, the last one in the array wins. A module
                    // without __type makes ToString throw, which ends in the catch below.
                    if (module["__type"].ToString() == "SV2.Types.Decoder.LocalVideoOut, SV2Client" && module["settings"]["outputIndex"].ToString() == outputIndex)
                    {
                        modulePanelID = module["in"]["moduleID"].ToString();
                    }
                }

                foreach (JToken module in modulesArray)
                {
                    if (module["__type"].ToString() == "SV2.Types.Decoder.VideoPanel, SV2Client" && module["out"]["moduleID"].ToString() == modulePanelID)
                    {
                        if (module["in"] == null)
                        {
                            // int.Parse throws on a non-numeric index, and the catch turns that
                            // into an "Error with: " result.
                            return "rtsp://S" + (int.Parse(outputIndex) + 1).ToString();
                        }
                        netReceiverID = module["in"]["moduleID"].ToString();
                    }
                }

                // The first receiver whose out port matches is returned.
                foreach (JToken module in modulesArray)
                {
                    if (module["__type"].ToString() == "SV2.Types.Decoder.NetReceiver`1[[SV2.Types.Decoder.NetReceiverSettingsRTSP, SV2Client]], SV2Client" && module["out"]["moduleID"].ToString() == netReceiverID)
                    {
                        return module["settings"]["uri"].ToString();
                    }
                }
                // Reached when any link in the chain is missing. It returns the same placeholder
                // as an unconnected panel, so UpdateOneStream labels that output as having no
                // stream.
                return "rtsp://S" + (int.Parse(outputIndex) + 1).ToString();
            }
            catch (Exception ex)
            {
                // UpdateOneStream checks for this exact prefix to abort.
                return "Error with: " + ex.Message;
            }
        }

        /// <summary>
        /// Checks the credentials with an authenticated GET of the health endpoint, then reads the
        /// context to build a summary. On success the result is "Success" followed directly, with
        /// no separator, by product name, friendly name and IPv6 address joined by commas, for
        /// example "Success&lt;product&gt;,&lt;name&gt;,&lt;ipv6&gt;".
        /// </summary>
        public string LogIn(string ipAddress, string username, string password)
        {
            try
            {
                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));

                using HttpsClient httpClient = new HttpsClient();
                httpClient.PeerVerification = false;
                httpClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/health");

                HttpsClientRequest reqHealth = new HttpsClientRequest();
                reqHealth.RequestType = RequestType.Get;
                reqHealth.Url = url;
                reqHealth.Header.SetHeaderValue("Accept", "application/json");
                reqHealth.Header.SetHeaderValue("Authorization", "Basic " + auth);
                reqHealth.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse respHealth = httpClient.Dispatch(reqHealth);


                // Any code other than 200 is treated as bad credentials; the code is appended to
                // the result so a caller can tell 401 from other failures.
                if (respHealth.Code == 200)
                {
                    CrestronConsole.PrintLine("Login success");
                    // The context request carries no credentials, so it can still fail after the
                    // health check succeeded.
                    string deviceContext = GetContext(ipAddress);
                    // A context failure is reduced to a fixed message; the detail from GetContext
                    // is dropped.
                    if (deviceContext.Substring(0, 5) == "Error")
                    {
                        return "Error get context";
                    }
                    JObject deviceData = JObject.Parse(deviceContext);
                    string information = "Success" + deviceData["context"]["info"]["staticInformation"]["productName"] + "," + deviceData["context"]["settings"]["friendlyName"] + "," + deviceData["context"]["settings"]["ethernetInterface"]["ipv6Address"];
                    CrestronConsole.PrintLine(information);
                    return information;
                }
                else
                {
                    // The password is left out of the console output.
                    CrestronConsole.PrintLine("IP address: " + ipAddress);
                    CrestronConsole.PrintLine("Username: " + username);
                    CrestronConsole.PrintLine("Invalid username or password");
                }
                return "Invalid Username or Password: " + respHealth.Code;
            }
            catch (Exception ex)
            {
                return "Error with request for device health: " + ex.Message;
            }
        }

        /// <summary>
        /// Replaces all four streams at once from the same template as UpdateOneStream. Nothing is
        /// read back from the device's pipeline, each receiver's friendlyName is always set to its
        /// URI, and no "No stream" label is produced.
        /// </summary>
        public string Display4Streams(string ipAddress, string username, string password, string stream1, string stream2, string stream3, string stream4)
        {
            try
            {
                // All four addresses are required; one empty string rejects the whole call before
                // any request is made.
                if (stream1 == "" || stream2 == "" || stream3 == "" || stream4 == "")
                {
                    return "Missing Stream Address.";
                }

                string textFromContext = GetContext(ipAddress);
                if (textFromContext.Substring(0, 5) == "Error")
                {
                    return textFromContext;
                }

                JObject deviceData = JObject.Parse(textFromContext);
                string tempFriendlyName = deviceData["context"]["settings"]["friendlyName"].ToString();
                if (tempFriendlyName == null) throw new Exception("Friendly name is null.");
                // The device's own network settings are kept for the same reason as in
                // UpdateOneStream.
                JObject ethernetInformation = (JObject)deviceData["context"]["settings"]["ethernetInterface"];

                string filePath = "\\User\\template4streams.json";

                JObject deviceSettings = null;
                string json = "";

                try
                {
                    using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        json = reader.ReadToEnd();
                    }
                }
                catch
                {
                    CrestronConsole.PrintLine("Error reading file");
                    return "Error reading file";
                }

                deviceSettings = JObject.Parse(json);

                deviceSettings["context"]["settings"]["ethernetInterface"] = ethernetInformation;
                deviceSettings["context"]["settings"]["friendlyName"] = tempFriendlyName;



                JArray modulesArray = (JArray)deviceSettings["context"]["settings"]["pipeline"]["modules"];
                foreach (JToken module in modulesArray)
                {

                    if (module != null && module["__type"] != null && module["settings"] != null)
                    {
                        string moduleType = module["__type"].ToString();

                        if (moduleType == "SV2.Types.Decoder.NetReceiver`1[[SV2.Types.Decoder.NetReceiverSettingsRTSP, SV2Client]], SV2Client")
                        {
                            string uriValue = module["settings"]["uri"].ToString();

                            // Placeholder n receives stream n; a receiver whose uri is not one of
                            // the four placeholders is not changed.
                            switch (uriValue)
                            {
                                case "rtsp://S1":
                                    module["settings"]["uri"] = stream1;
                                    module["settings"]["friendlyName"] = stream1;
                                    break;
                                case "rtsp://S2":
                                    module["settings"]["uri"] = stream2;
                                    module["settings"]["friendlyName"] = stream2;
                                    break;
                                case "rtsp://S3":
                                    module["settings"]["uri"] = stream3;
                                    module["settings"]["friendlyName"] = stream3;
                                    break;
                                case "rtsp://S4":
                                    module["settings"]["uri"] = stream4;
                                    module["settings"]["friendlyName"] = stream4;
                                    break;
                            }
                        }
                    }
                }

                deviceSettings["context"]["settings"]["pipeline"]["modules"] = modulesArray;

                string settingsContextText = deviceSettings["context"]["settings"].ToString();

                // Same {"settings": ...} wrapping that the settings endpoint takes.
                settingsContextText = "{\n\"settings\":" + settingsContextText + "\n}";

                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));

                using HttpsClient httpClient = new HttpsClient();
                httpClient.PeerVerification = false;
                httpClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/context/settings");

                HttpsClientRequest request = new HttpsClientRequest();
                request.RequestType = RequestType.Post;
                request.Url = url;
                request.ContentString = settingsContextText;
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("Authorization", "Basic " + auth);
                request.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse resp = httpClient.Dispatch(request);

                if (resp.Code == 200)
                {
                    CrestronConsole.PrintLine(resp.Code.ToString());
                    return "Success";
                }
                else
                {
                    CrestronConsole.PrintLine(resp.Code.ToString());
                    // This message differs from UpdateOneStream's, but it still begins with
                    // "Error", so a prefix test by the caller still works.
                    return "Error Decoder with statusCode: " + resp.Code.ToString();
                }
            }
            catch (Exception ex)
            {
                return "Exception: " + ex.Message;
            }
        }

        /// <summary>
        /// Fetches the full device context (info and settings) as raw JSON text. No Authorization
        /// header is sent. Callers tell success from failure by the "Error" prefix on the failure
        /// messages.
        /// </summary>
        public string GetContext(string ipAddress)
        {
            try
            {
                using HttpsClient httpsClient = new HttpsClient();
                httpsClient.PeerVerification = false;
                httpsClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/context");
                HttpsClientRequest req = new HttpsClientRequest();
                req.RequestType = RequestType.Get;
                req.Url = url;
                req.Header.SetHeaderValue("Accept", "application/json");
                req.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse resp = httpsClient.Dispatch(req);
                if (resp.Code == 200)
                {
                    string jstring = resp.ContentString;
                    // A missing body becomes an "Error" message so callers' prefix test and
                    // JObject.Parse never see null.
                    if (jstring == null)
                    {
                        return "Error, context data empty";
                    }

                    // The body is returned unparsed; each caller parses it again with
                    // JObject.Parse.
                    return jstring;
                }
                else
                {
                    return "Error retreiving device context data: " + resp.Code.ToString();
                }
            }
            catch (Exception e)
            {
                return "Error with request for device context: " + e.Message;
            }
        }

        /// <summary>
        /// Read, modify, write: the current settings are fetched, only friendlyName is changed, and
        /// the whole settings object is posted back, so every other setting goes back as the device
        /// reported it.
        /// </summary>
        public string ChangeFriendlyName(string ipAddress, string username, string password, string newName)
        {
            try
            {
                string context = GetContext(ipAddress);
                if (context.Substring(0, 5) == "Error")
                {
                    return context;
                }

                JObject deviceData = JObject.Parse(context);
                deviceData["context"]["settings"]["friendlyName"] = newName;
                CrestronConsole.PrintLine(newName);
                string settingsContextText = deviceData["context"]["settings"].ToString();
                // The same {"settings": ...} wrapping as the stream methods use.
                settingsContextText = "{\n\"settings\":" + settingsContextText + "\n}";
                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient httpsClient = new HttpsClient();
                httpsClient.PeerVerification = false;
                httpsClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/context/settings");
                HttpsClientRequest req = new HttpsClientRequest();
                req.RequestType = RequestType.Post;
                req.Url = url;
                req.ContentString = settingsContextText;
                req.Header.SetHeaderValue("Accept", "application/json");
                req.Header.SetHeaderValue("Authorization", "Basic " + auth);
                req.Header.SetHeaderValue("content-Type", "application/json");
                HttpsClientResponse resp = httpsClient.Dispatch(req);

                if (resp.Code == 200)
                {
                    return "Success";
                }
                return "Error retreiving device context data: " + resp.Code.ToString();
            }
            catch (Exception e)
            {
                return "Error changing friendly name: " + e.Message;
            }
        }

        /// <summary>
        /// Fetches the device's factory default settings. On success the raw body is returned;
        /// SetToDefault expects it to have "settings" at its top level.
        /// </summary>
        public string GetDefaultContextSettings(string ipAddress)
        {
            try
            {
                using HttpsClient httpsClient = new HttpsClient();
                httpsClient.PeerVerification = false;
                httpsClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/context/settings/default");
                HttpsClientRequest req = new HttpsClientRequest();
                req.RequestType = RequestType.Get;
                req.Url = url;
                req.Header.SetHeaderValue("Accept", "application/json");
                req.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse resp = httpsClient.Dispatch(req);
                if (resp.Code == 200)
                {
                    return resp.ContentString;
                }
                else
                {
                    return "Error Getting Default Context: " + resp.Code.ToString();
                }
            }
            catch (Exception e)
            {
                return "Error Setting to the Default Configuration: " + e.Message;
            }
        }

        /// <summary>
        /// Restores factory settings by fetching the defaults and posting them to the same endpoint
        /// used for normal settings changes.
        /// </summary>
        public string SetToDefault(string ipAddress, string username, string password)
        {
            try
            {
                string firstJSON = GetDefaultContextSettings(ipAddress);
                // Failures from GetDefaultContextSettings start with "Error", so they are passed
                // back unchanged.
                if (firstJSON.Substring(0, 5) == "Error")
                {
                    return firstJSON;
                }
                JObject defaultSettings = JObject.Parse(firstJSON);
                // In the defaults document "settings" sits at the top level, while in the context
                // it sits under "context", so the lookup path differs from the other methods.
                string settingsContextText = defaultSettings["settings"].ToString();
                settingsContextText = "{\n\"settings\":" + settingsContextText + "\n}";

                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient httpsClient = new HttpsClient();
                httpsClient.PeerVerification = false;
                httpsClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/decoder/context/settings");
                HttpsClientRequest req = new HttpsClientRequest();
                req.RequestType = RequestType.Post;
                req.Url = url;
                req.ContentString = settingsContextText;
                req.Header.SetHeaderValue("Accept", "application/json");
                req.Header.SetHeaderValue("Authorization", "Basic " + auth);
                req.Header.SetHeaderValue("content-Type", "application/json");
                HttpsClientResponse resp = httpsClient.Dispatch(req);

                if (resp.Code == 200)
                {
                    return "Success";
                }
                return "Error Setting to Default Configuration: " + resp.Code.ToString();
            }
            catch (Exception ex)
            {
                // The raw exception message is returned with no prefix.
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends an authenticated PUT with no body to the reboot command; a 200 reply means the
        /// device accepted the command.
        /// </summary>
        public string Reboot(string ipAddress, string username, string password)
        {
            try
            {
                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient httpsClient = new HttpsClient();
                httpsClient.PeerVerification = false;
                httpsClient.HostVerification = false;
                UrlParser url = new UrlParser("https://" + ipAddress + "/api/command/reboot");
                HttpsClientRequest req = new HttpsClientRequest();
                req.RequestType = RequestType.Put;
                req.Url = url;
                req.Header.SetHeaderValue("Accept", "application/json");
                req.Header.SetHeaderValue("Authorization", "Basic " + auth);
                req.Header.SetHeaderValue("content-Type", "application/json");
                HttpsClientResponse resp = httpsClient.Dispatch(req);

                if (resp.Code == 200)
                {
                    return "Success";
                }
                return "Error with reboot request: " + resp.Code.ToString();
            }
            catch (Exception e)
            {
                return "Error rebooting device: " + e.Message;
            }
        }

        /// <summary>
        /// Waits by looping on DateTime.Now without sleeping, so the calling thread is held for the
        /// whole period. One tick is 100 ns, so 1 ms is 10,000 ticks; 5000 ms ends 50,000,000 ticks
        /// after start.
        /// </summary>
        public void delayRebootFinished(int milliseconds)
        {
            long start = DateTime.Now.Ticks;
            long end = start + milliseconds * 10000L;
            while (DateTime.Now.Ticks < end)
            { }
        }
        /// <summary>
        /// Waits for the device to answer after a reboot: an initial 5 s pause, then up to 20
        /// GetContext polls with 5 s after each failed one. In the worst case that is about 5 + 20
        /// × 5 = 105 s plus the time of the requests.
        /// </summary>
        public string rebootFinished(string ipAddress)
        {
            bool deviceUp = false;
            int loopCount = 0;
            delayRebootFinished(5000);
            while (!deviceUp && loopCount < 20)
            {
                loopCount += 1;
                string context = GetContext(ipAddress);
                // Any non-error context reply counts as the device being up.
                if (context.Substring(0, 5) == "Error")
                {
                    deviceUp = false;
                    delayRebootFinished(5000);
                }
                else
                {
                    deviceUp = true;
                }
            }
            // The loop also ends when deviceUp is still false after 20 attempts.
            if (!deviceUp)
            {
                return "Error, device not responding after reboot";
            }
            // After the first good reply there is a further 2 s pause before reporting success.
            delayRebootFinished(2000);
            return "Success";
        }
    }
}
