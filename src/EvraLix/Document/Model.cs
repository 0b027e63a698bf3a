/*
 * Represents a model that holds its own contract marks and contract mark items in two model-scoped
 * collections and exposes them as one collection of model elements. Add, Remove and TryGetValue
 * dispatch by element type, and enumeration yields marks before items. The constructor installs
 * _OnDocumentSet as OnSetDocumentDelegate so that a document change can be forwarded to both
 * collections.
 */
using RensazaCommon.ObjectModel;
using RensazaCommon.ObjectModel.Interfaces;
using RensazaCommon.Utilities;
using EvraLix.Diagnostics.Debugging.ViewProxies;
using EvraLix.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvraLix
{
    [System.Diagnostics.DebuggerDisplay("[{ID}, {Count}]", Name = "Model", Type = "IModel")]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ModelDebugView))]
    internal sealed class Model : Abstracts.ADecoratedDocumentElement
                                   , IModel
    {
        public Model(Guid ID) : base(ID)
        {
            // Both collections receive this model as owner, so adding with Link true calls the
            // element's SetModel with this model.
            _ContractMarkItemCollection = new ModelElementCollection<IContractMarkItem>(Model: this);
            _ContractMarkCollection = new ModelElementCollection<IContractMark>(Model: this);

            OnSetDocumentDelegate = _OnDocumentSet;
        }

        #region Element Collection

        private readonly IModelElementCollection<IContractMarkItem> _ContractMarkItemCollection;

        private readonly IModelElementCollection<IContractMark> _ContractMarkCollection;

        public IReadOnlyDocumentElementCollection<IContractMark, Guid> ContractMarks
            => _ContractMarkCollection;

        public IReadOnlyDocumentElementCollection<IContractMarkItem, Guid> ContractMarkItems =>
            _ContractMarkItemCollection;

        #endregion


        #region IModelElementCollection

        public int Count => _ContractMarkCollection.Count + _ContractMarkItemCollection.Count;

        public IModelElement this[Guid ID] => TryGetValue(ID) ?? throw new KeyNotFoundException(ID.ToString());

        public bool Add(IModelElement Element, bool Link = true)
        {
            // IContractMark is tested first, so an element implementing both interfaces lands in
            // contract marks; any other type goes to ThrowHelper with ArgumentOutOfRangeException.
            return Element switch
            {
                IContractMark e => _ContractMarkCollection.Add(e, Link),
                IContractMarkItem e => _ContractMarkItemCollection.Add(Element: e, Link),
                _ => ThrowHelper.Throw(RensazaCommon.Utilities.Enums.ExceptionTypeTarget.ArgumentOutOfRangeException, "")
            };
        }

        public bool Remove(IModelElement Element, bool Link = true)
        {
            return Element switch
            {
                IContractMark e => _ContractMarkCollection.Remove(e, Link),
                IContractMarkItem e => _ContractMarkItemCollection.Remove(Element: e, Link),
                _ => ThrowHelper.Throw(RensazaCommon.Utilities.Enums.ExceptionTypeTarget.ArgumentOutOfRangeException, "")
            };
        }







        /// <summary>
        /// Contract marks are searched before items; the cast lets ?? join the two element
        /// interfaces, and a miss in both gives null.
        /// </summary>
        public IModelElement TryGetValue(Guid ID)
            => (IModelElement)_ContractMarkCollection.TryGetValue(ID)
            ?? _ContractMarkItemCollection.TryGetValue(ID);


        #endregion

        #region IEnumerable

        /// <summary>
        /// Takes no lock here, and the inner collections' enumerators take none either.
        /// </summary>
        public IEnumerator<IModelElement> GetEnumerator()
        {
            foreach (var ContractMark in ContractMarks)
            {
                yield return ContractMark;
            }

            foreach (var ContractMarkItem in ContractMarkItems)
            {
                yield return ContractMarkItem;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        #endregion

        private bool _OnDocumentSet(bool SetDocumentSucceeded, IDocument Document)
        {
            // Unlike Document.SetDocument, && stops early: a false input leaves both collections
            // untouched, and a failure on contract marks leaves items on their old document.
            return SetDocumentSucceeded
                && _ContractMarkCollection.SetDocument(Document)
                && _ContractMarkItemCollection.SetDocument(Document);
        }
    }
}
