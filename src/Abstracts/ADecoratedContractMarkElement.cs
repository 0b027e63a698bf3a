namespace EvraLix.Abstracts
{
    using System.Diagnostics;

    using RensazaCommon.Utilities;
    using EvraLix.Interfaces;

    [DebuggerDisplay("{ID}", Name = nameof(IContractMarkElement), Type = nameof(IContractMarkElement))]
    [DebuggerTypeProxy(typeof(Diagnostics.Debugging.ViewProxies.ContractMarkElementDebugView<>))]

    /// <seealso cref="Abstracts.ADecoratedModelElement"/>
    /// <seealso cref="IContractMarkElement"/>
    public abstract class ADecoratedContractMarkElement
    :
    ADecoratedModelElement,
    IContractMarkElement
    {
        #region 'Fields'

        /// <summary>Whether an <see cref="IContractMark"/> has been set</summary>
        protected System.Func<bool, IContractMark, bool> OnSetContractMarkDelegate { get; set; } = _OnSetContractMark;

        #endregion 'Fields'

        #region 'Structors'

        #region constructors

        /// <summary>Initialize a new instance of the <see cref="ADecoratedContractMarkElement"/> class.
        /// </summary>
        ///
        /// <param name="ID">The unique ID for intializing a new <see cref="ADecoratedContractMarkElement"/>.</param>
        /// <param name="AttributesID">The unique <see cref="IAttributeSet.ID"/> for creating a new <see cref="IAttributeSet"/>.</param>
        protected ADecoratedContractMarkElement(System.Guid ID, System.Guid AttributesID)
        :
        base(ID, AttributesID)
        {
            // The base constructors run before this line, so ParentContractMarkHandler is still
            // null while they execute. The virtual ContractMark getter must not be reached from a
            // base constructor.
            ParentContractMarkHandler   = new HierarchicalParentHandler<IContractMarkElement, IContractMark>(this);
        }

        /// <summary>Initialize a new instance of the <see cref="ADecoratedContractMarkElement"/> class.
        /// </summary>
        ///
        /// <param name="ID">The unique ID for intializing a new <see cref="ADecoratedContractMarkElement"/>.</param>
        protected ADecoratedContractMarkElement(System.Guid ID)
        :
        base(ID)
        {
            ParentContractMarkHandler   = new HierarchicalParentHandler<IContractMarkElement, IContractMark>(this);
        }

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region ParentContractMarkHandler

        /// <summary>The <see cref="IHierarchicalParentHandler{TChild, TParent}"/>
        /// for the <see cref="IContractMark"/> parent of the <see cref="IContractMarkElement"/> child.
        /// </summary>
        ///
        /// <inheritdoc cref="ParentContractMark" path="/value"/>
        protected IHierarchicalParentHandler<IContractMarkElement, IContractMark> ParentContractMarkHandler
        {
            get;
            private set;
        }

        #endregion ParentContractMarkHandler

        #endregion 'Properties'

        #region 'Methods'

        #region private methods

        /// <summary>
        /// Default OnSetContractMarkDelegate. It ignores the mark and returns the handler's success
        /// flag.
        /// </summary>
        static bool _OnSetContractMark(bool SetContractMarkSucceeded, IContractMark ContractMark)
        {
            return SetContractMarkSucceeded;
        }

        #endregion private methods

        #region IContractMarkElement

        /// <summary>Get the <see cref="ADecoratedContractMarkElement"/>'s <see cref="IContractMark"/> if it has one directly assigned; otherwise <c><b>null</b></c>.</summary>
        ///
        /// <returns>The <see cref="IHierarchicalParentHandler{TChild, TParent}.Parent"/> assigned to <see cref="ParentContractMarkHandler"/>.</returns>
        ///
        /// <inheritdoc cref="IContractMarkElement.ContractMark" path="/value"/>
        public virtual IContractMark ContractMark
        {
            get
            {
                // Returns only the directly assigned mark, or null when none has been set or the
                // last assignment was null.
                return ParentContractMarkHandler.Parent;
            }
        }


        /// <summary>
        /// The model is set first, from the mark's model, and SetModel in turn sets the document.
        /// Passing null clears the model and document as well. Those changes stay even when
        /// UpdateParent below fails, and SetModel's own result is discarded.
        /// </summary>
        public virtual bool SetContractMark(IContractMark ContractMark)
        {
            SetModel(ContractMark?.Model);

            if (!ParentContractMarkHandler.UpdateParent(ContractMark))
            {
                // Failure also goes through the delegate, so an override sees rejected assignments
                // and may change the reported result.
                return OnSetContractMarkDelegate(false, ContractMark);
            }

            return OnSetContractMarkDelegate(true, ContractMark);
        }


        #endregion IContractMarkElement

        #endregion 'Methods'
    }
}
