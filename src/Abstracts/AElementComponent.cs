namespace EvraLix.Abstracts
{
    using RensazaCommon.ObjectModel.Abstacts;
    using EvraLix.Interfaces;

    /// <seealso cref="ADistinct{T}"/>
    /// <seealso cref="IElementComponent{TComponent}"/>
    public abstract class AElementComponent<TComponent>
    :
    ADistinct<System.Guid>,
    IElementComponent<TComponent>
    where
    TComponent : IReadOnlyDocumentElement
    {
        #region 'Structors'

        #region constructors

        /// <summary>Initialize a new instance of the <see cref="AElementComponent{TComponent}"/> class.
        /// </summary>
        ///
        /// <param name="ID">The unique <see cref="ID"/> for initializing a new <see cref="AElementComponent{TComponent}"/>.</param>
        protected AElementComponent(System.Guid ID)
        :
        base(ID)
        {}


        /// <summary>Initialize a new instance of the <see cref="AElementComponent{TComponent}"/> class.
        /// </summary>
        ///
        /// <param name="Component">The <see cref="Component"/> for intializing a new <see cref="AElementComponent{TComponent}"/>.</param>
        /// <param name="ID">The unique <see cref="ID"/> for initializing a new <see cref="AElementComponent{TComponent}"/>.</param>
        ///
        /// <inheritdoc cref="AElementComponent{TComponent}(System.Guid)"/>
        protected AElementComponent(TComponent Component, System.Guid ID)
        :
        base(ID)
        {
            // Component is init-only and may be left at its default. Document then reports null.
            this.Component = Component;
        }

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region Name

        /// <summary>
        /// Each component type supplies its own name; none is stored here.
        /// </summary>
        public abstract string Name { get; }

        #endregion Name

        #region Component

        /// <summary>The <typeparamref name="TComponent"/> being decorated with an <see cref="AElementComponent{TComponent}"/> instance.</summary>
        public TComponent Component { get; init; }

        #endregion Component

        #region Document

        /// <summary>Get the <see cref="AElementComponent{TComponent}"/>'s
        /// <see cref="Component"/>'s <see cref="IDocument"/> if it has one directly assigned;
        /// otherwise <c><b>null</b></c>.
        /// </summary>
        ///
        /// <returns>The <see cref="IReadOnlyDocumentElement.Document"/> assigned to
        /// the <see cref="AElementComponent{TComponent}"/>'s <see cref="Component"/>
        /// using the <see cref="IReadOnlyDocumentElement.SetDocument"/> method.
        /// </returns>
        public IDocument Document
        {
            get
            {
                // Not stored: the document always follows the component's current document. A null
                // component yields null instead of throwing.
                return Component?.Document;
            }
        }

        #endregion Document

        #endregion 'Properties'
    }
}
