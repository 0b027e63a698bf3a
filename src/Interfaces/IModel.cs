namespace EvraLix.Interfaces
{
    /// <summary>A behavior and property set for an <see cref="IDocumentElement"/>
    /// that holds <see cref="IModelElement"/> instances.
    /// </summary>
    ///
    /// <seealso cref="IDocumentElement"/>
    /// <seealso cref="IContractMark"/>
    /// <seealso cref="IDocumentElementCollection{T}"/>
    /// <seealso cref="IReadOnlyDocumentElementCollection{T, ID}"/>
    public interface IModel
    :
    IDocumentElement,
    IDocumentElementCollection<IModelElement>
    ,IDecorated
    {
        /// <returns><inheritdoc cref="IReadOnlyDocumentElementCollection{T, ID}.Item" path="/returns"/></returns>
        /// <inheritdoc cref="IReadOnlyDocumentElementCollection{T, ID}.Item" path="/summary"/>
        /// <seealso cref="IReadOnlyDocumentElementCollection{T, ID}"/>
        IReadOnlyDocumentElementCollection<IContractMark, System.Guid> ContractMarks { get; }


        /// <returns><inheritdoc cref="IReadOnlyDocumentElementCollection{T, ID}.Item" path="/returns"/></returns>
        /// <inheritdoc cref="IReadOnlyDocumentElementCollection{T, ID}.Item" path="/summary"/>
        /// <seealso cref="IReadOnlyDocumentElementCollection{T, ID}"/>
        IReadOnlyDocumentElementCollection<IContractMarkItem, System.Guid> ContractMarkItems { get; }
    }
}
