// Stand-in for the maker's RensazaCommon library: only the members EvraLix calls, written from its callers.

namespace RensazaCommon.ObjectModel.Interfaces
{
    /// <summary>An object identified by a unique <see cref="ID"/>.</summary>
    public interface IDistinct<T>
    :
    System.IComparable,
    System.IComparable<IDistinct<T>>,
    System.IEquatable<IDistinct<T>>
    {
        /// <summary>The unique ID of the object.</summary>
        T ID { get; }
    }
}

namespace RensazaCommon.ObjectModel.Abstacts
{
    using System.Collections.Generic;

    using RensazaCommon.ObjectModel.Interfaces;

    /// <summary>An <see cref="IDistinct{T}"/> that compares and equates by its <see cref="ID"/>.</summary>
    public abstract class ADistinct<T>
    :
    IDistinct<T>
    {
        protected ADistinct(T ID)
        {
            this.ID = ID;
        }

        public T ID { get; }

        public int CompareTo(IDistinct<T> other) => other is null ? 1 : Comparer<T>.Default.Compare(ID, other.ID);

        public int CompareTo(object obj) => CompareTo(obj as IDistinct<T>);

        public bool Equals(IDistinct<T> other) => other is not null && EqualityComparer<T>.Default.Equals(ID, other.ID);

        public override bool Equals(object obj) => Equals(obj as IDistinct<T>);

        public override int GetHashCode() => EqualityComparer<T>.Default.GetHashCode(ID);
    }
}

namespace RensazaCommon.Utilities.Enums
{
    /// <summary>The kind of exception <see cref="ThrowHelper.Throw"/> raises.</summary>
    public enum ExceptionTypeTarget
    {
        Argument,
        ArgumentException,
        ArgumentCast,
        ArgumentOutOfRangeException,
        Collection
    }

    /// <summary>The message templates of <see cref="ThrowHelper.GetMessage{T}"/>.</summary>
    public enum ExceptionMessageTemplate
    {
        CollectionCouldNotBeModified,
        ReferenceToElementWithID,
        Duplicate,
        ConvertFailure
    }
}

namespace RensazaCommon.Utilities
{
    using System;

    using RensazaCommon.Utilities.Enums;

    /// <summary>Argument checks and exceptions.</summary>
    public static class ThrowHelper
    {
        /// <summary>Returns <paramref name="Argument"/>, or throws an <see cref="ArgumentNullException"/> when it is <c><b>null</b></c>.</summary>
        public static T AssertArgumentNotNull<T>(T Argument)
        {
            return Argument is null ? throw new ArgumentNullException(nameof(Argument)) : Argument;
        }

        /// <summary>Formats the message of <paramref name="Template"/> for <paramref name="Subject"/>.</summary>
        public static string GetMessage<T>(ExceptionMessageTemplate Template, T Subject)
        {
            return Template switch
            {
                ExceptionMessageTemplate.CollectionCouldNotBeModified => $"The collection {Subject} could not be modified.",
                ExceptionMessageTemplate.ReferenceToElementWithID => $"Invalid reference to element with ID: {Subject}",
                ExceptionMessageTemplate.Duplicate => $"Duplicate: {Subject}",
                _ => $"Could not convert to {Subject}."
            };
        }

        /// <summary>Always throws the exception that <paramref name="Target"/> names; declared <c>dynamic</c> so that it can stand as any expression.</summary>
        public static dynamic Throw(ExceptionTypeTarget Target, string Message, string ParamName = null)
        {
            throw Target switch
            {
                ExceptionTypeTarget.ArgumentCast => new InvalidCastException(Message),
                ExceptionTypeTarget.ArgumentOutOfRangeException => new ArgumentOutOfRangeException(ParamName, Message),
                ExceptionTypeTarget.Collection => new InvalidOperationException(Message),
                _ => new ArgumentException(Message, ParamName)
            };
        }
    }
}

namespace RensazaCommon.Extensions.System.Collections.Generic
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;

    /// <summary>Eager iteration over an <see cref="IEnumerable{T}"/>.</summary>
    public static class EnumerableExtensions
    {
        /// <summary>Runs <paramref name="Action"/> on every element.</summary>
        public static void ForEach<T>(this IEnumerable<T> Source, Action<T> Action)
        {
            foreach (var Element in Source)
                Action(Element);
        }

        /// <summary>Runs <paramref name="Function"/> on every element, at once, and returns the results.</summary>
        public static IEnumerable<TResult> ForEach<T, TResult>(this IEnumerable<T> Source, Func<T, TResult> Function)
        {
            return Source.Select(Function).ToList();
        }
    }
}

namespace RensazaCommon.Diagnostics.Debugging.ViewProxies
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>The results of an enumeration, as a debugger shows them.</summary>
    public sealed class EnumerableResultsDebugView<T>
    :
    IEnumerable<T>
    {
        public EnumerableResultsDebugView(IEnumerable<T> Enumerable)
        {
            Items = Enumerable.ToArray();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public T[] Items { get; }

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)Items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The DebuggerTypeProxy of a read-only collection: its items as an array.</summary>
    public sealed class ReadOnlyCollectionDebugView<T>
    {
        public ReadOnlyCollectionDebugView(IEnumerable<T> Collection)
        {
            Items = Collection.ToArray();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public T[] Items { get; }
    }
}
