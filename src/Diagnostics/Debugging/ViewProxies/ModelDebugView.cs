/*
 * Debugger view of an IModel built on DocumentElementDebugView, from which it takes Name, ID and
 * Document. Count, the indexer, ContractMarks, ContractMarkItems and Attributes forward to the
 * wrapped model. Add, Remove, TryGetValue, SetAttributes, both GetEnumerator overloads and the
 * inherited SetDocument throw NotSupportedException. The model's elements appear through the
 * hidden _EnumerableResultsView rather than through this view's enumerator.
 */
namespace EvraLix.Diagnostics.Debugging.ViewProxies
{
    using RensazaCommon.Diagnostics.Debugging.ViewProxies;

    using System.Collections;
    using System.Collections.Generic;

    using EvraLix.Interfaces;

    internal sealed class ModelDebugView
    :
    DocumentElementDebugView<IModel>,
    IModel
    {
        #region 'Structors'

        #region constructors

        public ModelDebugView(IModel Model)
        :
        base(Model)
        {}

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region _EnumerableResultsView

        /// <summary>
        /// RootHidden shows the model's elements directly under the view. The results view is
        /// rebuilt over the wrapped model on each read, never over this view, whose enumerators
        /// throw.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        IEnumerable<IModelElement> _EnumerableResultsView
        {
            get
            {
                return new EnumerableResultsDebugView<IModelElement>(_Component);
            }
        }

        #endregion _EnumerableResultsView

        #region ContractMarks

        public IReadOnlyDocumentElementCollection<IContractMark, System.Guid> ContractMarks
        {
            get
            {
                return _Component.ContractMarks;
            }
        }

        #endregion ContractMarks

        #region ContractMarkItems

        public IReadOnlyDocumentElementCollection<IContractMarkItem, System.Guid> ContractMarkItems
        {
            get
            {
                return _Component.ContractMarkItems;
            }
        }

        #endregion ContractMarkItems

        #region Count

        public int Count
        {
            get
            {
                return _Component.Count;
            }
        }

        #endregion Count

        #region this[System.Guid]

        /// <summary>
        /// Lookups forward unchanged, so a missing ID behaves as it does on the wrapped model.
        /// </summary>
        public IModelElement this[System.Guid ID]
        {
            get
            {
                return _Component[ID];
            }
        }

        #endregion this[System.Guid]

        #endregion 'Properties'

        #region 'Methods'

        #region IDocumentElementCollection<IModelElement>

        public bool Add(IModelElement Element, bool Link = true)
        {
            throw new System.NotSupportedException();
        }


        /// <summary>
        /// Throws, so code that loops over this view directly fails. The debugger enumerates
        /// through _EnumerableResultsView instead.
        /// </summary>
        public IEnumerator<IModelElement> GetEnumerator()
        {
            throw new System.NotSupportedException();
        }


        public bool Remove(IModelElement Element, bool Link = true)
        {
            throw new System.NotSupportedException();
        }


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            throw new System.NotSupportedException();
        }


        #endregion IDocumentElementCollection<IModelElement>

        #region IDecorated


        /// <summary>
        /// Read from the wrapped model on each access. Only replacing the set is refused, by
        /// SetAttributes below.
        /// </summary>
        public IAttributeSet Attributes
        {
            get
            {
                return _Component.Attributes;
            }
        }


        public void SetAttributes(System.Collections.Generic.ISet<IAttribute> Attributes)
        {
            throw new System.NotSupportedException();
        }


        #endregion IDecorated

        #region IReadOnlyDocumentElementCollection<IModelElement, System.Guid>

        /// <summary>
        /// Throws even though the indexer forwards, so lookups by ID in the debugger must go
        /// through the indexer.
        /// </summary>
        public IModelElement TryGetValue(System.Guid ID)
        {
            throw new System.NotSupportedException();
        }

        #endregion IReadOnlyDocumentElementCollection<IModelElement, System.Guid>

        #endregion 'Methods'
    }
}
