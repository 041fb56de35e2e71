using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace ModuleSupport
{
    /// <summary>
    /// Stack of handlers run once when the AppDomain unloads or the process exits. Handlers run
    /// newest first, because a Stack enumerates from the top.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        // Methods
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool isLocked = false;
            // The constrained region and PrepareDelegate get the handler ready before it is
            // needed, so it can run during unload with less risk of failing.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // The ref flag form of Enter lets finally release the lock only if it was actually
                // taken.
                Monitor.Enter(Lock, ref isLocked);
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (isLocked)
                {
                    Monitor.Exit(Lock);
                }
            }
        }
        [SecurityCritical]
        static ModuleUninitializer()
        {
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler method = new EventHandler(this.SingletonDomainUnload);
            // Subscribed to both events because a default domain raises ProcessExit rather than
            // DomainUnload.
            AppDomain.CurrentDomain.DomainUnload += method;
            AppDomain.CurrentDomain.ProcessExit += method;
        }

        [PrePrepareMethod, SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool isLocked = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // The lock is held while handlers run, so AddHandler from another thread waits
                // until all handlers are done.
                Monitor.Enter(Lock, ref isLocked);
                IEnumerator enumerator = this.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        EventHandler current = (EventHandler)enumerator.Current;
                        current(source, arguments);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (isLocked)
                {
                    Monitor.Exit(Lock);
                }
            }
        }

        // Fields
        private static object Lock = new object();
        internal static ModuleUninitializer _ModuleUninitializer;
    }

    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
}
