/*
 * Stores contract mark elements of one kind in a Guid-keyed dictionary and lets a
 * ModelElementCollection share that dictionary and its lock for lookups, enumeration and model or
 * document propagation. Add and Remove either write straight into the dictionary or, when linking,
 * change the element's parent and leave storage to that call. SetContractMark records a new owner
 * and passes it on to every held element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using RensazaCommon.ObjectModel.Interfaces;
using RensazaCommon.Extensions.System.Collections.Generic;
using RensazaCommon.Diagnostics.Debugging.ViewProxies;

using EvraLix.Interfaces;


namespace EvraLix
{
    /// <summary>
    /// A collection of contract mark elemetns
    /// </summary>
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(ReadOnlyCollectionDebugView<>))]
    public sealed class ContractMarkElementCollection<T> :
        IContractMarkElementCollection<T>
        where T : IContractMarkElement
    {
        private readonly ModelElementCollection<T> _ModelElementCollectionComposit;
        private readonly object _BackingCollectionLock;
        private readonly IDictionary<Guid, T> _BackingCollection;
        
        // ContractMark reference related data
        private readonly Object _ContractMarkReferenceLock;
        /// <summary>
        /// Owner handed to elements on a linked Add; only SetContractMark replaces it.
        /// </summary>
        private IContractMark _ContractMark;
        

        /// <summary>
        /// Callers can pass an existing dictionary and lock so several collections share one store;
        /// otherwise each collection gets its own.
        /// </summary>
        public ContractMarkElementCollection(
            IContractMark ContractMark,
            IDictionary<Guid, T> BackingCollection = null,
            Object BackingCollectionLock = null
        )
        {
            _BackingCollectionLock = BackingCollectionLock ?? new object();
            _BackingCollection = BackingCollection ?? new Dictionary<Guid, T>();
            // ContractMark related data
            _ContractMark = ContractMark;
            // The owner reference has its own lock, separate from the one guarding the dictionary.
            _ContractMarkReferenceLock = new object();
            // Forward
            _ModelElementCollectionComposit = new ModelElementCollection<T>(ContractMark?.Model, _BackingCollection, _BackingCollectionLock);
        }

        #region Implementation of IDocumentElementCollection<T>
        /// <inheritdoc/>
        public int Count => _BackingCollection.Count;
        /// <inheritdoc/>
        public T this[Guid ID] => _ModelElementCollectionComposit[ID];

        /// <inheritdoc/>
        public bool Add(T Element, bool Link = true)
        {
            // Unlinked adds bypass the element and go through the shared helper under the
            // dictionary lock.
            if (!Link)
                return DocumentElementCollection<T>._InvokeAdd(_BackingCollection, in _BackingCollectionLock, in Element);
            // Linked adds only set the element's parent to the owner, and the result is whatever
            // that call reports.
            return Element.SetContractMark(_ContractMark);
        }

        /// <inheritdoc/>
        public bool Remove(T Element, bool Link = true)
        {
            if (!Link)
                return DocumentElementCollection<T>._InvokeRemove(_BackingCollection, in _BackingCollectionLock, in Element);
            // Linked removal sets the parent to null whether or not the element is in this
            // collection.
            return Element.SetContractMark(null);
        }

        /// <inheritdoc/>
        public IEnumerator<T> GetEnumerator() => _ModelElementCollectionComposit.GetEnumerator();
        #endregion
        #region Implementation of IContractMarkElementCollection<T>
        public bool SetContractMark(IContractMark ContractMark)
        {
            lock (_ContractMarkReferenceLock)
            {
                // Passing the current owner again returns false rather than true, and nothing is
                // propagated.
                if (_ContractMark == ContractMark)
                    return false;
                // Set on all entities
                _ContractMark = ContractMark;
                // The result is true only if no element's SetContractMark reported false, and all
                // of this runs under the owner lock.
                return
                    !(_ModelElementCollectionComposit
                        .ForEach(x => x.SetContractMark(ContractMark))
                        .Any(x => !x));
            }
        }
        #endregion
        #region Implementation of IModelElementCollection<T>
        /// <inheritdoc/>
        public bool SetDocument(IDocument Document) => _ModelElementCollectionComposit.SetDocument(Document);

        /// <inheritdoc/>
        public bool SetModel(IModel Model) => _ModelElementCollectionComposit.SetModel(Model);
        #endregion
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Lookup is delegated to the model collection, which reads the same dictionary.
        /// </summary>
        public T TryGetValue(Guid ID) => _ModelElementCollectionComposit.TryGetValue(ID);
    }
}
