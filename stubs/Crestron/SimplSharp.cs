// Stand-in for Crestron's SDK (Crestron.SimplSharp): the console and the thread primitives
// that the four parts use, written from their calls.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public static class CrestronConsole
    {
        public static void PrintLine(string message)
        {
            Console.WriteLine(message);
        }
    }

    // The modules only create one; nothing locks it.
    public class CCriticalSection
    {
    }

    public class CEvent
    {
        private readonly EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.AutoReset);

        public void Close() { handle.Dispose(); }

        public bool Reset() { return handle.Reset(); }

        public bool Set() { return handle.Set(); }

        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();

        public void Close() { mutex.Dispose(); }

        public void ReleaseMutex() { mutex.ReleaseMutex(); }

        public bool WaitForMutex() { return mutex.WaitOne(); }
    }
}
