namespace EvraLix.Interfaces
{
    /// <summary>An <see cref="IModelElement"/> contained within an <see cref="IContractMark"/>.</summary>
    /// <seealso cref="IModelElement"/>
    public interface IContractMarkElement
    :
    IModelElement
    {
        /// <summary>The parent <see cref="EvraLix.Interfaces.IContractMark"/> holding the <see cref="IContractMarkElement"/> instance.</summary>
        ///
        /// <value>The <see cref="IContractMark"/> that holds the <see cref="IContractMarkElement"/> instance.</value>
        /// <remarks>This is meant for internal document use by the EvraLix.DLL only.</remarks>
        IContractMark ContractMark { get; }


        /// <summary>(Internal document administration use only) Set the <see cref="IContractMark"/> for the <see cref="IContractMarkElement"/> instance.</summary>
        ///
        /// <param name="ContractMark"><inheritdoc cref="ContractMark" path="/value"/></param>
        ///
        /// <returns><c><b>true</b></c> if the <see cref="IContractMarkElement"/> instance's <see cref="ContractMark"/> has been successfully assigned.</returns>
        /// <remarks>This function is for internal document use only and should not be called elsewhere.
        ///
        /// <para>The behavior of this function is undetermined for calls outside of the EvraLix.DLL.</para>
        /// </remarks>
        bool SetContractMark(IContractMark ContractMark);
    }
}
