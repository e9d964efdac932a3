/*
 * Drives a streaming device through its HTTPS JSON API under /api, sending one request per call on
 * a fresh HttpsClient and reporting each outcome as a string. Public methods return "Success", raw
 * JSON or a message that begins with "Error", and the internal callers detect failure by comparing
 * the first five characters with "Error". Renaming reads the whole context through GetContext,
 * edits it, and puts back only its settings part. The stream controls fetch the startable modules,
 * keep those whose type matches one of two constants, then send start or stop for each module ID.
 * Reboot only posts the command, and rebootFinished then blocks the calling thread while polling
 * GetContext until the device answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Https;
using Crestron.SimplSharp.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RequestType = Crestron.SimplSharp.Net.Https.RequestType;

namespace MVXSimplSharpModule
{
    public class MVXModule
    {
        #region Const Strings
        /// <summary>
        /// Compared by exact string equality with each startable's ModuleType field, so the text
        /// must match what the device reports character for character.
        /// </summary>
        private const String rtspModuleType = "SV2.Types.Streamer`1[SV2.Types.RTSPSettings]";
        private const String srtModuleType = "SV2.Types.Streamer`1[SV2.Types.SRTSettings]";
        #endregion
        
        /// <summary>
        /// Holds no state. Each method builds its own client and request, so calls on one instance
        /// don't depend on each other or on any order.
        /// </summary>
        public MVXModule()
        {

        }

        /// <summary>
        /// Function to retreive device context from device
        /// </summary>
        /// <param name="ipAddress">IP Address of device</param>
        /// <returns>JSON of devices in string form, or error in string form</returns>
        public string GetContext(String ipAddress)
        {
            // Every failure, whether thrown by URL parsing, dispatch or anything else, is turned
            // into a returned string that starts with "Error", so callers never see an exception
            // from this method.
            try
            {
                string strResult;
                using HttpsClient client = new HttpsClient();
                // The device's certificate chain and host name are not verified before the request
                // goes out.
                client.PeerVerification = false;
                client.HostVerification = false;

                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/context");
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Get, Url = urlParser };
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse response = client.Dispatch(request);
                // Only 200 counts as success. Any other status, including other 2xx codes, comes
                // back as an error string that carries the numeric code.
                if (response.Code == 200)
                {
                    strResult = response.ContentString;
                    if (strResult == null)
                    {
                        // The "Error" prefix matters, because ChangeFriendlyName and
                        // rebootFinished tell failures apart from JSON by the first five
                        // characters alone.
                        return "Error, context data empty";
                    }
                    else
                    {
                        return strResult;
                    }
                }
                else
                {
                    return "Error retreiving device context data: " + response.Code.ToString();
                }
            }
            catch (Exception e)
            {
                return "Error with request for device context: " + e.Message;
            }
        }

        /// <summary>
        /// This function is used to change the friendly name of a device 
        /// </summary>
        /// <param name="ipAddress">IP Address of the device</param>
        /// <param name="username">Username for device authentication</param>
        /// <param name="password">Password for device autentication</param>
        /// <param name="newName">The new friendly name for the device</param>
        /// <returns>Success or an error message</returns>
        public String ChangeFriendlyName(String ipAddress, String username, String password, String newName)
        {
            // The current context is read first so that every other setting is sent back unchanged
            // and only FriendlyName differs.
            String strContext = GetContext(ipAddress);

            // A string starting with "Error" is passed back to the caller as it is, which keeps
            // GetContext's own message and status code.
            if(strContext.Substring(0,5) == "Error")
            {
                return strContext;
            }

            // Parsing and the indexing below sit outside the try. A body that isn't JSON, or that
            // lacks Context.Settings, throws to the caller rather than returning an error string.
            JObject context = JObject.Parse(strContext);
            context["Context"]["Settings"]["FriendlyName"] = newName;

            String contextString = context["Context"]["Settings"].ToString();
            // The settings object is wrapped under a lowercase "settings" key. The PUT body is
            // then {"settings": { ...all settings, FriendlyName = newName... }} and not the whole
            // context.
            contextString = "{\n\"settings\":" + contextString + "\n}";

            try
            {
                // Builds the HTTP Basic value: "user:pass" encoded as ASCII bytes and then as
                // Base64. Characters outside ASCII in either part do not survive this encoding.
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient client = new HttpsClient();
                client.PeerVerification = false;
                client.HostVerification = false;

                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/context/settings");
                // PUT replaces the settings resource with the edited copy. A 200 reply is the only
                // evidence of success, and the response body is not read.
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Put, Url = urlParser, ContentString = contextString };
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("Authorization", "Basic " + credentials);
                request.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse response = client.Dispatch(request);
                if (response.Code == 200)
                {
                    return "Success";
                }
                else
                {
                    return "Error with request to change name: " + response.Code.ToString();
                }
            }
            catch(Exception e)
            {
                return "Error changing friendly name: " + e.Message;
            }
        }

        /// <summary>
        /// Function to request a reboot of the device. The command will be recieved by the device
        /// but the reply from the device will not be processed. 
        /// </summary>
        /// <param name="ipAddress">IP address of device</param>
        /// <param name="username">Username for authentication</param>
        /// <param name="password">Password for authentication</param>
        /// <returns>Success or an error message stating the response of the request</returns>
        public String Reboot(String ipAddress, String username, String password)
        {
            try
            {
                // Same Basic credential encoding as in ChangeFriendlyName. The reboot endpoint
                // needs authentication, while the context read does not.
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient client = new HttpsClient();
                client.PeerVerification = false;
                client.HostVerification = false;

                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/command/reboot");
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Post, Url = urlParser };
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("Authorization", "Basic " + credentials);
                request.Header.SetHeaderValue("content-Type", "application/json");

                // A 200 means only that the command was accepted. The device then goes offline, so
                // use rebootFinished to wait until it is reachable again.
                HttpsClientResponse response = client.Dispatch(request);
                if (response.Code == 200)
                {
                    return "Success";
                }
                else
                {
                    return "Error with reboot request: " + response.Code.ToString();
                }
            }
            catch (Exception e)
            {
                return "Error rebooting device: " + e.Message;
            }

        }

        /// <summary>
        /// Busy-waits on the wall clock instead of sleeping, so the calling thread stays fully
        /// occupied for the whole delay. A DateTime tick is 100 ns, so 1 ms is 10,000 ticks. For
        /// example, 5000 ms gives a target 50,000,000 ticks past the start.
        /// </summary>
        public void delayRebootFinished(int milliseconds)
        {
            long timeBefore = DateTime.Now.Ticks;
            // The 10000L literal makes the product a long, so large millisecond counts do not
            // overflow int arithmetic.
            long timeAfter = timeBefore + milliseconds * 10000L;
            while (DateTime.Now.Ticks < timeAfter)
            { };
        }

        /// <summary>
        /// Blocks until the device answers a context request or the retries run out. Intended to
        /// follow Reboot, because an initial 5-second wait gives the device time to drop off the
        /// network first.
        /// </summary>
        public String rebootFinished(String ipAddress)
        {
            bool deviceUp = false;
            int loopCounter = 0;
            // Without this first pause, the first poll could reach the device before it has gone
            // down and wrongly report it as up.
            delayRebootFinished(5000);

            // At most 20 polls. If every one fails, the worst-case wait is 5 s before polling plus
            // 20 × 5 s after the failed polls, about 105 s plus request time.
            while(!deviceUp && loopCounter<20)
            {
                loopCounter++;
                
                String context = GetContext(ipAddress);
                // Any error string counts as "not up yet", whether it is a timeout, a refused
                // connection or a non-200 status from a device that is still starting.
                if(context.Substring(0,5) == "Error")
                {
                    //no response, device isnt up yet.
                    deviceUp = false;
                    delayRebootFinished(5000);
                }
                else
                {
                    deviceUp = true;
                }
            }

            if (!deviceUp)
            {
                return "Error, device not responding after reboot";
            }

            // An extra 2 seconds after the first good reply, before "Success" is returned.
            delayRebootFinished(2000);

            return "Success";
            

        }
        #region Stream Module Control
        /// <summary>
        /// Starts all RTSP streams
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns>Success or Error Message</returns>
        public String startRtspModules(String ipAddress, String username, String password)
        {
            // A fetch failure comes back as a single-element array holding the error text. The
            // Length check guards the index, because a device with no RTSP modules yields an empty
            // array.
            String[] moduleList = getRtspStartables(ipAddress);
            if (moduleList.Length > 0 && moduleList[0].Substring(0, 5) == "Error")
            {
                return moduleList[0];
            }
            else
            {
                if (moduleList.Length > 0)
                {
                    bool allSucceeded = true;
                    for (int i = 0; i < moduleList.Length; i++)
                    {
                        // The &= operator does not short-circuit, so every module is still sent a
                        // start after an earlier one fails. The result is "Success" only if all of
                        // them report IsSuccess true.
                        allSucceeded &= startStreamByModule(ipAddress, username, password, moduleList[i]);
                    }
                    // The overall message does not say which module failed. Each per-module call
                    // reduces its outcome to a bool.
                    return allSucceeded ? "Success" : "Error starting RTSP modules";
                }
                else
                {
                    // An empty list is reported separately from failure, so callers can tell
                    // "nothing to start" apart from "start failed".
                    return "No RTSP modules were found";
                }
            }

        }

        /// <summary>
        /// Stops all RTSP streams
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns>Success or Error Message</returns>
        public String stopRtspModules(String ipAddress, String username, String password)
        {
            // Mirrors startRtspModules step for step, calling stopStreamByModule on the same
            // filtered RTSP list.
            String[] moduleList = getRtspStartables(ipAddress);
            if (moduleList.Length > 0 && moduleList[0].Substring(0, 5) == "Error")
            {
                return moduleList[0];
            }
            else
            {
                if (moduleList.Length > 0)
                {
                    bool allSucceeded = true;
                    for (int i = 0; i < moduleList.Length; i++)
                    {
                        // Every module is attempted, as with starting. A module that is already
                        // stopped counts as a failure only if the device reports IsSuccess false
                        // for it.
                        allSucceeded &= stopStreamByModule(ipAddress, username, password, moduleList[i]);
                    }
                    return allSucceeded ? "Success" : "Error stopping RTSP modules";
                }
                else
                {
                    return "No RTSP modules were found";
                }
            }

        }

        /// <summary>
        /// Starts all SRT modules
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns>Success or Error Message</returns>
        public String startSrtModules(String ipAddress, String username, String password)
        {
            // Same flow as the RTSP version, but the module list comes from getSrtStartables,
            // filtered by the SRT type constant.
            String[] moduleList = getSrtStartables(ipAddress);
            if (moduleList.Length > 0 && moduleList[0].Substring(0, 5) == "Error")
            {
                return moduleList[0];
            }
            else
            {
                if (moduleList.Length > 0)
                {
                    bool allSucceeded = true;
                    for (int i = 0; i < moduleList.Length; i++)
                    {
                        // Uses the same per-module start call as RTSP. Only the module list
                        // differs between the two protocols.
                        allSucceeded &= startStreamByModule(ipAddress, username, password, moduleList[i]);
                    }
                    return allSucceeded ? "Success" : "Error starting SRT modules";
                }
                else
                {
                    return "No SRT Modules were found";
                }
            }
        }

        /// <summary>
        /// Stops all SRT modules
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns>Success or Error Message</returns>
        public String stopSrtModules(String ipAddress, String username, String password)
        {
            // Same flow as stopRtspModules, applied to the SRT module list.
            String[] moduleList = getSrtStartables(ipAddress);
            if (moduleList.Length > 0 && moduleList[0].Substring(0, 5) == "Error")
            {
                return moduleList[0];
            }
            else
            {
                if (moduleList.Length > 0)
                {
                    bool allSucceeded = true;
                    for (int i = 0; i < moduleList.Length; i++)
                    {
                        allSucceeded &= stopStreamByModule(ipAddress, username, password, moduleList[i]);
                    }
                    return allSucceeded ? "Success" : "Error stopping SRT modules";
                }
                else
                {
                    return "No SRT Modules were found";
                }
            }
        }
        #endregion
        #region HelperFunctions

        /// <summary>
        /// Gets list of SRT Modules
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <returns>Array of IDs for SRT Modules</returns>
        private String[] getSrtStartables(String ipAddress)
        {
            // Exceptions from the request, the JSON parse, a missing StartableModulesInfo array or
            // a missing field all end in the catch below as a one-element "Error" array.
            try
            {
                using HttpsClient client = new HttpsClient();
                client.PeerVerification = false;
                client.HostVerification = false;

                // Both protocol helpers read this one endpoint. Only the ModuleType filter tells
                // them apart.
                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/context/settings/modules/startables");
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Get, Url = urlParser };
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse response = client.Dispatch(request);
                if (response.Code == 200)
                {
                    String respString = response.ContentString;
                    JObject respData = JObject.Parse(respString);
                    JArray startables;
                    // The cast expects StartableModulesInfo to be a JSON array. A missing key
                    // yields null, and the Count call below then throws into the catch.
                    startables = (JArray)respData["StartableModulesInfo"];
                    int startablesLength = startables.Count;

                    //count number of modules of right type
                    int moduleCount = 0;
                    // First pass only counts matches so the result array can be sized exactly,
                    // with no trailing null slots for callers to skip.
                    for (int i = 0; i < startablesLength; i++)
                    {
                        if (startables[i]["ModuleType"].ToString() == srtModuleType)
                        {
                            moduleCount++;
                        }
                    }

                    //create approprite sized array, and fill.
                    string[] ModuleIds = new string[moduleCount];
                    int moduleCounter = 0;
                    // Second pass fills the array in the device's order. It applies the same test
                    // as the first pass, so moduleCounter ends equal to moduleCount.
                    for (int i = 0; i < startablesLength; i++)
                    {
                        if (startables[i]["ModuleType"].ToString() == srtModuleType)
                        {
                            ModuleIds[moduleCounter] = startables[i]["ModuleID"].ToString();
                            moduleCounter++;
                        }
                    }
                    return ModuleIds;
                }
                else
                {
                    // A non-200 status is reported inside a one-element array, which callers
                    // detect by its "Error" prefix.
                    return new string[] { "Error getting startables: " + response.Code};
                }
            }
            catch(Exception e)
            {
                return new string[] { "Error getting SRT startables: " + e.Message};
            }
        }

        /// <summary>
        /// Gets list of RTSP Modules
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <returns>Array of IDs for RTSP Modules</returns>
        private String[] getRtspStartables(String ipAddress)
        {
            try
            {
                using HttpsClient client = new HttpsClient();
                client.PeerVerification = false;
                client.HostVerification = false;

                // The same request as the SRT helper. Here the status code is not tested, and the
                // body is parsed whatever the reply.
                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/context/settings/modules/startables");
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Get, Url = urlParser };
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("content-Type", "application/json");

                HttpsClientResponse response = client.Dispatch(request);

                String respString = response.ContentString;
                JObject respData = JObject.Parse(respString);
                JArray startables;
                // A body that isn't JSON or lacks StartableModulesInfo ends in the catch below as
                // a one-element "Error" array.
                startables = (JArray)respData["StartableModulesInfo"];
                int startablesLength = startables.Count;

                //count number of modules of right type
                int moduleCount = 0;
                // The same two-pass count-then-fill scheme as the SRT helper, keyed on the RTSP
                // type constant.
                for (int i = 0; i < startablesLength; i++)
                {
                    if (startables[i]["ModuleType"].ToString() == rtspModuleType)
                    {
                        moduleCount++;
                    }
                }

                //create approprite sized array, and fill.
                string[] ModuleIds = new string[moduleCount];
                int moduleCounter = 0;
                for (int i = 0; i < startablesLength; i++)
                {
                    // IDs are stored as the string form of ModuleID and inserted into the start
                    // and stop URLs without further encoding.
                    if (startables[i]["ModuleType"].ToString() == rtspModuleType)
                    {
                        ModuleIds[moduleCounter] = startables[i]["ModuleID"].ToString();
                        moduleCounter++;
                    }
                }
                return ModuleIds;
            }
            catch (Exception e)
            {
                return new string[] { "Error getting RTSP startables: " + e.Message };
            }

        }

        /// <summary>
        /// Function to stop a stream.
        /// </summary>
        /// <param name="ipAddress">IP Address of the device</param>
        /// <param name="username">Username for device authentication</param>
        /// <param name="password">Password for device autentication</param>
        /// <param name="moduleId">ID of the stream module</param>
        /// <returns>Bool, was successfull or not</returns>
        private bool stopStreamByModule(String ipAddress, String username, String password, String moduleId)
        {
            // Any failure is reduced to false, including a throw from dispatch, a non-JSON body, a
            // missing Result.IsSuccess or a value that can't be cast to bool. The reason is lost
            // to the caller.
            try
            {
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient client = new HttpsClient();
                client.PeerVerification = false;
                client.HostVerification = false;

                // The module ID becomes a path segment, and "/stop" selects the action. The PUT
                // carries no body.
                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/context/settings/modules/startables/" + moduleId + "/stop");
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Put, Url = urlParser};
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("Authorization", "Basic " + credentials);
                request.Header.SetHeaderValue("content-Type", "application/json");
                HttpsClientResponse response = client.Dispatch(request);
                String respString = response.ContentString;
                JObject respData = JObject.Parse(respString);
                // Success is read from the device's JSON Result.IsSuccess flag, not from the HTTP
                // status code.
                bool respValue = (bool)respData["Result"]["IsSuccess"];
                return respValue;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Function to start a stream.
        /// </summary>
        /// <param name="ipAddress">IP Address of the device</param>
        /// <param name="username">Username for device authentication</param>
        /// <param name="password">Password for device autentication</param>
        /// <param name="moduleId">ID of the stream module</param>
        /// <returns>Bool, was successfull or not</returns>
        private bool startStreamByModule(String ipAddress, String username, String password, String moduleId)
        {
            // The same shape as stopStreamByModule. Only the action segment differs, and every
            // failure again becomes false.
            try
            {
                String credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
                using HttpsClient client = new HttpsClient();
                client.PeerVerification = false;
                client.HostVerification = false;

                // "/start" on the module's startable path. The PUT carries no body, so the
                // module's existing settings are used.
                UrlParser urlParser = new UrlParser("https://" + ipAddress + "/api/context/settings/modules/startables/" + moduleId + "/start");
                HttpsClientRequest request = new HttpsClientRequest { RequestType = RequestType.Put, Url = urlParser };
                request.Header.SetHeaderValue("Accept", "application/json");
                request.Header.SetHeaderValue("Authorization", "Basic " + credentials);
                request.Header.SetHeaderValue("content-Type", "application/json");
                HttpsClientResponse response = client.Dispatch(request);

                String respString = response.ContentString;
                JObject respData = JObject.Parse(respString);
                // As with stopping, the outcome comes from Result.IsSuccess in the reply body and
                // not from the HTTP status code.
                bool respValue = (bool)respData["Result"]["IsSuccess"];
                return respValue;
            }
            catch
            {
                return false;
            }
        }
        #endregion

    }
}
