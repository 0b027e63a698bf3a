namespace EvraLix.Interfaces
{
    /// <summary>An <see cref="IRensazaComponent"/> that can be read as part of an <see cref="IDocument"/>.</summary>
    ///
    /// <seealso cref="IDocumentElement"/>
    public interface IReadOnlyDocumentElement
    :
    IRensazaComponent
    {
        /// <summary>The <see cref="IDocument"/> that the receiving <see cref="IReadOnlyDocumentElement"/> instance belongs to.</summary>
        ///
        /// <value>The assigned <see cref="IDocument"/>; otherwise <c><b>null</b></c>.</value>
        IDocument Document { get; }
    }
}
