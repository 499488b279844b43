// Stand-in for the maker's Worker library: runs a method on a background thread and hands its
// result (or the error state) to a callback on the caller's UI thread.
using System;
using System.Threading;
using Worker.Events;

namespace Worker.Delegates
{
    public delegate void CallbackDelagate(CallbackEvent e);
}

namespace Worker.Events
{
    public class States
    {
        public enum ExecuteStates { Success, Error }
    }

    public class CallbackEvent : EventArgs
    {
        public CallbackEvent(States.ExecuteStates state, object result)
        {
            State = state;
            Result = result;
        }

        public States.ExecuteStates State { get; private set; }

        /// <summary>What the method returned; null when it failed.</summary>
        public object Result { get; private set; }
    }
}

namespace Worker
{
    public static class CommandExecute
    {
        /// <summary>Runs <paramref name="method"/> (with <paramref name="args"/> as its argument, or its
        /// arguments when an object[]; none when null) on a background thread, then calls
        /// <paramref name="callback"/> through the SynchronizationContext of the calling thread
        /// (directly, on the background thread, if the caller has none).</summary>
        public static void Execute(Delegate method, Delegates.CallbackDelagate callback, object args)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            object[] arguments = args == null ? new object[0] : args as object[] ?? new[] { args };
            ThreadPool.QueueUserWorkItem(_ =>
            {
                CallbackEvent e;
                try
                {
                    e = new CallbackEvent(States.ExecuteStates.Success, method.DynamicInvoke(arguments));
                }
                catch (Exception)
                {
                    e = new CallbackEvent(States.ExecuteStates.Error, null);
                }
                if (callback == null) return;
                if (context != null) context.Post(state => callback(e), null);
                else callback(e);
            });
        }
    }
}
