namespace EvraLix.Interfaces
{
    using System.Diagnostics.CodeAnalysis;
    using RensazaCommon.Utilities;

    /// <summary>Window into a strong typed mechanism for accessing the contents of
    /// an optimized, accessible collection of <see cref="IDocumentElement"/> elements.
    /// </summary>
    ///
    /// <typeparam name="T"><inheritdoc cref="IReadOnlyDocumentElementCollection{T}" path="/typeparam"/></typeparam>
    ///
    /// <seealso cref="IReadOnlyDocumentElementCollection{T}"/>
    public interface IDocumentElementCollection<T>
    :
    IReadOnlyDocumentElementCollection<T, System.Guid>
    where
    T : IDocumentElement
    {
        /// <summary>Assigns the <see cref="IDocument"/> to the <see cref="T:IDocumentElement"/> <see cref="IDocumentElementCollection{T}"/>.</summary>
        ///
        /// <param name="Document">
        /// The <see cref="IDocument"/> to assign to the receiving <see cref="IDocumentElementCollection{T}"/>.
        ///
        /// <para><c><b>null</b></c> indicates to the receiving <see cref="IDocumentElementCollection{T}"/> that it has no assigned parent.</para>
        ///</param>
        ///
        /// <returns>
        /// <c><b>true</b></c> if <paramref name="Document"/> was successfully assigned; otherwise <c><b>false</b></c>.
        /// </returns>
        ///
        /// <remarks>This function is for internal document administration use only and should not be called elsewhere.
        ///
        /// <para>The behavior of this function is undetermined for calls outside of the EvraLix.DLL.</para>
        /// </remarks>
        ///
        /// <seealso cref="IDocumentElementCollection{T}"/>
        bool SetDocument(IDocument Document);

        /// <summary>Adds the new <see cref="T:IDocumentElement"/> <see cref="IDocumentElementCollection{T}"/> element to the associated <see cref="IDocumentElementCollection{T}"/> <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection.</summary>
        ///
        /// <param name="Element">The new element to add to the<see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection.</param>
        /// <param name="Link">A value indicating whether the <c><paramref name="Element"/>.SetDocument()</c> method should be called to verify that the <paramref name="Element"/> is not contained in another <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection.</param>
        ///
        /// <returns><c><b>true</b></c> if the <paramref name="Element"/> either did not have a <see cref="IDocument"/> and the <paramref name="Element"/> was successfully added to the receiving <see cref="IDocumentElementCollection{T}"/> <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection; otherwise <c><b>false</b></c>.
        ///
        /// <para>Called with the default <c><paramref name="Link"/> = true</c>, also return <c><b>false</b></c> when the <paramref name="Element"/> is already contained in another <see cref="IReadOnlyDocumentElementCollection{T, ID}"/>.</para></returns>
        ///
        /// <seealso cref="IReadOnlyDocumentElementCollection{T, ID}"/>
        bool Add(T Element, bool Link = true);

        /// <summary>Removes the they <see cref="T:IDocumentElement"/> element <see cref="IDocumentElementCollection{T}"/> item from the associated <see cref="IDocumentElementCollection{T}"/> <see cref="IReadOnlyDocumentElementCollection{T, ID}"/>.</summary>
        ///
        /// <param name="Element">The element to remove from the <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection.</param>
        /// <param name="Link">A value indicating whether the <c><paramref name="Element"/>.SetDocument()</c> method should be called to verify that the <paramref name="Element"/> is either removed (in which the method passes the parameter <c><b>null</b></c>) or unchanged (in which the method passes the item’s currently assigned <see cref="IDocument"/>).</param>
        ///
        /// <returns><c><b>true</b></c> if the <paramref name="Element"/> was successfully removed from the <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection; otherwise <c><b>false</b></c>.
        ///
        /// <para>This method also returns <c><b>false</b></c> if <paramref name="Element"/> is not found in the original <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> collection.</para></returns>
        ///
        /// <seealso cref="IReadOnlyDocumentElementCollection{T, ID}"/>
        bool Remove(T Element, bool Link = true);
    }
}
