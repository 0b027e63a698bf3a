/*
 * Tracks which collection currently holds a child element and moves the child between collections
 * under a lock, which callers can supply to share with other state.
 */
using RensazaCommon.Utilities;
using EvraLix.Interfaces;
using System.Collections.Generic;

namespace EvraLix
{
    public sealed class HierarchicalParentHandler<TChild, TParent> : IHierarchicalParentHandler<TChild, TParent>
                                                                     where TChild : IDocumentElement
                                                                     where TParent : IDocumentElementCollection<TChild>
    {
        public HierarchicalParentHandler(TChild Child, object LockHandle)
        {
            this.Child = ThrowHelper.AssertArgumentNotNull(Child);
            this.LockHandle = ThrowHelper.AssertArgumentNotNull(LockHandle);
        }
        public HierarchicalParentHandler(TChild Child) : this(Child, new()) { }


        #region Locking

        public object LockHandle { get; }

        #endregion //Locking

        public TChild Child { get; }

        private static readonly EqualityComparer<TParent> _EqualityComparer = EqualityComparer<TParent>.Default;
        public TParent Parent { get; private set; }

        public bool UpdateParent(TParent Parent)
        {
            lock (LockHandle)
            {
                if (_EqualityComparer.Equals(x: this.Parent, y: Parent)) return true; //There is no parent update scenario
                var OldParent = this.Parent;

                // Link false makes each parent edit its dictionary directly instead of calling
                // back into the child's SetDocument or SetModel. A null old or new parent counts
                // as success, so passing null detaches the child. If the child was not in the old
                // parent, Remove gives false but Parent still moves and the call returns false.
                var RemoveSucceded = OldParent?.Remove(Element: Child, Link: false) ?? true; //Never link, 
                var AddSucceded = Parent?.Add(Element: Child, Link: false) ?? true;
                if (AddSucceded) //Forgive the errors, accept the losses
                    this.Parent = Parent;

                return RemoveSucceded
                     & AddSucceded;
            }
        }
    }
}
