/*
 * Keeps one process-wide stack of event handlers and invokes all of them when the application
 * domain unloads or the process exits. A static constructor creates the single instance, and its
 * private constructor subscribes one callback to both events. AddHandler pushes handlers under a
 * shared lock, and the callback enumerates the stack under that same lock.
 */
namespace CrtImplementationDetails
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Security;
    using System.Threading;

    /// <summary>
    /// Inherits Stack, so handlers are stored last-in, first-out.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer;
        /// <summary>
        /// Shared by AddHandler and SingletonDomainUnload, so a push cannot overlap an enumeration
        /// of the stack.
        /// </summary>
        private static object @lock;

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the following try block as a constrained execution region, so its finally
            // block is prepared in advance.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // The ref flag is set only once the lock is held, so the finally block releases it
                // only if it was acquired.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler's target ahead of time so it can be called from the unload
                // callback.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [PrePrepareMethod, SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(@lock, ref lockTaken);
                // Enumerating a Stack starts at the top, so handlers run in reverse order of
                // registration.
                IEnumerator enumerator = this.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ((EventHandler)enumerator.Current)(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
