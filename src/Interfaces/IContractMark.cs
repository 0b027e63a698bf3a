namespace EvraLix.Interfaces
{
    /// <summary>A behavior and property set for identifying features of a contract item.</summary>
    ///
    /// <remarks>This contractual mark section enables users to list specific attributes pertinent to the mark.
    ///
    /// <para>Subject to session settings, these Attributes can also be exported to other systems via the <see cref="Export.Classes.MarkExporter"/>
    /// or accessed directly from the C# .NET EvraLix.DLL as needed.</para>
    /// </remarks>
    ///
    /// <seealso cref="IContractMarkItem"/>
    public interface IContractMark
    :
    IContractMarkElement,
    IDocumentElementCollection<IContractMarkElement>,
    IDecorated
    {
        /// <returns><inheritdoc cref="IDocument.ContractMarks" path="/returns"/></returns>
        /// <inheritdoc cref="IDocument.ContractMarks" path="/remarks"/>
        /// <inheritdoc cref="IReadOnlyDocumentElementCollection{T, ID}.Item" path="/summary"/>
        IReadOnlyDocumentElementCollection<IContractMark, System.Guid> ContractMarks { get; }


        /// <returns><inheritdoc cref="IDocument.ContractMarkItems" path="/returns"/></returns>
        /// <inheritdoc cref="IDocument.ContractMarkItems" path="/remarks"/>
        IReadOnlyDocumentElementCollection<IContractMarkItem, System.Guid> ContractMarkItems { get; }


        /// <summary>Whether the <see cref="IContractMark"/> is not decorated by an
        /// <see cref="IContractMark"/> as its <see cref="IContractMarkElement.ContractMark"/> parent.
        /// </summary>
        ///
        /// <value><c><b>true</b></c> if the receiving <see cref="IContractMark"/>
        /// is not decorated by another <see cref="IContractMark"/> instance;
        /// otherwise <c><b>false</b></c>.
        /// </value>
        bool IsTopLevelContractMark { get; }
    }
}
