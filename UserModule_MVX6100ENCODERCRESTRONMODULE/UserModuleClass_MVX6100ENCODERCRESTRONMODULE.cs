/*
 * Exposes seven push inputs that each send one command to a networked encoder through an MVXModule
 * helper, using the address, user name and password held on the string inputs at that moment, and
 * reports the outcome on string and digital outputs. LogosSplusInitialize creates every signal,
 * registers it by index and attaches the push handlers. LogosSimplSharpInitialize creates the
 * helper, which all command handlers use, so both must run before a push arrives. Each command
 * handler shows a busy text and calls the helper; an exact "Success" reply counts as success, and
 * any other reply is copied to ERRORMESSAGE and raises ERROR, after which the ready text is shown.
 * ERROR stays high until CLOSEERROR is pushed, and the reboot handler holds REBOOTING high while
 * rebootFinished runs.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Amib.Threading;

namespace UserModule_MVX6100ENCODERCRESTRONMODULE
{
    /// <summary>
    /// Signals and the helper live in instance fields, so every handler reads the string inputs'
    /// current values at the moment of its push rather than values captured earlier.
    /// </summary>
    public class UserModuleClass_MVX6100ENCODERCRESTRONMODULE : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// One push input per command, each wired to its own handler in LogosSplusInitialize;
        /// handlers run on the push, not on release.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput REBOOT;
        Crestron.Logos.SplusObjects.DigitalInput STARTALLRTSP;
        Crestron.Logos.SplusObjects.DigitalInput STARTALLSRT;
        Crestron.Logos.SplusObjects.DigitalInput STOPALLRTSP;
        Crestron.Logos.SplusObjects.DigitalInput STOPALLSRT;
        Crestron.Logos.SplusObjects.DigitalInput CHANGEFRIENDLYNAME;
        Crestron.Logos.SplusObjects.DigitalInput CLOSEERROR;
        /// <summary>
        /// Connection details and the new name are read with ToString on every push; each input is
        /// created with a 64-character capacity.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput IPADDRESS;
        Crestron.Logos.SplusObjects.StringInput USERNAME;
        Crestron.Logos.SplusObjects.StringInput PASSWORD;
        Crestron.Logos.SplusObjects.StringInput NEWFRIENDLYNAME;
        /// <summary>
        /// ERRORMESSAGE holds the failure text of the last command, or an empty string after a
        /// success; BUSYMESSAGE tells whether a request is in progress.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput ERRORMESSAGE;
        Crestron.Logos.SplusObjects.StringOutput BUSYMESSAGE;
        /// <summary>
        /// ERROR is latched: command handlers only ever set it to 1, and only CLOSEERROR_OnPush_6
        /// returns it to 0.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput ERROR;
        Crestron.Logos.SplusObjects.DigitalOutput REBOOTING;
        /// <summary>
        /// Created in LogosSimplSharpInitialize rather than alongside the signals, and used
        /// directly by every command handler, so it must exist before any push arrives.
        /// </summary>
        MVXSimplSharpModule.MVXModule MVXCOMMANDS;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Index keys per signal kind; each kind counts from 0 and goes into its own list, so
        /// REBOOT and IPADDRESS can both use 0 without clashing.
        /// </summary>
        const uint REBOOT__DigitalInput__ = 0;
        const uint STARTALLRTSP__DigitalInput__ = 1;
        const uint STARTALLSRT__DigitalInput__ = 2;
        const uint STOPALLRTSP__DigitalInput__ = 3;
        const uint STOPALLSRT__DigitalInput__ = 4;
        const uint CHANGEFRIENDLYNAME__DigitalInput__ = 5;
        const uint CLOSEERROR__DigitalInput__ = 6;
        const uint IPADDRESS__AnalogSerialInput__ = 0;
        const uint USERNAME__AnalogSerialInput__ = 1;
        const uint PASSWORD__AnalogSerialInput__ = 2;
        const uint NEWFRIENDLYNAME__AnalogSerialInput__ = 3;
        const uint ERRORMESSAGE__AnalogSerialOutput__ = 0;
        const uint BUSYMESSAGE__AnalogSerialOutput__ = 1;
        const uint ERROR__DigitalOutput__ = 0;
        const uint REBOOTING__DigitalOutput__ = 1;
        
        /// <summary>
        /// Starts RTSP on the device. The other four command handlers share its flow: busy text,
        /// one helper call, exact match against "Success", then ready text.
        /// </summary>
        private object STARTALLRTSP_OnPush_0 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // Holds the helper's reply, sized for 100 ASCII characters; it is created fresh on
                // each push, so no reply carries over between commands.
                CrestronString RESPONSE = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 24;
                // The handler waits for the helper's return value, so this text stays up for the
                // whole call.
                BUSYMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                __context__.SourceCodeLine = 25;
                // Appending "" turns the helper's return value into a string for UpdateValue.
                RESPONSE  .UpdateValue ( MVXCOMMANDS . startRtspModules ( IPADDRESS  .ToString() , USERNAME  .ToString() , PASSWORD  .ToString() ) + ""  ) ; 
                __context__.SourceCodeLine = 27;
                // CompareStrings gives 0 only on a match, so a reply such as "Success." or
                // "Failed: timeout" takes the else branch; with "Success" it gives 0, BoolToInt
                // gives 1 and TestForTrue passes.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings(RESPONSE, "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 29;
                    // Clears earlier failure text but leaves ERROR as it was, so a previous
                    // failure still shows ERROR high until CLOSEERROR is pushed.
                    ERRORMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 32;
                    // The helper's reply itself becomes the visible error text.
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 33;
                    ERROR . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 35;
                // Reached after both branches; if anything above throws, control goes to
                // ObjectCatchHandler instead, this line is skipped and the busy text stays up.
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Returns the module itself, as every push handler here does.
            return this;
        }
        
    
    /// <summary>
    /// Reboot handler; unlike the others, a successful reboot command is followed by a second
    /// helper call, and the ready text appears only after it returns.
    /// </summary>
    private object REBOOT_OnPush_1 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 41;
                BUSYMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                __context__.SourceCodeLine = 42;
                RESPONSE  .UpdateValue ( MVXCOMMANDS . Reboot ( IPADDRESS  .ToString() , USERNAME  .ToString() , PASSWORD  .ToString() ) + ""  ) ; 
                __context__.SourceCodeLine = 44;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings(RESPONSE, "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 46;
                    // REBOOTING is high only while rebootFinished runs, because the handler waits
                    // for its return before lowering it.
                    REBOOTING . Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 47;
                    // rebootFinished gets only the address. Its reply becomes ERRORMESSAGE, but
                    // ERROR is not raised on this path, so any text returned here is shown without
                    // the ERROR flag.
                    ERRORMESSAGE  .UpdateValue ( MVXCOMMANDS . rebootFinished ( IPADDRESS  .ToString() ) + ""  ) ; 
                    __context__.SourceCodeLine = 48;
                    REBOOTING . Value = (ushort) ( 0 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 51;
                    // A failed reboot command skips rebootFinished entirely, so REBOOTING never
                    // goes high.
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 52;
                    ERROR . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 54;
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    
    /// <summary>
    /// Same flow as STARTALLRTSP_OnPush_0, calling startSrtModules instead.
    /// </summary>
    private object STARTALLSRT_OnPush_2 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 61;
                BUSYMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                __context__.SourceCodeLine = 62;
                RESPONSE  .UpdateValue ( MVXCOMMANDS . startSrtModules ( IPADDRESS  .ToString() , USERNAME  .ToString() , PASSWORD  .ToString() ) + ""  ) ; 
                __context__.SourceCodeLine = 64;
                // Only an exact "Success" reply clears the message; anything else is shown as an
                // error.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings(RESPONSE, "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 66;
                    ERRORMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 69;
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 70;
                    ERROR . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 72;
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    
    /// <summary>
    /// Same flow as STARTALLRTSP_OnPush_0, calling stopRtspModules instead.
    /// </summary>
    private object STOPALLRTSP_OnPush_3 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 77;
                BUSYMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                __context__.SourceCodeLine = 78;
                RESPONSE  .UpdateValue ( MVXCOMMANDS . stopRtspModules ( IPADDRESS  .ToString() , USERNAME  .ToString() , PASSWORD  .ToString() ) + ""  ) ; 
                __context__.SourceCodeLine = 80;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings(RESPONSE, "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 82;
                    ERRORMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 85;
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 86;
                    ERROR . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 88;
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    
    /// <summary>
    /// Same flow as STARTALLRTSP_OnPush_0, calling stopSrtModules instead.
    /// </summary>
    private object STOPALLSRT_OnPush_4 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 94;
                BUSYMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                __context__.SourceCodeLine = 95;
                RESPONSE  .UpdateValue ( MVXCOMMANDS . stopSrtModules ( IPADDRESS  .ToString() , USERNAME  .ToString() , PASSWORD  .ToString() ) + ""  ) ; 
                __context__.SourceCodeLine = 97;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings(RESPONSE, "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 99;
                    ERRORMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 102;
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 103;
                    ERROR . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 105;
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    
    /// <summary>
    /// Same flow as the other command handlers, with NEWFRIENDLYNAME passed as a fourth argument to
    /// ChangeFriendlyName.
    /// </summary>
    private object CHANGEFRIENDLYNAME_OnPush_5 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RESPONSE = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                __context__.SourceCodeLine = 111;
                BUSYMESSAGE  .UpdateValue ( "Processing request..."  ) ; 
                __context__.SourceCodeLine = 112;
                // The new name is limited by its input's 64-character capacity before it reaches
                // the helper.
                RESPONSE  .UpdateValue ( MVXCOMMANDS . ChangeFriendlyName ( IPADDRESS  .ToString() , USERNAME  .ToString() , PASSWORD  .ToString() , NEWFRIENDLYNAME  .ToString() ) + ""  ) ; 
                __context__.SourceCodeLine = 114;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings(RESPONSE, "Success") == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 116;
                    ERRORMESSAGE  .UpdateValue ( ""  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 119;
                    ERRORMESSAGE  .UpdateValue ( RESPONSE  ) ; 
                    __context__.SourceCodeLine = 120;
                    ERROR . Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 122;
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    
    /// <summary>
    /// Lowers only the ERROR flag; ERRORMESSAGE keeps its last text until a later success empties
    /// it or a failure replaces it.
    /// </summary>
    private object CLOSEERROR_OnPush_6 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 127;
                ERROR . Value = (ushort) ( 0 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Runs at start-up and sets the ready text, so BUSYMESSAGE is not empty before the first
        /// push.
        /// </summary>
        public override object FunctionMain ( object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 134;
                BUSYMESSAGE  .UpdateValue ( "Ready for next request"  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        
        /// <summary>
        /// Builds every signal and adds it to the base class list for its kind under its index
        /// constant, then attaches the seven push handlers. Each handler writes to outputs, and
        /// those exist by the time the handlers are attached.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // Passes the host-name resolver of a new SocketInfo to InitialParametersClass.
            SocketInfo __socketinfo__ = new SocketInfo( 1, this );
            InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
            _SplusNVRAM = new SplusNVRAM( this );
            
            
                REBOOT = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT__DigitalInput__, this );
                m_DigitalInputList.Add( REBOOT__DigitalInput__, REBOOT );
                
                STARTALLRTSP = new Crestron.Logos.SplusObjects.DigitalInput( STARTALLRTSP__DigitalInput__, this );
                m_DigitalInputList.Add( STARTALLRTSP__DigitalInput__, STARTALLRTSP );
                
                STARTALLSRT = new Crestron.Logos.SplusObjects.DigitalInput( STARTALLSRT__DigitalInput__, this );
                m_DigitalInputList.Add( STARTALLSRT__DigitalInput__, STARTALLSRT );
                
                STOPALLRTSP = new Crestron.Logos.SplusObjects.DigitalInput( STOPALLRTSP__DigitalInput__, this );
                m_DigitalInputList.Add( STOPALLRTSP__DigitalInput__, STOPALLRTSP );
                
                STOPALLSRT = new Crestron.Logos.SplusObjects.DigitalInput( STOPALLSRT__DigitalInput__, this );
                m_DigitalInputList.Add( STOPALLSRT__DigitalInput__, STOPALLSRT );
                
                CHANGEFRIENDLYNAME = new Crestron.Logos.SplusObjects.DigitalInput( CHANGEFRIENDLYNAME__DigitalInput__, this );
                m_DigitalInputList.Add( CHANGEFRIENDLYNAME__DigitalInput__, CHANGEFRIENDLYNAME );
                
                CLOSEERROR = new Crestron.Logos.SplusObjects.DigitalInput( CLOSEERROR__DigitalInput__, this );
                m_DigitalInputList.Add( CLOSEERROR__DigitalInput__, CLOSEERROR );
                
                ERROR = new Crestron.Logos.SplusObjects.DigitalOutput( ERROR__DigitalOutput__, this );
                m_DigitalOutputList.Add( ERROR__DigitalOutput__, ERROR );
                
                REBOOTING = new Crestron.Logos.SplusObjects.DigitalOutput( REBOOTING__DigitalOutput__, this );
                m_DigitalOutputList.Add( REBOOTING__DigitalOutput__, REBOOTING );
                
                // 64 is the capacity given to each string input; the outputs are created without
                // one.
                IPADDRESS = new Crestron.Logos.SplusObjects.StringInput( IPADDRESS__AnalogSerialInput__, 64, this );
                m_StringInputList.Add( IPADDRESS__AnalogSerialInput__, IPADDRESS );
                
                USERNAME = new Crestron.Logos.SplusObjects.StringInput( USERNAME__AnalogSerialInput__, 64, this );
                m_StringInputList.Add( USERNAME__AnalogSerialInput__, USERNAME );
                
                PASSWORD = new Crestron.Logos.SplusObjects.StringInput( PASSWORD__AnalogSerialInput__, 64, this );
                m_StringInputList.Add( PASSWORD__AnalogSerialInput__, PASSWORD );
                
                NEWFRIENDLYNAME = new Crestron.Logos.SplusObjects.StringInput( NEWFRIENDLYNAME__AnalogSerialInput__, 64, this );
                m_StringInputList.Add( NEWFRIENDLYNAME__AnalogSerialInput__, NEWFRIENDLYNAME );
                
                ERRORMESSAGE = new Crestron.Logos.SplusObjects.StringOutput( ERRORMESSAGE__AnalogSerialOutput__, this );
                m_StringOutputList.Add( ERRORMESSAGE__AnalogSerialOutput__, ERRORMESSAGE );
                
                BUSYMESSAGE = new Crestron.Logos.SplusObjects.StringOutput( BUSYMESSAGE__AnalogSerialOutput__, this );
                m_StringOutputList.Add( BUSYMESSAGE__AnalogSerialOutput__, BUSYMESSAGE );
                
                
                // Handler numbers follow the order of attachment, not the input indices: REBOOT is
                // input 0, but its handler is REBOOT_OnPush_1.
                STARTALLRTSP.OnDigitalPush.Add( new InputChangeHandlerWrapper( STARTALLRTSP_OnPush_0, true ) );
                REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_OnPush_1, true ) );
                STARTALLSRT.OnDigitalPush.Add( new InputChangeHandlerWrapper( STARTALLSRT_OnPush_2, true ) );
                STOPALLRTSP.OnDigitalPush.Add( new InputChangeHandlerWrapper( STOPALLRTSP_OnPush_3, true ) );
                STOPALLSRT.OnDigitalPush.Add( new InputChangeHandlerWrapper( STOPALLSRT_OnPush_4, true ) );
                CHANGEFRIENDLYNAME.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANGEFRIENDLYNAME_OnPush_5, true ) );
                CLOSEERROR.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLOSEERROR_OnPush_6, true ) );
                _SplusNVRAM.PopulateCustomAttributeList( true );
                
                // Hands the field-less SplusNVRAM structure to the base class NVRAM member.
                NVRAM = _SplusNVRAM;
            
            
        }
        
        /// <summary>
        /// Creates the single helper instance shared by all command handlers.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            MVXCOMMANDS  = new MVXSimplSharpModule.MVXModule();
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference and string encoding straight to SplusObject.
        /// </summary>
        public UserModuleClass_MVX6100ENCODERCRESTRONMODULE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Structure with no members, so it holds no values of its own.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result rather than a bool.
        /// </summary>
        public int IsNull ( object obj )
        {
            return (obj == null) ? 1 : 0;
        }
        
        /// <summary>
        /// Wraps CEvent so that each member returning bool in the base returns 1 or 0 instead.
        /// Because new hides the base members rather than overriding them, the int forms are
        /// reached only through a __CEvent__ reference.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Returns 1 when the base Wait returns true within timeOutInMs, otherwise 0.
            /// </summary>
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Same bool-to-int wrapping for CMutex; WaitForMutex returns 1 when the base call returns
        /// true.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
    }
}
