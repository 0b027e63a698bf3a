namespace EvraLix.Interfaces
{
    /// <summary>Window into a strong-typed collection of unique <see cref="IModelElement"/> instances limited to strong-typed <see cref="IContractMarkItem"/> elements.</summary>
    ///
    /// <typeparam name="T"><inheritdoc cref="IReadOnlyDocumentElementCollection{T}" path="/typeparam"/></typeparam>
    ///
    /// <seealso cref="IContractMarkElement"/>
    /// <seealso cref="IContractMark"/>
    /// <seealso cref="IContractMarkItem"/>
    public interface IContractMarkElementCollection<T>
    :
    IModelElementCollection<T>
    where
    T : IContractMarkElement
    {
        /// <summary>(Internal document administration use only) Assigns the <see cref="IContractMark"/> to the <see cref="T:IContractMarkElement"/> <see cref="IDocumentElementCollection{T}"/>.</summary>
        ///
        /// <param name="ContractMark">
        /// The <see cref="IContractMark"/> to assign to the receiving <see cref="IContractMarkElementCollection{T}"/>.
        ///
        /// <para><c><b>null</b></c> indicates to the receiving <see cref="IContractMarkElementCollection{T}"/> that it has no assigned parent.</para>
        ///</param>
        ///
        /// <returns>
        /// <c><b>true</b></c> if <paramref name="ContractMark"/> was successfully assigned; otherwise <c><b>false</b></c>.
        /// </returns>
        ///
        /// <remarks>This function is for internal document administration use only and should not be called elsewhere.
        ///
        /// <para>The behavior of this function is undetermined for calls outside of the EvraLix.DLL.</para>
        /// </remarks>
        bool SetContractMark(IContractMark ContractMark);
    }
}
