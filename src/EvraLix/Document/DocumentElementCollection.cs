/*
 * Stores document elements of one type in a dictionary keyed by element ID. The dictionary and its
 * lock may be supplied by the caller, so several collections can share the same storage. Add and
 * Remove either hand the change to the element through its SetDocument (Link true) or edit the
 * dictionary directly (Link false) via static helpers that ModelElementCollection also calls.
 * SetDocument records a new owning document and pushes it to each stored element, and a private
 * enumerator yields the dictionary's values without locking.
 */
using RensazaCommon.Diagnostics.Debugging.ViewProxies;
using EvraLix.Interfaces;
using RensazaCommon.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace EvraLix
{
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ReadOnlyCollectionDebugView<>))]
    public sealed class DocumentElementCollection<T> : IDocumentElementCollection<T>
                                                        where T : IDocumentElement
    {
        public DocumentElementCollection(IDocument Document, IDictionary<Guid, T> BackingCollection = default, object BackingCollectionLock = default)
        {
            // Null arguments fall back to a private lock and a new Dictionary, so passing only a
            // document gives an unshared collection.
            _BackingCollectionLock = BackingCollectionLock ?? new object();
            _BackingCollection = BackingCollection ?? new Dictionary<Guid, T>();
            _Document = Document;
        }

        #region Properties

        public int Count => _BackingCollection.Count;

        /// <summary>
        /// With the default Dictionary a missing ID throws KeyNotFoundException; TryGetValue gives
        /// default instead.
        /// </summary>
        public T this[Guid ID] { get { lock (_BackingCollectionLock) { return _BackingCollection[ID]; } } }

        #endregion //Properties



        #region Fields

        private readonly IDictionary<Guid, T> _BackingCollection;
        private readonly object _BackingCollectionLock;

        private IDocument _Document;
        private readonly object _DocumentReferenceLock = new object();

        #endregion //Fields

        #region Methods

        public bool Add(T Element, bool Link = true)
        {
            // With Link true nothing is inserted here; the element's SetDocument receives this
            // collection's current document, and its result is returned.
            return Link ? Element.SetDocument(_Document) : _InvokeAdd(_BackingCollection, in _BackingCollectionLock, in Element);
        }
        internal static bool _InvokeAdd(IDictionary<Guid, T> Set, [NotNull] in object SetLock, in T Element)
        {
            lock (SetLock)
            {
                // An element whose ID is already present is rejected through ThrowHelper with a
                // duplicate message; otherwise the result is true.
                if (!Set.TryAdd(Element.ID, Element))
                    ThrowHelper.Throw(RensazaCommon.Utilities.Enums.ExceptionTypeTarget.ArgumentException
                                    , RensazaCommon.Utilities.ThrowHelper.GetMessage(RensazaCommon.Utilities.Enums.ExceptionMessageTemplate.Duplicate, $"On Duplicate Element: {Element.ID},"));

                return true;
            }
        }

        public bool Remove(T Element, bool Link = true)
        {
            // Link true clears the element's document by passing null; Link false removes by ID
            // only and returns false if that ID is absent.
            return Link ? Element.SetDocument(default) : _InvokeRemove(_BackingCollection, in _BackingCollectionLock, in Element);
        }
        internal static bool _InvokeRemove(IDictionary<Guid, T> Set, [NotNull] in object SetLock, in T Element)
        {
            lock (SetLock)
            {
                return Set.Remove(Element.ID);
            }
        }


        public bool SetDocument(IDocument Document) //Invoke only from external types
        {
            lock (_DocumentReferenceLock)
            {
                var Succeeded = false;
                // Passing the document already held returns false and touches no element, so
                // repeating a call with the same document reports false. On a change, the first
                // element whose SetDocument fails stops the loop and leaves later elements on
                // their old document.
                if (!ReferenceEquals(objA: _Document, objB: Document))
                {
                    _Document = Document;
                    Succeeded = true;

                    foreach (var Element in _BackingCollection)
                        if (!Element.Value.SetDocument(_Document))
                        {
                            Succeeded = false;
                            break;
                        }
                }
                return Succeeded;
            }
        }


        public T TryGetValue(Guid ID)
        {
            lock (_BackingCollectionLock)
                return _BackingCollection.TryGetValue(ID, out var Element) ? Element : default;
        }

        #endregion //Methods


        #region IEnumerable<T>, IEnumerable

        public IEnumerator<T> GetEnumerator()
            => new Enumerator(Collection: this);

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        private class Enumerator : IEnumerator<T>
        {
            internal Enumerator(DocumentElementCollection<T> Collection)
            {
                _Collection = Collection;
                Reset();
            }

            public T Current { get; private set; }

            object IEnumerator.Current => Current;

            public void Dispose() => _KVPEnumerator?.Dispose();

            public bool MoveNext()
            {
                var KeyValuePairEnumarator = _KVPEnumerator; //Prevents losing the initialized enumerator in case of Reset
                // After the last element MoveNext returns false, and Current keeps the last value
                // yielded.
                if (KeyValuePairEnumarator.MoveNext())
                {
                    Current = KeyValuePairEnumarator.Current.Value;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                Current = default;
                // Reset clears Current and starts a new enumeration of the backing dictionary; the
                // constructor relies on it for the first one.
                _KVPEnumerator = _Collection._BackingCollection.GetEnumerator();
            }

            private IEnumerator<KeyValuePair<Guid, T>> _KVPEnumerator;
            private readonly DocumentElementCollection<T> _Collection;
        }
    }
    #endregion //IEnumerable<T>, IEnumerable
}
