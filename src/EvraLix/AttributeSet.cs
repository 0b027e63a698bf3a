using System;
using System.Collections;
using System.Collections.Generic;

using EvraLix.Abstracts;
using EvraLix.Interfaces;


namespace EvraLix
{
    /// <summary>
    /// An attribute set
    /// </summary>
    internal sealed class AttributeSet
        : AElementComponent<IReadOnlyDocumentElement>, IAttributeSet
    {
        /// <summary>
        /// Creates a new instance of <see cref="AttributeSet"/>
        /// </summary>
        /// <param name="Component">The container</param>
        /// <param name="ID">The ID of the set</param>
        public AttributeSet(IReadOnlyDocumentElement Component, Guid ID)
            : base (Component, ID)
        {
            // Set the name based on the contained element
            Name = $"{nameof(IAttributeSet)} : {nameof(IDecorated)} {{{Component.ID}}}";
        }

        /// <summary>
        /// Creates a new instance of <see cref="AttributeSet"/>
        /// </summary>
        /// <param name="Component">The container</param>
        public AttributeSet(IReadOnlyDocumentElement Component)
            : this(Component, Guid.NewGuid())
        { }

        /// <summary>
        /// Gets the collection of attributes
        /// </summary>
        private ISet<IAttribute> _BackingCollection
        {
            // A HashSet is created on first access, so Count, Add and the other members never see
            // a null set, even after Assign(null) or when Assign was never called.
            get => _Set ??= new HashSet<IAttribute>();
            // The caller's set reference is kept as it is, so later changes made through either
            // side show in both. Membership then follows that set's own comparer.
            set => _Set = value;
        }
        /// <summary>
        /// Null means no set has been created yet. Assign resets it to null so the previous set is
        /// dropped even when the new value is null.
        /// </summary>
        private ISet<IAttribute> _Set;

        /// <inheritdoc/>
        public void Assign(ISet<IAttribute> Values)
        {
            // Clear the backing field
            _Set = null;
            // Only re-map for non null values
            if (Values is not null)
                _BackingCollection = Values;
        }

        #region Implementation of IAttributeSet
        /// <inheritdoc/>
        public override string Name { get; }

        /// <inheritdoc/>
        public int Count => _BackingCollection.Count;
        /// <inheritdoc/>
        public bool IsReadOnly => false;
        /// <inheritdoc/>
        public bool Add(IAttribute item) => _BackingCollection.Add(item);
        /// <inheritdoc/>
        public void Clear() => _BackingCollection.Clear();
        /// <inheritdoc/>
        public bool Contains(IAttribute item) => _BackingCollection.Contains(item);
        /// <inheritdoc/>
        public void CopyTo(IAttribute[] array, int arrayIndex) => _BackingCollection.CopyTo(array, arrayIndex);
        /// <inheritdoc/>
        public void ExceptWith(IEnumerable<IAttribute> other) => _BackingCollection.ExceptWith(other);
        /// <inheritdoc/>
        public IEnumerator<IAttribute> GetEnumerator() => _BackingCollection.GetEnumerator();
        /// <inheritdoc/>
        public void IntersectWith(IEnumerable<IAttribute> other) => _BackingCollection.IntersectWith(other);
        /// <inheritdoc/>
        public bool IsProperSubsetOf(IEnumerable<IAttribute> other) => _BackingCollection.IsProperSubsetOf(other);
        /// <inheritdoc/>
        public bool IsProperSupersetOf(IEnumerable<IAttribute> other) => _BackingCollection.IsProperSupersetOf(other);
        /// <inheritdoc/>
        public bool IsSubsetOf(IEnumerable<IAttribute> other) => _BackingCollection.IsSubsetOf(other);
        /// <inheritdoc/>
        public bool IsSupersetOf(IEnumerable<IAttribute> other) => _BackingCollection.IsSupersetOf(other);
        /// <inheritdoc/>
        public bool Overlaps(IEnumerable<IAttribute> other) => _BackingCollection.Overlaps(other);
        /// <inheritdoc/>
        public bool Remove(IAttribute item) => _BackingCollection.Remove(item);
        /// <inheritdoc/>
        public bool SetEquals(IEnumerable<IAttribute> other) => _BackingCollection.SetEquals(other);
        /// <inheritdoc/>
        public void SymmetricExceptWith(IEnumerable<IAttribute> other) => _BackingCollection.SymmetricExceptWith(other);
        /// <inheritdoc/>
        public void UnionWith(IEnumerable<IAttribute> other) => _BackingCollection.UnionWith(other);
        /// <inheritdoc/>
        void ICollection<IAttribute>.Add(IAttribute item) => _BackingCollection.Add(item);
        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator() => _BackingCollection.GetEnumerator();
        #endregion
    }
}
