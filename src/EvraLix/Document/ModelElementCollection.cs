/*
 * Keeps model elements of one type in a dictionary and wraps an inner DocumentElementCollection
 * built on the same dictionary and lock. Lookups, enumeration and document propagation go through
 * that inner collection while the contents stay shared. Linked Add and Remove route through the
 * element's SetModel instead of SetDocument, and unlinked ones reuse the inner collection's static
 * dictionary helpers. SetModel records a new owning model and pushes it to each stored element.
 */
using RensazaCommon.Diagnostics.Debugging.ViewProxies;
using EvraLix.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvraLix
{
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ReadOnlyCollectionDebugView<>))]
    public sealed class ModelElementCollection<T> : IModelElementCollection<T>
                                                    where T : IModelElement
    {
        public ModelElementCollection(IModel Model, IDictionary<Guid, T> BackingCollection = default, object BackingCollectionLock = default)
        {
            _BackingCollectionLock = BackingCollectionLock ?? new object();
            _BackingCollection = BackingCollection ?? new Dictionary<Guid, T>();
            _Model = Model;

            _ModelReferenceLock = new();

            // The inner collection starts with the model's current document, or null when no model
            // is given.
            _DocumentElementCollectionComposit = new DocumentElementCollection<T>(Document: _Model?.Document, BackingCollection: _BackingCollection, BackingCollectionLock: _BackingCollectionLock);
        }

        #region Properties

        /// <summary>
        /// Reads the shared dictionary without locking, so it always equals the inner collection's
        /// Count.
        /// </summary>
        public int Count => _BackingCollection.Count;

        public T this[Guid ID] => _DocumentElementCollectionComposit[ID];

        #endregion //Properties



        #region Fields
        private readonly IDictionary<Guid, T> _BackingCollection;

        private readonly object _BackingCollectionLock;
        private readonly DocumentElementCollection<T> _DocumentElementCollectionComposit;

        private readonly object _ModelReferenceLock;
        private IModel _Model;

        #endregion //Fields

        #region Methods

        public bool SetDocument(IDocument Document) //Invoke only from external types
            => _DocumentElementCollectionComposit.SetDocument(Document);

        /// <summary>
        /// Mirrors SetDocument: the same model reference returns false with no element touched, and
        /// the first element whose SetModel fails ends the loop with false.
        /// </summary>
        public bool SetModel(IModel Model) //Invoke only from external types
        {
            lock (_ModelReferenceLock)
            {
                var Succeeded = false;
                if (!ReferenceEquals(objA: _Model, objB: Model))
                {
                    _Model = Model;
                    Succeeded = true;

                    foreach (var Element in _BackingCollection)
                        if (!Element.Value.SetModel(Model))
                        {
                            Succeeded = false;
                            break;
                        }
                }
                return Succeeded;
            }
        }


        #endregion




        #region IEnumerable<T>, IEnumerable

        public IEnumerator<T> GetEnumerator()
            => _DocumentElementCollectionComposit.GetEnumerator();

        #endregion //IEnumerable<T>, IEnumerable

        #region Inherited Interface Composits

        #region IDocumentElementCollection<T>


        public bool Add(T Element, bool Link = true)
        {
            // Link true passes the stored model to the element's SetModel; Link false inserts into
            // the shared dictionary and rejects a duplicate ID.
            return Link ? Element.SetModel(_Model) : DocumentElementCollection<T>._InvokeAdd(_BackingCollection, in _BackingCollectionLock, in Element);
        }


        public bool Remove(T Element, bool Link = true)
        {
            // Link true detaches the element by passing null to SetModel; Link false removes by ID
            // from the shared dictionary.
            return Link ? Element.SetModel(default) : DocumentElementCollection<T>._InvokeRemove(_BackingCollection, in _BackingCollectionLock, in Element);
        }

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        #endregion //IDocumentElementCollection<T>


        #region IReadOnlyDocumentElementCollection<T, Guid>

        public T TryGetValue(Guid ID)
            => _DocumentElementCollectionComposit.TryGetValue(ID);

        #endregion


        #endregion //Inherited Interface Composits

    }

}
