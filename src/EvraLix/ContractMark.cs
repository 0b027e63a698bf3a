/*
 * Models a contract mark that owns two child collections, one for items and one for nested marks,
 * and presents them together as one element collection. When the mark gets a parent, every element
 * it holds is also inserted unlinked into that parent, and each unlinked insert climbs on until it
 * reaches a mark with no parent, so an ancestor's collections hold all of its descendants.
 * SetContractMark first clears those copies from the old parent and then lets the base class
 * switch parents; the handler given to the base for parent changes re-adds them once the base
 * reports success. Document and model changes are pushed down into both child collections in the
 * same way.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using RensazaCommon.ObjectModel.Interfaces;
using RensazaCommon.ObjectModel.Abstacts;
using RensazaCommon.Extensions.System.Collections.Generic;
using RensazaCommon.Utilities;
using RensazaCommon.Utilities.Enums;

using EvraLix.Abstracts;
using EvraLix.Interfaces;
using EvraLix.Diagnostics.Debugging.ViewProxies;
using System;

namespace EvraLix
{
    /// <summary>
    /// Represents a contractual relationship, document, or agreement
    /// </summary>
    [DebuggerDisplay("[{ID}, {Count}]", Name = "ContractMark", Type = "IContractMark")]
    [DebuggerTypeProxy(typeof(ContractMarkDebugView))]
    internal sealed class ContractMark
        : ADecoratedContractMarkElement, 
        IContractMark
    {
        /// <summary>
        /// Both collections are built with this mark as their owner, so a linked Add on them sets
        /// the element's parent to this mark rather than storing the element directly.
        /// </summary>
        private readonly IContractMarkElementCollection<IContractMarkItem> _ContractMarkItemCollection;
        private readonly IContractMarkElementCollection<IContractMark> _ContractMarkCollection;

        /// <summary>
        /// Initializes an instance of the <see cref="ContractMark"/> class
        /// </summary>
        /// <param name="ID"><inheritdoc cref="IDistinct{T}.ID" path="/node()"/></param>
        public ContractMark(Guid ID) : base(ID)
        {
            // Initialize the collection
            _ContractMarkItemCollection = new ContractMarkElementCollection<IContractMarkItem>(this);
            _ContractMarkCollection = new ContractMarkElementCollection<IContractMark>(this);
            // Prepare events for later use
            OnSetModelDelegate = _OnSetModel;
            // The three handlers receive whether the base set operation succeeded and the new
            // value, and each returns false at once when it did not.
            OnSetDocumentDelegate = _OnSetDocument;
            OnSetContractMarkDelegate = _OnSetContractMark;
        }

        /// <summary>
        /// After setting the ContractMark, add the items to the corresp collections
        /// </summary>
        /// <param name="SetContractMarkSucceeded"></param>
        /// <param name="ContractMark"></param>
        /// <returns></returns>
        private bool _OnSetContractMark(bool SetContractMarkSucceeded, IContractMark ContractMark)
        {
            // Re-adding only happens after a successful set; a failed set returns false without
            // touching the new parent.
            return SetContractMarkSucceeded
                && _AddSharedItems(ContractMark);
        }

        /// <summary>
        /// Adds this instance's collection to the other offset collections check succeeded
        /// </summary>
        /// <param name="ContractMark"></param>
        /// <returns></returns>
        private bool _AddSharedItems(IContractMark ContractMark)
        {
            // A null parent means this mark is now top level, so there is nothing to share and the
            // step counts as success.
            if (ContractMark is null) return true;

            // Each element is added with Link false, so only the parent's storage changes and the
            // element keeps this mark as its own parent.
            this.ForEach(x =>
            {
                // A refused insert is turned into a thrown collection exception rather than a
                // false result.
                if (!ContractMark.Add(x, false))
                    ThrowHelper.Throw(ExceptionTypeTarget.Collection, ThrowHelper.GetMessage<IContractMark>(
                        ExceptionMessageTemplate.CollectionCouldNotBeModified, ContractMark
                    ), nameof(IDocumentElementCollection<IContractMarkElement>.Add));
            });
            return true;
        }

        /// <summary>
        /// Removes this instance's collection to the other offset collections check succeeded
        /// </summary>
        /// <returns></returns>
        private bool _RemoveSharedElements()
        {
            // This reads the current parent, so SetContractMark must call it before the base
            // replaces that parent; a top-level mark has nothing to remove.
            if (ContractMark is null) return true;

            this.ForEach(x =>
            {
                if (!ContractMark.Remove(x, false))
                    ThrowHelper.Throw(ExceptionTypeTarget.Collection, ThrowHelper.GetMessage<IContractMark>(
                        ExceptionMessageTemplate.CollectionCouldNotBeModified, ContractMark
                    ), nameof(IDocumentElementCollection<IContractMarkElement>.Remove));
            });
            return ParentContractMarkHandler.UpdateParent(default);
        }

        private bool _SetForChildElements(IDocument Document)
        {
            // A top-level mark always passes the document down to both collections.
            if (IsTopLevelContractMark)
            {
                // Because of the &&, the item collection is only updated when the mark collection
                // reports success.
                return _ContractMarkCollection.SetDocument(Document)
                    && _ContractMarkItemCollection.SetDocument(Document);
            }
            else if (ContractMark.Document != Document)
            {
                // When the parent sits in another document, this mark's shared copies are first
                // taken out of that parent; the result of the removal is not checked here.
                _RemoveSharedElements();
                return _ContractMarkCollection.SetDocument(Document)
                    && _ContractMarkItemCollection.SetDocument(Document);
            }
            // If the parent already has the same document, nothing is pushed down and the call
            // succeeds.
            return true;
        }

        private bool _OnSetDocument(bool SetDocumentSucceeded, IDocument Document)
        {
            return SetDocumentSucceeded && _SetForChildElements(Document);
        }

        /// <summary>
        /// Mirrors the document overload, comparing against the parent's Model instead.
        /// </summary>
        private bool _SetForChildElements(IModel Model)
        {
            if (IsTopLevelContractMark)
            {
                return _ContractMarkCollection.SetModel(Model)
                    && _ContractMarkItemCollection.SetModel(Model);
            }
            else if (ContractMark.Model != Model)
            {
                _RemoveSharedElements();
                return _ContractMarkCollection.SetModel(Model)
                    && _ContractMarkItemCollection.SetModel(Model);
            }
            return true;
        }

        private bool _OnSetModel(bool SetModelSucceeded, IModel Model)
        {
            return SetModelSucceeded && _SetForChildElements(Model);
        }

        private bool _IsNotThis(IContractMark ContractMark)
        {
            // Equality with the target throws instead of returning false, so the method only ever
            // returns true; this stops a mark from being made its own parent.
            if (this.Equals(ContractMark))
                ThrowHelper.Throw(
                    ExceptionTypeTarget.Argument,
                    ThrowHelper.GetMessage(
                        ExceptionMessageTemplate.ReferenceToElementWithID, 
                            $"Add to Self for Element {nameof(IContractMark)} {{{ID}}},"
                    ),
                    nameof(SetContractMark)
                );
            return true;
        }

        /// <inheritdoc/>
        public IReadOnlyDocumentElementCollection<IContractMarkItem, Guid> ContractMarkItems => _ContractMarkItemCollection;

        /// <inheritdoc/>
        public IReadOnlyDocumentElementCollection<IContractMark, Guid> ContractMarks => _ContractMarkCollection;

        /// <inheritdoc/>
        public bool IsTopLevelContractMark => ContractMark is null;

        /// <inheritdoc/>
        public override bool SetContractMark(IContractMark ContractMark)
        {
            // Order matters: the self check runs first, the copies leave the old parent while
            // ContractMark still points to it, and only then does the base switch parents; any
            // false stops the chain.
            return _IsNotThis(ContractMark)
                && _RemoveSharedElements()
                && base.SetContractMark(ContractMark);
        }

        #region Implementation of IDocumentElementCollection<IContractMarkElement>
        /// <inheritdoc/>
        public int Count => _ContractMarkCollection.Count + _ContractMarkItemCollection.Count;
        /// <inheritdoc/>
        public IContractMarkElement this[Guid ID] => TryGetValue(ID) ?? throw new KeyNotFoundException(ID.ToString());
        /// <inheritdoc/>
        public bool Add(IContractMarkElement Element, bool Link = true)
        {
            return Element switch
            {
                IContractMarkItem Item => _ContractMarkItemCollection.Add(Item, Link),
                IContractMark Mark => _ContractMarkCollection.Add(Mark, Link),
                _ => ThrowHelper.Throw(ExceptionTypeTarget.Argument, string.Empty, nameof(Add))
            } && (Link || IsTopLevelContractMark || ContractMark.Add(Element, false));
        }

        /// <inheritdoc/>
        public bool Remove(IContractMarkElement Element, bool Link = true)
        {
            // Removal follows the same path as Add, so an unlinked remove also clears the element
            // from every ancestor up to the top-level mark.
            return Element switch
            {
                IContractMarkItem Item => _ContractMarkItemCollection.Remove(Item, Link),
                IContractMark Mark => _ContractMarkCollection.Remove(Mark, Link),
                _ => ThrowHelper.Throw(ExceptionTypeTarget.Argument, string.Empty, nameof(Remove))
            } && (Link || IsTopLevelContractMark || ContractMark.Remove(Element, false));
        }

        /// <inheritdoc/>
        public IEnumerator<IContractMarkElement> GetEnumerator()
        {
            // Items are yielded before nested marks, which is also the order _AddSharedItems and
            // _RemoveSharedElements process them in.
            foreach (var item in ContractMarkItems)
                yield return item;
            foreach (var mark in ContractMarks)
                yield return mark;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <inheritdoc/>
        public IContractMarkElement TryGetValue(Guid ID)
        {
            // Nested marks are searched before items; the cast gives both operands of ?? a common
            // type, and null is returned when neither collection has the ID.
            return (IContractMarkElement)_ContractMarkCollection.TryGetValue(ID) ?? _ContractMarkItemCollection.TryGetValue(ID);
        }
        #endregion
    }
}
