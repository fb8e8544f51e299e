/*
 * Supports loading and unloading of a C++ module. Two serializable exception types report load
 * failures, and the second one also carries a nested exception that occurred after the primary
 * one. ModuleUninitializer keeps a stack of cleanup handlers. Its single instance subscribes to
 * DomainUnload and ProcessExit and, under one static lock, calls every pushed handler with the
 * event's arguments.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace ModuleSupport;

[Serializable]
internal class ModuleLoadException : Exception
{
    public const string Nested =
        "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }

    public ModuleLoadException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    public ModuleLoadException(string message)
        : base(message)
    {
    }
}

[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    /// <summary>
    /// Same text that ToString passes to string.Format: {0} is the type, {1} the message, {2} the
    /// inner exception and {3} the nested exception.
    /// </summary>
    private const string formatString =
        "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private Exception m_nestedException;

    /// <summary>
    /// Restores the nested exception from the NestedException entry that GetObjectData writes, so
    /// both key names must stay the same.
    /// </summary>
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        var text = typeof(Exception);
        this.m_nestedException = (Exception)info.GetValue($"NestedException", text);
    }

    public ModuleLoadExceptionHandlerException(
        string message,
        Exception innerException,
        Exception nestedException)
        : base(message, innerException)
    {
        this.m_nestedException = nestedException;
    }

    public Exception NestedException
    {
        get
        {
            return this.m_nestedException;
        }
        set
        {
            this.m_nestedException = value;
        }
    }

    /// <summary>
    /// Each null part prints as an empty string, so with no nested exception that section is empty
    /// but its markers remain.
    /// </summary>
    public override string ToString()
    {
        return string.Format(
            "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n",
            GetType(),
            (Message == null) ? string.Empty : Message,
            (InnerException == null) ? string.Empty : InnerException.ToString(),
            (NestedException == null) ? string.Empty : NestedException.ToString());
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Base data goes in first, then the nested exception is added under its own key, typed as
        // Exception.
        base.GetObjectData(info, context);
        var text = typeof(Exception);
        var nestedException = this.NestedException;
        info.AddValue($"NestedException", (object)nestedException, text);
    }
}

/// <summary>
/// Handlers run in reverse order of adding, because a Stack enumerates from its top.
/// </summary>
internal class ModuleUninitializer : Stack
{
    private static object @lock = new object();

    internal static ModuleUninitializer _ModuleUninitializer;

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
        // Monitor.Enter sets flag only once the lock is taken, so the finally releases only a lock
        // that is actually held.
        var flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            Monitor.Enter(@lock, ref flag);
            // Prepares the handler's code when it is added, so the unload path does not have to
            // prepare it.
            RuntimeHelpers.PrepareDelegate(handler);
            base.Push(handler);
        }
        finally
        {
            if (flag)
            {
                Monitor.Exit(@lock);
            }
        }
    }

    [SecurityCritical]
    static ModuleUninitializer()
    {
        _ModuleUninitializer = new ModuleUninitializer();
    }

    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
        // The same handler serves both events, so everything pushed runs on each of them that is
        // raised.
        var eventHandler = new EventHandler(SingletonDomainUnload);
        AppDomain.CurrentDomain.DomainUnload += eventHandler;
        AppDomain.CurrentDomain.ProcessExit += eventHandler;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
        var flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            Monitor.Enter(@lock, ref flag);
            // The lock is held during iteration. A handler that pushes a new handler changes the
            // stack mid-enumeration, which makes MoveNext throw.
            var enumerator = this.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var handler = ((EventHandler)enumerator.Current);
                    // An exception from a handler stops the loop and skips the remaining handlers,
                    // but the finally blocks still release the lock.
                    handler(source, arguments);
                }
            }
            finally
            {
                var disposable = (enumerator as IDisposable);
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        finally
        {
            if (flag)
            {
                Monitor.Exit(@lock);
            }
        }
    }
}
