// Stand-in for Crestron's SIMPL+ runtime (Crestron.Logos.SplusObjects), written from the calls of the two
// generated modules. It also does the control processor's side for a host (example/, tests/): set a string
// input, push a digital input, read and watch the signals, by the names of the module's join constants.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Crestron.Logos.SplusLibrary
{
    // The modules import this namespace and use nothing from it.
    internal static class Unused
    {
    }
}

namespace Amib.Threading
{
    // The modules import this namespace and use nothing from it.
    internal static class Unused
    {
    }
}

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public delegate void WaitFunction(object stateInfo);

    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        private readonly List<Wait> waits = new List<Wait>();

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
        }

        public SplusStructureBase NVRAM { get; set; }

        // Host side: every output that the module sets, as (name, value).
        public event Action<string, string> OutputChanged;

        public abstract object FunctionMain(object __obj__);

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public void SetStringInput(string name, string value)
        {
            m_StringInputList[Join(name, "AnalogSerialInput")].UpdateValue(value);
        }

        public void PushDigitalInput(string name)
        {
            m_DigitalInputList[Join(name, "DigitalInput")].Push();
        }

        public string ReadSignal(string name)
        {
            if (HasJoin(name, "AnalogSerialOutput"))
                return m_StringOutputList[Join(name, "AnalogSerialOutput")].ToString();
            if (HasJoin(name, "DigitalOutput"))
                return m_DigitalOutputList[Join(name, "DigitalOutput")].Value.ToString();
            return m_StringInputList[Join(name, "AnalogSerialInput")].ToString();
        }

        private FieldInfo JoinField(string name, string kind)
        {
            return GetType().GetField(name + "__" + kind + "__", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
        }

        private bool HasJoin(string name, string kind)
        {
            return JoinField(name, kind) != null;
        }

        private uint Join(string name, string kind)
        {
            FieldInfo field = JoinField(name, kind);
            if (field == null)
                throw new ArgumentException("No " + kind + " named " + name);
            return (uint)field.GetRawConstantValue();
        }

        internal void OutputSet(string kind, uint join, string value)
        {
            string suffix = "__" + kind + "__";
            FieldInfo field = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                .First(f => f.Name.EndsWith(suffix) && (uint)f.GetRawConstantValue() == join);
            OutputChanged?.Invoke(field.Name.Substring(0, field.Name.Length - suffix.Length), value);
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusThreadStartCode(Wait wait)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.WriteLine(e);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        // Calls the function once, time x 10 ms from now.
        protected void CreateWait(string name, int time, WaitFunction callback)
        {
            lock (waits)
            {
                waits.Add(new Wait(this, time, callback));
            }
        }

        internal void RemoveWait(Wait wait)
        {
            lock (waits)
            {
                waits.Remove(wait);
            }
        }
    }

    public class Wait
    {
        private readonly SplusObject owner;
        private readonly Timer timer;

        internal Wait(SplusObject owner, int time, WaitFunction callback)
        {
            this.owner = owner;
            timer = new Timer(state => callback(this), null, time * 10, Timeout.Infinite);
        }

        public void RemoveFromList()
        {
            timer.Dispose();
            owner.RemoveWait(this);
        }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool isPush)
        {
            this.handler = handler;
        }

        internal void Invoke(SignalEventArgs args)
        {
            handler(args);
        }
    }

    public class DigitalInput
    {
        public DigitalInput(uint join, SplusObject owner)
        {
        }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        internal void Push()
        {
            foreach (InputChangeHandlerWrapper handler in OnDigitalPush)
            {
                handler.Invoke(new SignalEventArgs());
            }
        }
    }

    public class DigitalOutput
    {
        private readonly uint join;
        private readonly SplusObject owner;
        private ushort value;

        public DigitalOutput(uint join, SplusObject owner)
        {
            this.join = join;
            this.owner = owner;
        }

        public ushort Value
        {
            get { return value; }
            set
            {
                this.value = value;
                owner.OutputSet("DigitalOutput", join, value.ToString());
            }
        }
    }

    // A SIMPL+ string: it keeps at most its declared length.
    public class CrestronString
    {
        private readonly int maxLength;
        private string value = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        public void UpdateValue(string newValue)
        {
            value = newValue.Length > maxLength ? newValue.Substring(0, maxLength) : newValue;
        }

        public override string ToString()
        {
            return value;
        }

        public static implicit operator string(CrestronString s)
        {
            return s.value;
        }
    }

    public class StringInput : CrestronString
    {
        public StringInput(uint join, int maxLength, SplusObject owner)
            : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner)
        {
        }
    }

    public class StringOutput
    {
        private readonly uint join;
        private readonly SplusObject owner;
        private string value = "";

        public StringOutput(uint join, SplusObject owner)
        {
            this.join = join;
            this.owner = owner;
        }

        public void UpdateValue(string newValue)
        {
            value = newValue;
            owner.OutputSet("AnalogSerialOutput", join, newValue);
        }

        public override string ToString()
        {
            return value;
        }
    }

    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        public static int Length(string source)
        {
            return source.Length;
        }

        // 0 when equal.
        public static int CompareStrings(string first, string second)
        {
            return string.CompareOrdinal(first, second);
        }

        // 1-based position of match in source, or 0.
        public static int Find(string match, string source)
        {
            return source.IndexOf(match, StringComparison.Ordinal) + 1;
        }

        // Cuts from source everything up to and including the first match, and returns it.
        public static string Remove(string match, CrestronString source)
        {
            int position = Find(match, source);
            if (position == 0)
                return "";
            string text = source;
            int end = position - 1 + match.Length;
            source.UpdateValue(text.Substring(end));
            return text.Substring(0, end);
        }

        public static string Left(string source, int count)
        {
            return source.Substring(0, Math.Min(Math.Max(count, 0), source.Length));
        }
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner)
        {
        }

        public bool ResolveHostName { get; set; }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isNVRAM, bool isGlobal)
        {
        }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        public void PopulateCustomAttributeList(bool isNVRAM)
        {
        }
    }
}
