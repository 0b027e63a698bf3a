namespace EvraLix.Interfaces
{
    /// <summary>A <see cref="IReadOnlyDocumentElement"/> that is part of an <see cref="IDocument"/>.</summary>
    ///
    /// <seealso cref="IDocument"/>
    /// <seealso cref="IReadOnlyDocumentElement"/>
    public interface IDocumentElement
    :
    IReadOnlyDocumentElement
    {
        /// <summary>Assigns the <see cref="IDocument"/> instance that the receiving <see cref="IDocumentElement"/> instance belongs to.</summary>
        ///
        /// <param name="Document">The <see cref="IDocument"/> instance that the receiving <see cref="IDocumentElement"/> instance belongs to.</param>
        /// <returns><c><b>true</b></c> if <paramref name="Document"/> assignment was successful; otherwise <c><b>false</b></c>.</returns>
        bool SetDocument(IDocument Document);
    }
}
