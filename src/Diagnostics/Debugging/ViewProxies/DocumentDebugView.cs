/*
 * Debugger view of an IDocument in which each read-only member forwards to the wrapped document.
 * Add, Remove, SetDocument, TryGetValue and both GetEnumerator overloads throw
 * NotSupportedException. The debugger lists the document's elements through the hidden
 * _EnumerableResultsView property, which is built over the wrapped document rather than over this
 * view, because this view's own enumerators throw. Name and ID are inherited from
 * RensazaComponentDebugView.
 */
namespace EvraLix.Diagnostics.Debugging.ViewProxies
{
    using RensazaCommon.Diagnostics.Debugging.ViewProxies;

    using System.Collections;
    using System.Collections.Generic;

    using EvraLix.Interfaces;

    internal sealed class DocumentDebugView
    :
    RensazaComponentDebugView<IDocument>,
    IDocument
    {
        #region 'Structors'

        #region constructors

        public DocumentDebugView(IDocument Document)
        :
        base(Document)
        {}

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region _EnumerableResultsView

        /// <summary>
        /// RootHidden makes the debugger show the members of the returned object in place of a node
        /// for this property. A new EnumerableResultsDebugView is built over the wrapped document
        /// on every read.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        IEnumerable<IDocumentElement> _EnumerableResultsView
        {
            get
            {
                return new EnumerableResultsDebugView<IDocumentElement>(_Component);
            }
        }

        #endregion _EnumerableResultsView

        #region Models

        public IReadOnlyDocumentElementCollection<IModel, System.Guid> Models
        {
            get
            {
                return _Component.Models;
            }
        }

        #endregion Models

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
        /// Forwards the lookup unchanged, so an unknown ID behaves exactly as it does on the
        /// wrapped document's own indexer.
        /// </summary>
        public IDocumentElement this[System.Guid ID]
        {
            get
            {
                return _Component[ID];
            }
        }

        #endregion this[System.Guid]

        #endregion 'Properties'

        #region 'Methods'

        #region IDisposable

        /// <summary>
        /// Empty, so disposing the view leaves the wrapped document undisposed.
        /// </summary>
        public void Dispose()
        {}

        #endregion IDisposable

        #region IDocumentElementCollection<IDocumentElement>

        /// <summary>
        /// Throws for every input, including Link = false, so the document's contents cannot change
        /// through the view.
        /// </summary>
        public bool Add(IDocumentElement Element, bool Link = true)
        {
            throw new System.NotSupportedException();
        }


        public IEnumerator<IDocumentElement> GetEnumerator()
        {
            throw new System.NotSupportedException();
        }


        public bool Remove(IDocumentElement Element, bool Link = true)
        {
            throw new System.NotSupportedException();
        }


        /// <summary>
        /// Throws rather than forwarding, so the document's parent link cannot be changed from the
        /// debugger.
        /// </summary>
        public bool SetDocument(IDocument Document)
        {
            throw new System.NotSupportedException();
        }


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            throw new System.NotSupportedException();
        }


        #endregion IDocumentElementCollection<IDocumentElement>

        #region IReadOnlyDocumentElementCollection<IDocumentElement, System.Guid>

        /// <summary>
        /// Throws even though the indexer above forwards, so lookups by ID made through the view
        /// must use the indexer.
        /// </summary>
        public IDocumentElement TryGetValue(System.Guid ID)
        {
            throw new System.NotSupportedException();
        }

        #endregion IReadOnlyDocumentElementCollection<IDocumentElement, System.Guid>

        #endregion 'Methods'
    }
}
