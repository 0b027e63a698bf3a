/*
 * Wraps an IContractMark so the debugger can show it. Every member forwards to the wrapped
 * _Component, so anything read or called through the proxy reads or changes the real mark. A
 * hidden results view lists the mark's elements directly under its node.
 */
using System;
using System.Diagnostics;
using RensazaCommon.ObjectModel.Interfaces;
using RensazaCommon.Diagnostics.Debugging.ViewProxies;
using EvraLix.Interfaces;

#region Dependency References //https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/preprocessor-directives/preprocessor-region
using System.Collections.Generic;
#endregion

namespace EvraLix.Diagnostics.Debugging.ViewProxies 
{
    /// <summary>
    /// This class serves as a view proxy for <see cref="IContractMark"/> objects.
    /// </summary>
    internal sealed class ContractMarkDebugView : ContractMarkElementDebugView<IContractMark>, IContractMark {

        /// <summary>
        /// RootHidden makes the debugger show the elements yielded by this results view in place of
        /// a node for the property itself. A new view is built on each read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        private IEnumerable<IContractMarkElement> _EnumerableResultsView { get { return new EnumerableResultsDebugView<IContractMarkElement>(_Component); } }

        /*******************************************************************/

        public IReadOnlyDocumentElementCollection<IContractMarkItem, Guid> ContractMarkItems => _Component.ContractMarkItems;

        public IReadOnlyDocumentElementCollection<IContractMark, Guid> ContractMarks => _Component.ContractMarks;

        public bool IsTopLevelContractMark => _Component.IsTopLevelContractMark;

        public IAttributeSet Attributes => _Component.Attributes;

        public int Count => _Component.Count;

        /// <summary>
        /// The indexer and TryGetValue both forward by Guid, so what an unknown ID yields is
        /// decided by the wrapped mark.
        /// </summary>
        public IContractMarkElement this[Guid ID] => _Component[ID]; 

        /*******************************************************************/

        public ContractMarkDebugView(IContractMark ContractMark) : base(ContractMark) { }

        /// <summary>
        /// Add and Remove pass Link through unchanged. Its default of true matches the value the
        /// factory's cloning passes explicitly.
        /// </summary>
        public bool Add(IContractMarkElement Element, bool Link = true) => _Component.Add(Element, Link);

        public bool Remove(IContractMarkElement Element, bool Link = true) => _Component.Remove(Element, Link);

        public void SetAttributes(ISet<IAttribute> Attributes) => _Component.SetAttributes(Attributes);

        public IEnumerator<IContractMarkElement> GetEnumerator() => _Component.GetEnumerator();

        /// <summary>
        /// The non-generic enumerator returns the wrapped mark's generic enumerator, so both
        /// enumeration paths yield the same sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _Component.GetEnumerator();

        public IContractMarkElement TryGetValue(Guid ID) => _Component.TryGetValue(ID);
    }
}
