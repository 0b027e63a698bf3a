namespace EvraLix.Interfaces
{
    using System.Collections.Generic;

    /// <summary>Window into a read-only collection of unique elements, accessed by their <typeparamref name="ID"/>.</summary>
    ///
    /// <typeparam name="T">The type of the elements in the collection.</typeparam>
    /// <typeparam name="ID">The type of the unique ID of the elements.</typeparam>
    ///
    /// <seealso cref="IDocumentElementCollection{T}"/>
    public interface IReadOnlyDocumentElementCollection<T, ID>
    :
    IReadOnlyCollection<T>
    {
        /// <summary>Gets the element with the given <paramref name="ID"/>.</summary>
        ///
        /// <param name="ID">The unique ID of the element.</param>
        ///
        /// <returns>The element with the given <paramref name="ID"/>.</returns>
        ///
        /// <exception cref="KeyNotFoundException"/>
        T this[ID ID] { get; }


        /// <summary>Gets the element with the given <paramref name="ID"/>, if the collection holds it.</summary>
        ///
        /// <param name="ID">The unique ID of the element.</param>
        ///
        /// <returns>The element with the given <paramref name="ID"/>; otherwise <c><b>default</b></c>.</returns>
        T TryGetValue(ID ID);
    }
}
