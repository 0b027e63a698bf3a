/*
 * Groups a document's models, contract marks and contract mark items into three typed collections,
 * each with its own lock object, and presents them as one collection of document elements. Add and
 * Remove route an element to the collection matching its runtime type. Lookups search the three
 * collections in a fixed order, and enumeration walks them in that same order while holding their
 * locks. Each collection is built with this document as its owner, so adding with Link true ends
 * in the element's own SetDocument call rather than a direct insert.
 */
using RensazaCommon.ObjectModel;
using RensazaCommon.ObjectModel.Abstacts;
using RensazaCommon.ObjectModel.Interfaces;
using RensazaCommon.Utilities;
using EvraLix.Diagnostics.Debugging.ViewProxies;
using EvraLix.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvraLix
{
    [System.Diagnostics.DebuggerDisplay("[{ID}, {Count}]", Name = "Document", Type = "IDocument")]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DocumentDebugView))]
    internal sealed class Document : ADistinct<Guid>, IDocument
                                                          , IDocumentElementCollection<IDocumentElement>
    {

        public Document(Guid ID) : base(ID)
        {
            // Field initializers run before the constructor body, so the three lock objects
            // already exist here; each collection shares its lock with GetEnumerator below.
            _ModelCollection = new DocumentElementCollection<IModel>(Document: this, BackingCollectionLock: _ModelCollectionLock);
            _ContractMarkCollection= new DocumentElementCollection<IContractMark>(Document: this, BackingCollectionLock: _ContractMarkCollectionLock);
            _ContractMarkItemCollection= new DocumentElementCollection<IContractMarkItem>(Document: this, BackingCollectionLock: _ContractMarkItemCollectionLock);
        }


        #region Properties

        public string Name { get; internal set; }

        #region Document Element Collections

        private readonly IDocumentElementCollection<IModel> _ModelCollection;
        private readonly IDocumentElementCollection<IContractMark> _ContractMarkCollection;
        private readonly IDocumentElementCollection<IContractMarkItem> _ContractMarkItemCollection;

        private readonly object _ModelCollectionLock = new object();
        private readonly object _ContractMarkCollectionLock = new object();
        private readonly object _ContractMarkItemCollectionLock = new object();

        public IReadOnlyDocumentElementCollection<IModel, Guid> Models
            => _ModelCollection;

        public IReadOnlyDocumentElementCollection<IContractMark, Guid> ContractMarks
            => _ContractMarkCollection;

        public IReadOnlyDocumentElementCollection<IContractMarkItem, Guid> ContractMarkItems
            => _ContractMarkItemCollection;

        #endregion //Document Element Collections



        #endregion //Properties


        public void Dispose()
        {

        }


        #region IDocumentElementCollection

        /// <summary>
        /// Sums the three counts without taking any lock; for example 2 models, 3 contract marks
        /// and 1 item give 6.
        /// </summary>
        public int Count
            => Models.Count
            + ContractMarks.Count
            + ContractMarkItems.Count;

        public IDocumentElement this[Guid ID] => TryGetValue(ID) ?? throw new KeyNotFoundException(ID.ToString());

        public bool Add(IDocumentElement Element, bool Link = true)
        {
            // Case order matters: an element implementing more than one of these interfaces goes
            // to the first matching collection, and any other element type throws
            // NotSupportedException.
            switch (Element)
            {
                case IModel ModelElement:
                    return _ModelCollection.Add(ModelElement, Link);

                case IContractMark ContractElement:
                    return _ContractMarkCollection.Add(ContractElement, Link);

                case IContractMarkItem ContractItemElement:
                    return _ContractMarkItemCollection.Add(ContractItemElement, Link);
            }
            throw new NotSupportedException();
        }

        public bool Remove(IDocumentElement Element, bool Link = true)
        {
            switch (Element)
            {
                case IModel ModelElement:
                    return _ModelCollection.Remove(ModelElement, Link);

                case IContractMark ContractElement:
                    return _ContractMarkCollection.Remove(ContractElement, Link);

                case IContractMarkItem ContractItemElement:
                    return _ContractMarkItemCollection.Remove(ContractItemElement, Link);
            }
            throw new NotSupportedException();
        }



        /// <summary>
        /// The non-short-circuit &amp; makes all three collections receive the new document even
        /// after an earlier one reports failure. The result is true only if all three succeed, so a
        /// false from contract marks still updates the items but returns false.
        /// </summary>
        public bool SetDocument(IDocument Document) //Invoke only from external types
            => _ModelCollection.SetDocument(Document)
            & _ContractMarkCollection.SetDocument(Document)
            & _ContractMarkItemCollection.SetDocument(Document);



        /// <summary>
        /// Searches models, then contract marks, then items, and returns the first hit or null; the
        /// cast lets ?? combine the differing element interfaces.
        /// </summary>
        public IDocumentElement TryGetValue(Guid ID)
            => Models.TryGetValue(ID)
            ?? (IDocumentElement)ContractMarks.TryGetValue(ID)
            ?? ContractMarkItems.TryGetValue(ID);

        #endregion //IDocumentElementCollection


        #region IEnumerable

        /// <summary>
        /// Each lock is taken before its collection is walked, and all stay held until enumeration
        /// ends or the enumerator is disposed. Meanwhile, Add or Remove with Link false on these
        /// collections from another thread waits. The locks are taken in the order models, marks,
        /// items.
        /// </summary>
        public IEnumerator<IDocumentElement> GetEnumerator()
        {
            lock (_ModelCollectionLock)
            {
                foreach (var Model in _ModelCollection)
                {
                    yield return Model;
                }

                lock (_ContractMarkCollectionLock)
                {
                    foreach (var ContractMark in _ContractMarkCollection)
                    {
                        yield return ContractMark;
                    }

                    lock (_ContractMarkItemCollectionLock)
                    {
                        foreach (var ContractMarkItem in _ContractMarkItemCollection)
                        {
                            yield return ContractMarkItem;
                        }
                    }
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        #endregion //IEnumerable
    }
}
