namespace EvraLix.Interfaces
{
    using System;
    using RensazaCommon.Utilities;
    using EvraLix.Interfaces;

    /// <summary>Provides access to the property paths of a hierarchical structure for the purpose of <see cref="IDocument"/> element management, such as the addition, mutation, and deletion of hierarchical structures and their provisioning.</summary>
    ///
    /// <typeparam name="TChild"><inheritdoc cref="IHierarchicalParentHandler{TChild, TParent}" path="/typeparam[@name='TChild']"/></typeparam>
    /// <typeparam name="TParent"><inheritdoc cref="IHierarchicalParentHandler{TChild, TParent}" path="/typeparam[@name='TParent']"/></typeparam>
    ///
    /// <seealso cref="IReadOnlyDocumentElement"/>
    public interface IHierarchicalParentHandler<TChild, TParent>
    where
    TChild : IDocumentElement
    where
    TParent : IDocumentElementCollection<TChild>
    {
        /// <summary>The Child element entry in a <typeparamref name="TParent"/> collection.</summary>
        ///
        /// <value>A reference to an <typeparamref name="TChild"/> entry cached in a <typeparamref name="TParent"/> collection.
        /// <para><c><b>default</b></c> is for an unassigned <typeparamref name="TChild"/>.</para>
        /// </value>
        /// <seealso cref="Parent"/>
        TChild Child { get; }


        /// <value>A <see cref="System.Object"/> that represents the available state of the lock.</value>
        object LockHandle { get; }


        /// <summary>The <typeparamref name="TParent"/> collection to which the <see cref="IHierarchicalParentHandler{TChild, TParent}"/> instance's
        /// <typeparamref name="TChild"/> element is considered a direct hierarchical child of.
        /// </summary>
        ///
        /// <value>A reference to a <typeparamref name="TParent"/> collection.
        /// <para><c><b>default</b></c> is for a hierarchical parent that has not been initialized.</para>
        /// </value>
        /// <seealso cref="Child"/>
        TParent Parent { get; }


        /// <summary>Updates the <see cref="IHierarchicalParentHandler{TChild, TParent}"/> instance with a new <paramref name="Parent"/><typeparamref name="TParent"/> collection.</summary>
        ///
        /// <param name="Parent">The new <typeparamref name="TParent"/> to assign to the <see cref="IHierarchicalParentHandler{TChild, TParent}"/> instance.</param>
        ///
        /// <returns><c><b>true</b></c> is the new <paramref name="Parent"/> has been successfully cached and its <see cref="Child"/> entry has been cached at the relevant entry in the <paramref name="Parent"/> collection.</returns>
        ///
        /// <seealso cref="Child"/>
        /// <seealso cref="Parent"/>
        bool UpdateParent(TParent Parent);
    }
}
