namespace EvraLix.Abstracts
{
    using System.Diagnostics;

    using RensazaCommon.Utilities;
    using EvraLix.Interfaces;

    [DebuggerDisplay("{ID}", Name = nameof(IModelElement), Type = nameof(IModelElement))]
    [DebuggerTypeProxy(typeof(Diagnostics.Debugging.ViewProxies.ModelElementDebugView<>))]

    /// <seealso cref="Abstracts.ADecoratedDocumentElement"/>
    /// <seealso cref="IModelElement"/>
    public abstract class ADecoratedModelElement
    :
    ADecoratedDocumentElement,
    IModelElement
    {
        #region 'Fields'

        /// <summary>Whether an <see cref="IModel"/> has been set</summary>
        protected System.Func<bool, IModel, bool> OnSetModelDelegate { get; set; } = _OnSetModel;

        #endregion 'Fields'

        #region 'Structors'

        #region constructors

        protected ADecoratedModelElement(System.Guid ID, System.Guid AttributesID)
        :
        base(ID, AttributesID)
        {
            // Created after the base constructors, so ParentModelHandler is null while they run.
            ParentModelHandler = new HierarchicalParentHandler<IModelElement, IModel>(this);
        }


        protected ADecoratedModelElement(System.Guid ID)
        :
        base(ID)
        {
            ParentModelHandler = new HierarchicalParentHandler<IModelElement, IModel>(this);
        }

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region ParentModelHandler

        /// <summary>The <see cref="IHierarchicalParentHandler{TChild, TParent}"/>
        /// for the <see cref="IModel"/> parent of the <see cref="IModelElement"/> child.
        /// </summary>
        ///
        /// <inheritdoc cref="ParentModel" path="/value"/>
        protected IHierarchicalParentHandler<IModelElement, IModel> ParentModelHandler
        {
            get;
            private set;
        }

        #endregion ParentModelHandler

        #endregion 'Properties'

        #region 'Methods'

        #region private methods

        /// <summary>
        /// Default OnSetModelDelegate. It passes the success flag through and ignores the model.
        /// </summary>
        static bool _OnSetModel(bool SetModelSucceeded, IModel Model)
        {
            return SetModelSucceeded;
        }

        #endregion private methods

        #region IModelElement

        /// <summary>Get the <see cref="ADecoratedModelElement"/>'s <see cref="IModel"/> if it has one directly assigned; otherwise <c><b>null</b></c>.
        /// </summary>
        ///
        /// <returns>The <see cref="IHierarchicalParentHandler{TChild, TParent}.Parent"/> assigned to <see cref="ParentModelHandler"/>.</returns>
        ///
        /// <inheritdoc cref="Model" path="/value"/>
        /// <seealso cref="OnSetModelDelegate"/>
        public virtual IModel Model
        {
            get
            {
                // Only the directly assigned model, or null.
                return ParentModelHandler.Parent;
            }
        }


        /// <summary>
        /// The document is set from the model before the model parent is updated. Null clears both.
        /// A failed UpdateParent leaves the new document in place, and SetDocument's result is
        /// discarded. Unlike SetContractMark, this method is not virtual.
        /// </summary>
        public bool SetModel(IModel Model)
        {
            SetDocument(Model?.Document);

            if (!ParentModelHandler.UpdateParent(Model))
            {
                // The failure result still passes through the delegate so an override can observe
                // or alter it.
                return OnSetModelDelegate(false, Model);
            }

            return OnSetModelDelegate(true, Model);
        }


        #endregion IModelElement

        #endregion 'Methods'
    }
}
