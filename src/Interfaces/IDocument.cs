namespace EvraLix.Interfaces
{
    using System;

    /// <summary>A <see cref="EvraLix.Interfaces.IDocumentElement"/> collection holding <see cref="IModel"/>, <see cref="IContractMark"/>, and <see cref="IContractMarkItem"/> instances.
    ///
    /// <para>The <see cref="IDocument"/> interface is fundamental to the EvraLix object model and is the root of the object hierarchy.</para>
    /// </summary>
    /// <remarks>
    /// The <see cref="IDocument"/> interface serves as a mechanism to define and maintain the <see cref="IModel"/> files within the EvraLix object model.
    ///
    /// <para>All child elements (<see cref="IReadOnlyDocumentElement"/>) added to an <see cref="IDocument"/> are automatically linked to the
    /// <see cref="IDocument"/> instance via their <see cref="IDocumentElement.SetDocument"/> method so that these child instances can verify the
    /// uniqueness of its <see cref="IDistinct{T}.ID"/> across the entire object model.</para>
    ///
    /// <para>Termination of an <see cref="IReadOnlyDocumentElementCollection{T, ID}"/> in an <see cref="IDocumentElementCollection{T}"/>
    /// will <c>Remove</c> the entry with no call to <c>Dispose</c>.</para>
    /// </remarks>
    ///
    /// <seealso cref="IModel"/>
    /// <seealso cref="IContractMark"/>
    /// <seealso cref="IContractMarkItem"/>
    /// <seealso cref="IDocumentElementCollection{T}"/>
    public interface IDocument
    :
    IDocumentElementCollection<IDocumentElement>
    ,IRensazaComponent
    ,IDisposable
    {
        /// <entity name="Model">
        /// <inheritdoc cref="IDocument"/>
        ///
        /// <para><inheritdoc cref="IModel" path="/summary"/></para>
        /// </entity>
        ///
        /// <returns>An <see cref="IReadOnlyDocumentElementCollection{IModel, ID}"/> for an optimized,
        /// accessible collection of <see cref="IModel"/> elements.
        /// </returns>
        ///
        /// <seealso cref="IDocument"/>
        /// <seealso cref="IReadOnlyDocumentElementCollection{IModel, ID}"/>
        IReadOnlyDocumentElementCollection<IModel, System.Guid> Models { get; }


        /// <entity name="ContractMark">
        /// <inheritdoc cref="IDocument"/>
        ///
        /// <para><inheritdoc cref="IContractMark" path="/summary"/></para>
        /// </entity>
        ///
        /// <returns>An <see cref="IReadOnlyDocumentElementCollection{IContractMark, ID}"/> for an optimized,
        /// accessible collection of <see cref="IContractMark"/> elements.
        /// </returns>
        ///
        /// <seealso cref="IDocument"/>
        /// <seealso cref="IReadOnlyDocumentElementCollection{IContractMark, ID}"/>
        IReadOnlyDocumentElementCollection<IContractMark, System.Guid> ContractMarks { get; }


        /// <entity name="ContractMarkItem">
        /// <inheritdoc cref="IDocument"/>
        ///
        /// <para><inheritdoc cref="IContractMarkItem" path="/summary"/></para>
        /// </entity>
        ///
        /// <returns>An <see cref="IReadOnlyDocumentElementCollection{IContractMarkItem, ID}"/> for an optimized,
        /// accessible collection of <see cref="IContractMarkItem"/> elements.
        /// </returns>
        ///
        /// <seealso cref="IDocument"/>
        /// <seealso cref="IReadOnlyDocumentElementCollection{IContractMarkItem, ID}"/>
        IReadOnlyDocumentElementCollection<IContractMarkItem, System.Guid> ContractMarkItems { get; }
    }
}
