/*
 * Base debugger proxy for any IContractMarkElement. It adds the owning ContractMark to what
 * ModelElementDebugView<T> shows, and ContractMarkDebugView builds on it with T fixed to
 * IContractMark.
 */
using RensazaCommon.ObjectModel.Interfaces;
using RensazaCommon.Diagnostics.Debugging.ViewProxies;
using EvraLix.Interfaces;

#region Dependency References //https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/preprocessor-directives/preprocessor-region
#endregion

namespace EvraLix.Diagnostics.Debugging.ViewProxies 
{
    /// <summary>
    /// This class serves as a view proxy for <see cref="IContractMarkElement"/> objects.
    /// </summary>
    internal class ContractMarkElementDebugView<T> : ModelElementDebugView<T>, IContractMarkElement where T : IContractMarkElement {

        public IContractMark ContractMark => _Component.ContractMark;

        /*******************************************************************/

        public ContractMarkElementDebugView(T ContractMarkElement) : base(ContractMarkElement) { }

        /// <summary>
        /// Returns the wrapped element's own result, so reassigning ownership from the debugger
        /// changes the live object.
        /// </summary>
        public bool SetContractMark(IContractMark ContractMark) => _Component.SetContractMark(ContractMark);
    }
}
