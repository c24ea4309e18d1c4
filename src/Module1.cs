using System;
using System.Collections;

/// <summary>
/// The numbered entry table that every dispatching member reads. Each class adds its own entries
/// from its static constructor, which runs before any of its members is used.
/// </summary>
internal static class Module1
{
    internal static readonly EntryTable Invoke = new EntryTable();
}

internal sealed class EntryTable
{
    private readonly Hashtable entries = Hashtable.Synchronized(new Hashtable());

    internal void Add(int index, Delegate target)
    {
        entries[index] = target;
    }

    /// <summary>
    /// Returns the delegate stored under the index, or null where there is none.
    /// </summary>
    internal object Invoke(int index)
    {
        return entries[index];
    }
}

internal delegate void Callback();

internal delegate string ParameterlessStringProvider();

internal delegate bool BooleanProvider();

internal delegate bool BoolDelegate();
