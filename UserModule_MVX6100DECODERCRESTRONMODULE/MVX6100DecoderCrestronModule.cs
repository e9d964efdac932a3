/*
 * Connects control-system signals to an MVX decoder through an MVXModule instance. Digital pushes
 * start handlers that read the IP, username and password string inputs, call one MVXModule method
 * and report its reply on string and digital outputs. LogosSplusInitialize builds and registers
 * every signal and wait callback and hooks the push handlers, LogosSimplSharpInitialize creates
 * MVXCOMMANDS, and FunctionMain then blanks the outputs. Login state is shared through LOGGEDIN,
 * which only the LOGIN handler sets to "Logged In." and which the stream, default and
 * friendly-name handlers require. Progress text on PROCESSMESSAGE mostly clears itself after a
 * timed wait, while errors stay latched on ERROR and ERRORMESSAGE until CLOSEERROR is pushed.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using MVX6100DecoderModule;
using Amib.Threading;

namespace UserModule_MVX6100DECODERCRESTRONMODULE
{
    /// <summary>
    /// One module instance. Each push handler runs as its own invocation, so anything carried from
    /// one press to the next lives in LOGGEDIN, in the string inputs (which some handlers
    /// overwrite) or in the outputs themselves.
    /// </summary>
    public class UserModuleClass_MVX6100DECODERCRESTRONMODULE : SplusObject
    {
        /// <summary>
        /// Static, so a single instance is shared by every instance of this class in the program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Created in LogosSimplSharpInitialize. Every decoder command goes through it, and each
        /// call is handed the current IP, username and password strings rather than anything stored
        /// in this class.
        /// </summary>
        MVXModule MVXCOMMANDS;
        
        /// <summary>
        /// Login flag held as text: "Logged In." after a successful LOGIN and "" otherwise. It is
        /// built with room for 10 ASCII characters, which is exactly the length of "Logged In."
        /// (six letters, a space, two letters and a period). A longer marker would exceed that
        /// room, and every gate compares against the full text.
        /// </summary>
        CrestronString LOGGEDIN;
        
        /// <summary>
        /// Indices for the digital inputs, 0 to 12. Each value is used both to build the input and
        /// as its key in m_DigitalInputList, so values must stay distinct within this group.
        /// </summary>
        const uint CHANGEFRIENDLYNAME__DigitalInput__ = 0;
        const uint DISPLAY4STREAMS__DigitalInput__ = 1;
        const uint CLOSEERROR__DigitalInput__ = 2;
        const uint LOGINIMAGE__DigitalInput__ = 3;
        const uint CLOSELOGINPAGE__DigitalInput__ = 4;
        const uint CLEAR__DigitalInput__ = 5;
        const uint REBOOT__DigitalInput__ = 6;
        const uint SENDSTREAMTODECODEROUTPUT1__DigitalInput__ = 7;
        const uint SENDSTREAMTODECODEROUTPUT2__DigitalInput__ = 8;
        const uint SENDSTREAMTODECODEROUTPUT3__DigitalInput__ = 9;
        const uint SENDSTREAMTODECODEROUTPUT4__DigitalInput__ = 10;
        const uint LOGIN__DigitalInput__ = 11;
        const uint SETTODEFAULT__DigitalInput__ = 12;
        /// <summary>
        /// Indices for the string inputs, 0 to 7. This numbering is separate from the digital
        /// inputs because these signals go into m_StringInputList, so reusing 0 here does not clash
        /// with the digital index 0.
        /// </summary>
        const uint NEWFRIENDLYNAME__AnalogSerialInput__ = 0;
        const uint IPADDRESSDECODER__AnalogSerialInput__ = 1;
        const uint USERNAMEDECODER__AnalogSerialInput__ = 2;
        const uint PASSWORDDECODER__AnalogSerialInput__ = 3;
        const uint STREAMADDRESS1__AnalogSerialInput__ = 4;
        const uint STREAMADDRESS2__AnalogSerialInput__ = 5;
        const uint STREAMADDRESS3__AnalogSerialInput__ = 6;
        const uint STREAMADDRESS4__AnalogSerialInput__ = 7;
        /// <summary>
        /// Indices for the string outputs, 0 to 13, used as keys in m_StringOutputList in the same
        /// way as the input indices.
        /// </summary>
        const uint ERRORMESSAGE__AnalogSerialOutput__ = 0;
        const uint BUSYMESSAGE__AnalogSerialOutput__ = 1;
        const uint LOGINSTATUSMESSAGE__AnalogSerialOutput__ = 2;
        const uint LOGINSTATUSMESSAGE1__AnalogSerialOutput__ = 3;
        const uint PRODUCTNAME__AnalogSerialOutput__ = 4;
        const uint IPV4__AnalogSerialOutput__ = 5;
        const uint LOGINMESSAGE__AnalogSerialOutput__ = 6;
        const uint PROCESSMESSAGE__AnalogSerialOutput__ = 7;
        const uint FRIENDLYNAME__AnalogSerialOutput__ = 8;
        const uint EMPTY__AnalogSerialOutput__ = 9;
        const uint IP__AnalogSerialOutput__ = 10;
        const uint UN__AnalogSerialOutput__ = 11;
        const uint PW__AnalogSerialOutput__ = 12;
        const uint IPV6__AnalogSerialOutput__ = 13;
        /// <summary>
        /// Indices for the two digital outputs, which are registered in m_DigitalOutputList.
        /// </summary>
        const uint ERROR__DigitalOutput__ = 0;
        const uint LOGINPAGE__DigitalOutput__ = 1;
        
        /// <summary>
        /// All thirteen digital inputs get a push handler in LogosSplusInitialize. None of their
        /// levels is read directly in the shown code; only the push event matters.
        /// </summary>
        DigitalInput CHANGEFRIENDLYNAME;
        DigitalInput DISPLAY4STREAMS;
        DigitalInput CLOSEERROR;
        DigitalInput LOGINIMAGE;
        DigitalInput CLOSELOGINPAGE;
        DigitalInput CLEAR;
        DigitalInput REBOOT;
        DigitalInput SENDSTREAMTODECODEROUTPUT1;
        DigitalInput SENDSTREAMTODECODEROUTPUT2;
        DigitalInput SENDSTREAMTODECODEROUTPUT3;
        DigitalInput SENDSTREAMTODECODEROUTPUT4;
        DigitalInput LOGIN;
        DigitalInput SETTODEFAULT;
        /// <summary>
        /// String inputs, each built with a 64-character capacity. Handlers read the IP, username
        /// and password on every decoder call and write "" into some of them to discard
        /// credentials, so their content can change without any new input arriving.
        /// </summary>
        StringInput NEWFRIENDLYNAME;
        StringInput IPADDRESSDECODER;
        StringInput USERNAMEDECODER;
        StringInput PASSWORDDECODER;
        StringInput STREAMADDRESS1;
        StringInput STREAMADDRESS2;
        StringInput STREAMADDRESS3;
        StringInput STREAMADDRESS4;
        /// <summary>
        /// String outputs reporting status, errors and the device details parsed at login.
        /// FunctionMain blanks them at start.
        /// </summary>
        StringOutput ERRORMESSAGE;
        StringOutput BUSYMESSAGE;
        StringOutput LOGINSTATUSMESSAGE;
        StringOutput LOGINSTATUSMESSAGE1;
        StringOutput PRODUCTNAME;
        StringOutput IPV4;
        StringOutput LOGINMESSAGE;
        StringOutput PROCESSMESSAGE;
        StringOutput FRIENDLYNAME;
        StringOutput EMPTY;
        StringOutput IP;
        StringOutput UN;
        StringOutput PW;
        StringOutput IPV6;
        /// <summary>
        /// ERROR is raised by any failed decoder command and lowered only by CLOSEERROR or
        /// FunctionMain. LOGINPAGE is raised by LOGINIMAGE and lowered by CLOSELOGINPAGE or by the
        /// two LOGIN wait callbacks.
        /// </summary>
        DigitalOutput ERROR;
        DigitalOutput LOGINPAGE;
        
        /// <summary>
        /// One delegate per scheduled wait, bound in LogosSplusInitialize. The number in each name
        /// matches the label string passed to CreateWait, so a handler and its callback pair up by
        /// that number.
        /// </summary>
        WaitFunction __SPLS_TMPVAR__WAITLABEL_18___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_19___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_20___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_21___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_22___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_23___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_24___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_25___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_26___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_27___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_28___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_29___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_30___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_31___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_32___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_33___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_34___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_35___Callback;
        
        /// <summary>
        /// Declares no members. An instance is still built and assigned to NVRAM during
        /// LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// Null until LogosSplusInitialize assigns it.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Re-exposes CEvent operations with int results, 1 for true and 0 for false. The methods
        /// use new rather than override, so the int forms apply only when called through this type,
        /// not through a CEvent reference.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new void Close() { base.Close(); }
        
        
            public new int Reset() { return base.Reset() ? 1 : 0;}
        
        
            public new int Set() { return base.Set() ? 1 : 0;}
        
        
            /// <summary>
            /// Returns 1 when the base Wait reports true within timeOutInMs, otherwise 0.
            /// </summary>
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0;} 
            
        }
        
        /// <summary>
        /// Gives CMutex the same int-returning wrappers as __CEvent__, with the same
        /// new-versus-override limit.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
        
        
            public new void ReleaseMutex() { base.ReleaseMutex(); }
        
        
            /// <summary>
            /// Converts the base result to 1 or 0.
            /// </summary>
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0;}
             
         }
         
        object LOGINIMAGE_OnPush_0(Object __EventInfo__)
        
            { 
            // The runtime hands in SignalEventArgs. The same object is given to
            // ObjectFinallyHandler at the end, so the cast must stay ahead of the try block.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Opens the execution context that the rest of this body runs in. Any exception in
                // the body goes to ObjectCatchHandler instead of escaping the handler.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 36;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( IPADDRESSDECODER ) < 8))  ) ) 
                    { 
                    __context__.SourceCodeLine = 38;
                    PROCESSMESSAGE  .UpdateValue ( "Using a correct IP address of the decoder."  ) ; 
                    __context__.SourceCodeLine = 39;
                    // Cleared in this short-IP branch too, so even a rejected press logs out.
                    LOGGEDIN  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 41;
                    // The time is in hundredths of a second, so 200 means about two seconds before
                    // the callback clears PROCESSMESSAGE. CreateWait returns at once and does not
                    // block this handler.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_18__" , 200 , __SPLS_TMPVAR__WAITLABEL_18___Callback ) ;
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 48;
                    BUSYMESSAGE  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 49;
                    // Shows the login page. It stays up until CLOSELOGINPAGE or a LOGIN wait
                    // callback lowers it.
                    LOGINPAGE  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 50;
                    LOGINSTATUSMESSAGE  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 51;
                    LOGINSTATUSMESSAGE1  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 52;
                    LOGGEDIN  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 54;
                    // Username and password inputs are emptied but IPADDRESSDECODER is not, so the
                    // address survives into the next login attempt.
                    USERNAMEDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 55;
                    PASSWORDDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 57;
                    // The UN and PW outputs are blanked along with the inputs.
                    UN  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 58;
                    PW  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 59;
                    // Device details stay blank until the next successful LOGIN fills them in
                    // again.
                    PRODUCTNAME  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 60;
                    IPV4  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 61;
                    IPV6  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 62;
                    FRIENDLYNAME  .UpdateValue ( ""  ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            // Every push handler returns this object once the finally block has run.
            return this;
            }
            
    /// <summary>
    /// Runs when the LOGINIMAGE wait expires and clears the short-IP message.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_18___CallbackFn( object stateInfo )
    {
        
        try
        {
            // The state passed to a wait callback is its Wait object.
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            // Takes this wait off the pending list before the body runs.
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 43;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Lowers LOGINPAGE and warns on BUSYMESSAGE when the login did not succeed. When logged in,
    /// BUSYMESSAGE is left as it is. After LOGINIMAGE has cleared it and LOGIN has succeeded, it
    /// therefore stays "".
    /// </summary>
    object CLOSELOGINPAGE_OnPush_1(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 70;
                LOGINPAGE  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 71;
                // CompareStrings returns 0 only on equality. Any other LOGGEDIN value, including
                // "" after startup or a failed login, counts as not logged in.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") != 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 73;
                    BUSYMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Blanks the four stream-address inputs and the EMPTY output without contacting the decoder
    /// and without a login check. A DISPLAY4STREAMS push made right after this sends four empty
    /// strings.
    /// </summary>
    object CLEAR_OnPush_2(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 81;
                EMPTY  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 82;
                STREAMADDRESS1  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 83;
                STREAMADDRESS2  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 84;
                STREAMADDRESS3  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 85;
                STREAMADDRESS4  .UpdateValue ( ""  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Sends a reboot using whatever the IP, username and password inputs hold at that moment.
    /// Unlike the stream, default and friendly-name handlers, it does not check LOGGEDIN.
    /// </summary>
    object REBOOT_OnPush_3(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // Reply buffer with room for 100 ASCII characters, created fresh on each press so
                // nothing carries over between replies.
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 90;
                // Set before the call so the text is already in place while Reboot runs. The
                // handler does not continue until Reboot returns.
                PROCESSMESSAGE  .UpdateValue ( "Rebooting..."  ) ; 
                __context__.SourceCodeLine = 91;
                RESPONSE  .UpdateValue ( MVXCOMMANDS . Reboot (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString())  ) ; 
                __context__.SourceCodeLine = 93;
                // Only an exact "Success" counts. Any other reply, including an empty one, is
                // treated as an error text and shown as it is.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 97;
                    PROCESSMESSAGE  .UpdateValue ( "Reboot Complete."  ) ; 
                    __context__.SourceCodeLine = 99;
                    // Clears "Reboot Complete." after about two seconds.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_19__" , 200 , __SPLS_TMPVAR__WAITLABEL_19___Callback ) ;
                    __context__.SourceCodeLine = 102;
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 105;
                    // Latches the error. ERROR and ERRORMESSAGE keep the decoder's reply until
                    // CLOSEERROR is pushed.
                    ERROR  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 106;
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 109;
                    // No wait is scheduled in this branch, so this text stays until another
                    // handler overwrites PROCESSMESSAGE.
                    PROCESSMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                    } 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the reboot status text set by REBOOT_OnPush_3.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_19___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 101;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Logs in to the decoder and, if the reply contains "Success", splits the rest of the reply
    /// into product name, friendly name and an IPv6 field, then sets LOGGEDIN. On any other reply
    /// it wipes every credential input, including the IP, and every device detail, and shows a
    /// failure message for about two seconds before hiding the login page.
    /// </summary>
    object LOGIN_OnPush_4(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                // Holds each chunk cut from RESPONSE during parsing.
                CrestronString TEMP = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 115;
                RESPONSE  .UpdateValue ( MVXCOMMANDS . LogIn (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString())  ) ; 
                __context__.SourceCodeLine = 116;
                // Find returns the position of "Success", or 0 if it is absent. Any reply
                // containing it anywhere passes, unlike the exact comparisons in the other
                // handlers.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( "Success" , RESPONSE ) != 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 117;
                    // Remove cuts RESPONSE up to and including the first "Success" and returns the
                    // cut part. That value is overwritten on the next line, so this step only
                    // consumes the prefix, together with any text before "Success".
                    TEMP  .UpdateValue ( Functions.Remove ( "Success" , RESPONSE )  ) ; 
                    __context__.SourceCodeLine = 118;
                    // Cuts the next chunk up to and including the first comma. For example, if 24
                    // characters come before that comma, TEMP gets those 24 plus the comma, 25 in
                    // all.
                    TEMP  .UpdateValue ( Functions.Remove ( "," , RESPONSE )  ) ; 
                    __context__.SourceCodeLine = 120;
                    // Keeps at most the first 24 characters of the chunk. In the 25-character
                    // example this is exactly the text before the comma.
                    PRODUCTNAME  .UpdateValue ( Functions.Left ( TEMP ,  (int) ( 24 ) )  ) ; 
                    __context__.SourceCodeLine = 121;
                    // Cuts the next chunk up to and including the following comma, leaving only
                    // the remaining field in RESPONSE.
                    TEMP  .UpdateValue ( Functions.Remove ( "," , RESPONSE )  ) ; 
                    __context__.SourceCodeLine = 122;
                    // Drops the trailing comma by taking one character fewer than the length. For
                    // example, "Room 2," (7 characters) becomes "Room 2" (6 characters).
                    FRIENDLYNAME  .UpdateValue ( Functions.Left ( TEMP ,  (int) ( (Functions.Length( TEMP ) - 1) ) )  ) ; 
                    __context__.SourceCodeLine = 123;
                    // Echoes the address that was used to log in. This value is not parsed from
                    // the reply.
                    IPV4  .UpdateValue ( IPADDRESSDECODER  ) ; 
                    __context__.SourceCodeLine = 124;
                    // Whatever is left of RESPONSE after the three cuts, for example "fe80::1" in
                    // a reply that ends with that field.
                    IPV6  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 125;
                    PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 126;
                    // Sets the shared gate read by the stream, default and friendly-name handlers.
                    // The exact text must stay "Logged In." for their comparisons to pass.
                    LOGGEDIN  .UpdateValue ( "Logged In."  ) ; 
                    __context__.SourceCodeLine = 127;
                    LOGINSTATUSMESSAGE  .UpdateValue ( "Logged In."  ) ; 
                    __context__.SourceCodeLine = 128;
                    // 100 hundredths of a second is about one second before the callback lowers
                    // LOGINPAGE. The two lines below run straight away and do not wait for it.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_20__" , 100 , __SPLS_TMPVAR__WAITLABEL_20___Callback ) ;
                    __context__.SourceCodeLine = 132;
                    LOGINSTATUSMESSAGE1  .UpdateValue ( "Logged In."  ) ; 
                    __context__.SourceCodeLine = 133;
                    PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 137;
                    // Failure path. Every credential input and device detail is blanked, so all
                    // three fields must be entered again before the next attempt.
                    LOGINMESSAGE  .UpdateValue ( "Invalid IP/username/password."  ) ; 
                    __context__.SourceCodeLine = 138;
                    BUSYMESSAGE  .UpdateValue ( "Login Required."  ) ; 
                    __context__.SourceCodeLine = 139;
                    LOGINSTATUSMESSAGE  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 140;
                    LOGGEDIN  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 141;
                    // The IP input is cleared here as well, unlike in LOGINIMAGE_OnPush_0.
                    IPADDRESSDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 142;
                    USERNAMEDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 143;
                    PASSWORDDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 144;
                    IP  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 145;
                    UN  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 146;
                    PW  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 147;
                    IPADDRESSDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 148;
                    USERNAMEDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 149;
                    PASSWORDDECODER  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 150;
                    PRODUCTNAME  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 151;
                    IPV4  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 152;
                    IPV6  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 154;
                    LOGINSTATUSMESSAGE  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 155;
                    FRIENDLYNAME  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 156;
                    PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 157;
                    // About two seconds later the callback clears the failure text and lowers
                    // LOGINPAGE. Meanwhile the line below runs immediately.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_21__" , 200 , __SPLS_TMPVAR__WAITLABEL_21___Callback ) ;
                    __context__.SourceCodeLine = 162;
                    LOGINSTATUSMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Hides the login page about one second after a successful login.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_20___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 130;
            LOGINPAGE  .Value = (ushort) ( 0 ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Ends the failure display: the message is cleared and the login page hidden about two seconds
    /// after a rejected login.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_21___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 159;
            LOGINMESSAGE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 160;
            LOGINPAGE  .Value = (ushort) ( 0 ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Sends STREAMADDRESS4 to decoder output 4. The output number is passed as a zero-based index
    /// in string form, so output N maps to N minus 1, giving "3" here. The same pattern with "2",
    /// "1" and "0" follows for outputs 3, 2 and 1.
    /// </summary>
    object SENDSTREAMTODECODEROUTPUT4_OnPush_5(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 170;
                // Gate. Without the exact "Logged In." marker no decoder call is made.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 172;
                    // Set before the call so the text shows while UpdateOneStream runs.
                    PROCESSMESSAGE  .UpdateValue ( "Processing Request..."  ) ; 
                    __context__.SourceCodeLine = 173;
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . UpdateOneStream (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString(), STREAMADDRESS4.ToString(), "3")  ) ; 
                    __context__.SourceCodeLine = 175;
                    // Exact match required. Anything else is shown as an error.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 177;
                        PROCESSMESSAGE  .UpdateValue ( "Stream Updated on Display 4"  ) ; 
                        __context__.SourceCodeLine = 179;
                        // The success text clears itself about two seconds later.
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_22__" , 200 , __SPLS_TMPVAR__WAITLABEL_22___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 184;
                        // On failure the in-progress text is removed and the reply is latched as
                        // the error until CLOSEERROR is pushed.
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 185;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 186;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 190;
                    // Shown for about two seconds when the handler was pushed before a successful
                    // login.
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 191;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_23__" , 200 , __SPLS_TMPVAR__WAITLABEL_23___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the output 4 success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_22___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 181;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the output 4 "Login Required!" text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_23___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 193;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Output 3 variant: STREAMADDRESS3 with index "2". Gate, reporting and waits are the same as
    /// for output 4.
    /// </summary>
    object SENDSTREAMTODECODEROUTPUT3_OnPush_6(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 201;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 203;
                    PROCESSMESSAGE  .UpdateValue ( "Processing Request..."  ) ; 
                    __context__.SourceCodeLine = 204;
                    // Index "2" is output 3 in zero-based form.
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . UpdateOneStream (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString(), STREAMADDRESS3.ToString(), "2")  ) ; 
                    __context__.SourceCodeLine = 206;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 208;
                        PROCESSMESSAGE  .UpdateValue ( "Stream Updated on Display 3"  ) ; 
                        __context__.SourceCodeLine = 210;
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_24__" , 200 , __SPLS_TMPVAR__WAITLABEL_24___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 215;
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 216;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 217;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 221;
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 222;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_25__" , 200 , __SPLS_TMPVAR__WAITLABEL_25___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the output 3 success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_24___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 212;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the output 3 "Login Required!" text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_25___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 224;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Output 2 variant: STREAMADDRESS2 with index "1".
    /// </summary>
    object SENDSTREAMTODECODEROUTPUT2_OnPush_7(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 232;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 234;
                    PROCESSMESSAGE  .UpdateValue ( "Processing Request..."  ) ; 
                    __context__.SourceCodeLine = 235;
                    // Index "1" is output 2 in zero-based form.
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . UpdateOneStream (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString(), STREAMADDRESS2.ToString(), "1")  ) ; 
                    __context__.SourceCodeLine = 237;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 239;
                        PROCESSMESSAGE  .UpdateValue ( "Stream Updated on Display 2"  ) ; 
                        __context__.SourceCodeLine = 241;
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_26__" , 200 , __SPLS_TMPVAR__WAITLABEL_26___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 247;
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 248;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 249;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 253;
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 254;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_27__" , 200 , __SPLS_TMPVAR__WAITLABEL_27___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the output 2 success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_26___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 243;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the output 2 "Login Required!" text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_27___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 256;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Output 1 variant: STREAMADDRESS1 with index "0".
    /// </summary>
    object SENDSTREAMTODECODEROUTPUT1_OnPush_8(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 264;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 266;
                    PROCESSMESSAGE  .UpdateValue ( "Processing Request..."  ) ; 
                    __context__.SourceCodeLine = 267;
                    // Index "0" is output 1 in zero-based form.
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . UpdateOneStream (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString(), STREAMADDRESS1.ToString(), "0")  ) ; 
                    __context__.SourceCodeLine = 269;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 271;
                        PROCESSMESSAGE  .UpdateValue ( "Stream Updated on Display 1"  ) ; 
                        __context__.SourceCodeLine = 273;
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_28__" , 200 , __SPLS_TMPVAR__WAITLABEL_28___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 278;
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 279;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 280;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 284;
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 285;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_29__" , 200 , __SPLS_TMPVAR__WAITLABEL_29___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the output 1 success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_28___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 275;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the output 1 "Login Required!" text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_29___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 287;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Sends all four stream addresses in one call, in the order 1, 2, 3, 4. Empty inputs, for
    /// example after CLEAR, are passed as empty strings rather than skipped.
    /// </summary>
    object DISPLAY4STREAMS_OnPush_9(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 297;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 299;
                    PROCESSMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                    __context__.SourceCodeLine = 300;
                    // One decoder call for all four outputs, so a single "Success" or a single
                    // error covers the whole set.
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . Display4Streams (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString(), STREAMADDRESS1.ToString(), STREAMADDRESS2.ToString(), STREAMADDRESS3.ToString(), STREAMADDRESS4.ToString())  ) ; 
                    __context__.SourceCodeLine = 302;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 304;
                        PROCESSMESSAGE  .UpdateValue ( "Streams Updated."  ) ; 
                        __context__.SourceCodeLine = 305;
                        // "Streams Updated." clears about two seconds later.
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_30__" , 200 , __SPLS_TMPVAR__WAITLABEL_30___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 310;
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 311;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 312;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 317;
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 318;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_31__" , 200 , __SPLS_TMPVAR__WAITLABEL_31___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the four-stream success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_30___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 307;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the four-stream "Login Required!" text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_31___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 320;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Resets the decoder through SetToDefault once logged in. No in-progress text is shown before
    /// the call. Success and failure are reported as in the stream handlers.
    /// </summary>
    object SETTODEFAULT_OnPush_10(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 327;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 329;
                    // The handler does not continue until SetToDefault returns.
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . SetToDefault (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString())  ) ; 
                    __context__.SourceCodeLine = 331;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 333;
                        PROCESSMESSAGE  .UpdateValue ( "Device Is Set To Default Configuration."  ) ; 
                        __context__.SourceCodeLine = 335;
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_32__" , 200 , __SPLS_TMPVAR__WAITLABEL_32___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 340;
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 341;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 342;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 345;
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 346;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_33__" , 200 , __SPLS_TMPVAR__WAITLABEL_33___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the default-configuration success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_32___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 337;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the "Login Required!" text shown by SETTODEFAULT.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_33___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 348;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Renames the decoder to the NEWFRIENDLYNAME input once logged in. On success the FRIENDLYNAME
    /// output is copied from that input, so it matches without another login. On failure
    /// FRIENDLYNAME keeps its earlier value.
    /// </summary>
    object CHANGEFRIENDLYNAME_OnPush_11(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 355;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( LOGGEDIN , "Logged In.") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 357;
                    RESPONSE  .UpdateValue ( MVXCOMMANDS . ChangeFriendlyName (  IPADDRESSDECODER.ToString(), USERNAMEDECODER.ToString(), PASSWORDDECODER.ToString(), NEWFRIENDLYNAME.ToString())  ) ; 
                    __context__.SourceCodeLine = 359;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( RESPONSE , "Success") == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 361;
                        PROCESSMESSAGE  .UpdateValue ( "Friendly Name Changed Successfully!"  ) ; 
                        __context__.SourceCodeLine = 362;
                        // Copies the requested name, not text from the decoder's reply.
                        FRIENDLYNAME  .UpdateValue ( NEWFRIENDLYNAME  ) ; 
                        __context__.SourceCodeLine = 363;
                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_34__" , 200 , __SPLS_TMPVAR__WAITLABEL_34___Callback ) ;
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 368;
                        PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 369;
                        ERROR  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 370;
                        ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 373;
                    PROCESSMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
                    __context__.SourceCodeLine = 374;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_35__" , 200 , __SPLS_TMPVAR__WAITLABEL_35___Callback ) ;
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Clears the rename success text.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_34___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 365;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Clears the "Login Required!" text shown by CHANGEFRIENDLYNAME.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_35___CallbackFn( object stateInfo )
    {
        
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 376;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        
        
        }
         
    /// <summary>
    /// Dismisses a latched error. Apart from startup this is the only path that lowers ERROR, and
    /// it runs without a login check.
    /// </summary>
    object CLOSEERROR_OnPush_12(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 383;
                ERRORMESSAGE  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 384;
                ERROR  .Value = (ushort) ( 0 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__); }
            return this;
            }
            
    /// <summary>
    /// Startup reset that runs after initialization. LOGGEDIN is cleared, so every gated handler
    /// refuses until LOGIN succeeds, and BUSYMESSAGE starts as "Login Required!". The four
    /// stream-address inputs are blanked, but the IP, username and password inputs are not touched.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 393;
            ERROR  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 394;
            ERRORMESSAGE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 395;
            BUSYMESSAGE  .UpdateValue ( "Login Required!"  ) ; 
            __context__.SourceCodeLine = 396;
            LOGINMESSAGE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 397;
            PROCESSMESSAGE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 398;
            STREAMADDRESS1  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 399;
            STREAMADDRESS2  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 400;
            STREAMADDRESS3  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 401;
            STREAMADDRESS4  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 402;
            FRIENDLYNAME  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 403;
            IPV4  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 404;
            IPV6  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 406;
            PRODUCTNAME  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 407;
            IP  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 408;
            UN  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 409;
            PW  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 410;
            LOGINSTATUSMESSAGE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 411;
            // Cleared last. LOGGEDIN was already created in LogosSplusInitialize, so it is not
            // null here.
            LOGGEDIN  .UpdateValue ( ""  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        // Hands back the object it was given.
        return __obj__; 
        }
        
    /// <summary>
    /// Builds every signal object and registers it under its index constant, binds the wait
    /// delegates, attaches the push handlers and finally installs NVRAM. The delegates are created
    /// before the handlers are attached, so any CreateWait in a handler receives a non-null
    /// callback.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // A SocketInfo is built only to hand its ResolveHostName to InitialParametersClass.
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Capacity 10 fits "Logged In." exactly.
        LOGGEDIN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
        
        
        // Each input is built with its index and then added to the list under that same index. A
        // changed constant moves the signal's position.
        CHANGEFRIENDLYNAME = new DigitalInput( CHANGEFRIENDLYNAME__DigitalInput__, this );
        m_DigitalInputList.Add( CHANGEFRIENDLYNAME__DigitalInput__, CHANGEFRIENDLYNAME );
        
        DISPLAY4STREAMS = new DigitalInput( DISPLAY4STREAMS__DigitalInput__, this );
        m_DigitalInputList.Add( DISPLAY4STREAMS__DigitalInput__, DISPLAY4STREAMS );
        
        CLOSEERROR = new DigitalInput( CLOSEERROR__DigitalInput__, this );
        m_DigitalInputList.Add( CLOSEERROR__DigitalInput__, CLOSEERROR );
        
        LOGINIMAGE = new DigitalInput( LOGINIMAGE__DigitalInput__, this );
        m_DigitalInputList.Add( LOGINIMAGE__DigitalInput__, LOGINIMAGE );
        
        CLOSELOGINPAGE = new DigitalInput( CLOSELOGINPAGE__DigitalInput__, this );
        m_DigitalInputList.Add( CLOSELOGINPAGE__DigitalInput__, CLOSELOGINPAGE );
        
        CLEAR = new DigitalInput( CLEAR__DigitalInput__, this );
        m_DigitalInputList.Add( CLEAR__DigitalInput__, CLEAR );
        
        REBOOT = new DigitalInput( REBOOT__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOT__DigitalInput__, REBOOT );
        
        SENDSTREAMTODECODEROUTPUT1 = new DigitalInput( SENDSTREAMTODECODEROUTPUT1__DigitalInput__, this );
        m_DigitalInputList.Add( SENDSTREAMTODECODEROUTPUT1__DigitalInput__, SENDSTREAMTODECODEROUTPUT1 );
        
        SENDSTREAMTODECODEROUTPUT2 = new DigitalInput( SENDSTREAMTODECODEROUTPUT2__DigitalInput__, this );
        m_DigitalInputList.Add( SENDSTREAMTODECODEROUTPUT2__DigitalInput__, SENDSTREAMTODECODEROUTPUT2 );
        
        SENDSTREAMTODECODEROUTPUT3 = new DigitalInput( SENDSTREAMTODECODEROUTPUT3__DigitalInput__, this );
        m_DigitalInputList.Add( SENDSTREAMTODECODEROUTPUT3__DigitalInput__, SENDSTREAMTODECODEROUTPUT3 );
        
        SENDSTREAMTODECODEROUTPUT4 = new DigitalInput( SENDSTREAMTODECODEROUTPUT4__DigitalInput__, this );
        m_DigitalInputList.Add( SENDSTREAMTODECODEROUTPUT4__DigitalInput__, SENDSTREAMTODECODEROUTPUT4 );
        
        LOGIN = new DigitalInput( LOGIN__DigitalInput__, this );
        m_DigitalInputList.Add( LOGIN__DigitalInput__, LOGIN );
        
        SETTODEFAULT = new DigitalInput( SETTODEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( SETTODEFAULT__DigitalInput__, SETTODEFAULT );
        
        // Digital outputs are registered in m_DigitalOutputList the same way.
        ERROR = new DigitalOutput( ERROR__DigitalOutput__, this );
        m_DigitalOutputList.Add( ERROR__DigitalOutput__, ERROR );
        
        LOGINPAGE = new DigitalOutput( LOGINPAGE__DigitalOutput__, this );
        m_DigitalOutputList.Add( LOGINPAGE__DigitalOutput__, LOGINPAGE );
        
        // Each string input is given a 64-character capacity.
        NEWFRIENDLYNAME = new StringInput( NEWFRIENDLYNAME__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( NEWFRIENDLYNAME__AnalogSerialInput__, NEWFRIENDLYNAME );
        
        IPADDRESSDECODER = new StringInput( IPADDRESSDECODER__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( IPADDRESSDECODER__AnalogSerialInput__, IPADDRESSDECODER );
        
        USERNAMEDECODER = new StringInput( USERNAMEDECODER__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( USERNAMEDECODER__AnalogSerialInput__, USERNAMEDECODER );
        
        PASSWORDDECODER = new StringInput( PASSWORDDECODER__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( PASSWORDDECODER__AnalogSerialInput__, PASSWORDDECODER );
        
        STREAMADDRESS1 = new StringInput( STREAMADDRESS1__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( STREAMADDRESS1__AnalogSerialInput__, STREAMADDRESS1 );
        
        STREAMADDRESS2 = new StringInput( STREAMADDRESS2__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( STREAMADDRESS2__AnalogSerialInput__, STREAMADDRESS2 );
        
        STREAMADDRESS3 = new StringInput( STREAMADDRESS3__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( STREAMADDRESS3__AnalogSerialInput__, STREAMADDRESS3 );
        
        STREAMADDRESS4 = new StringInput( STREAMADDRESS4__AnalogSerialInput__, 64, this );
        m_StringInputList.Add( STREAMADDRESS4__AnalogSerialInput__, STREAMADDRESS4 );
        
        // String outputs are built without a capacity argument.
        ERRORMESSAGE = new StringOutput( ERRORMESSAGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORMESSAGE__AnalogSerialOutput__, ERRORMESSAGE );
        BUSYMESSAGE = new StringOutput( BUSYMESSAGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( BUSYMESSAGE__AnalogSerialOutput__, BUSYMESSAGE );
        LOGINSTATUSMESSAGE = new StringOutput( LOGINSTATUSMESSAGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LOGINSTATUSMESSAGE__AnalogSerialOutput__, LOGINSTATUSMESSAGE );
        LOGINSTATUSMESSAGE1 = new StringOutput( LOGINSTATUSMESSAGE1__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LOGINSTATUSMESSAGE1__AnalogSerialOutput__, LOGINSTATUSMESSAGE1 );
        PRODUCTNAME = new StringOutput( PRODUCTNAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PRODUCTNAME__AnalogSerialOutput__, PRODUCTNAME );
        IPV4 = new StringOutput( IPV4__AnalogSerialOutput__, this );
        m_StringOutputList.Add( IPV4__AnalogSerialOutput__, IPV4 );
        LOGINMESSAGE = new StringOutput( LOGINMESSAGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LOGINMESSAGE__AnalogSerialOutput__, LOGINMESSAGE );
        PROCESSMESSAGE = new StringOutput( PROCESSMESSAGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROCESSMESSAGE__AnalogSerialOutput__, PROCESSMESSAGE );
        FRIENDLYNAME = new StringOutput( FRIENDLYNAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FRIENDLYNAME__AnalogSerialOutput__, FRIENDLYNAME );
        EMPTY = new StringOutput( EMPTY__AnalogSerialOutput__, this );
        m_StringOutputList.Add( EMPTY__AnalogSerialOutput__, EMPTY );
        IP = new StringOutput( IP__AnalogSerialOutput__, this );
        m_StringOutputList.Add( IP__AnalogSerialOutput__, IP );
        UN = new StringOutput( UN__AnalogSerialOutput__, this );
        m_StringOutputList.Add( UN__AnalogSerialOutput__, UN );
        PW = new StringOutput( PW__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PW__AnalogSerialOutput__, PW );
        IPV6 = new StringOutput( IPV6__AnalogSerialOutput__, this );
        m_StringOutputList.Add( IPV6__AnalogSerialOutput__, IPV6 );
        
        // Binds each wait delegate to its callback method, label 18 through 35.
        __SPLS_TMPVAR__WAITLABEL_18___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_18___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_19___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_19___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_20___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_20___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_21___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_21___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_22___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_22___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_23___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_23___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_24___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_24___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_25___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_25___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_26___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_26___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_27___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_27___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_28___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_28___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_29___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_29___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_30___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_30___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_31___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_31___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_32___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_32___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_33___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_33___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_34___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_34___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_35___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_35___CallbackFn );
        // Attaches one push handler to each of the thirteen digital inputs, so each handler runs
        // when its input is pushed.
        LOGINIMAGE.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOGINIMAGE_OnPush_0, true ) );
        CLOSELOGINPAGE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLOSELOGINPAGE_OnPush_1, true ) );
        CLEAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEAR_OnPush_2, true ) );
        REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_OnPush_3, true ) );
        LOGIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOGIN_OnPush_4, true ) );
        SENDSTREAMTODECODEROUTPUT4.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDSTREAMTODECODEROUTPUT4_OnPush_5, true ) );
        SENDSTREAMTODECODEROUTPUT3.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDSTREAMTODECODEROUTPUT3_OnPush_6, true ) );
        SENDSTREAMTODECODEROUTPUT2.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDSTREAMTODECODEROUTPUT2_OnPush_7, true ) );
        SENDSTREAMTODECODEROUTPUT1.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDSTREAMTODECODEROUTPUT1_OnPush_8, true ) );
        DISPLAY4STREAMS.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISPLAY4STREAMS_OnPush_9, true ) );
        SETTODEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETTODEFAULT_OnPush_10, true ) );
        CHANGEFRIENDLYNAME.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANGEFRIENDLYNAME_OnPush_11, true ) );
        CLOSEERROR.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLOSEERROR_OnPush_12, true ) );
        // Attribute list is filled before the object is assigned to NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the MVXModule that all decoder handlers call. A push handler that ran before this
    /// would find MVXCOMMANDS null.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        MVXCOMMANDS = new MVXModule();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_MVX6100DECODERCRESTRONMODULE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    /// <summary>
    /// Returns 1 for null and 0 otherwise.
    /// </summary>
    public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
    
}

}
