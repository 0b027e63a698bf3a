namespace EvraLix.Abstracts
{
    using System.Diagnostics;

    using RensazaCommon.ObjectModel.Abstacts;
    using RensazaCommon.Utilities;
    using EvraLix.Interfaces;

    /// <summary>
    /// Root of the element hierarchy. The Guid ID comes from ADistinct, and the document link is
    /// held by ParentDocumentHandler rather than a field.
    /// </summary>
    [DebuggerDisplay("{ID}", Name = nameof(IDocumentElement), Type = nameof(IDocumentElement))]
    [DebuggerTypeProxy(typeof(Diagnostics.Debugging.ViewProxies.DocumentElementDebugView<>))]

    /// <seealso cref="ADistinct{T}"/>
    public abstract class ADocumentElement
    :
    ADistinct<System.Guid>,
    IDocumentElement
    {
        #region 'Fields'

        /// <summary>Whether an <see cref="IDocument"/> has been set.</summary>
        protected System.Func<bool, IDocument, bool> OnSetDocumentDelegate { get; set; } = _OnSetDocument;

        #endregion 'Fields'

        #region 'Structors'

        #region constructors

        protected ADocumentElement(System.Guid ID)
        :
        base(ID)
        {
            // This is the only constructor, so every element has a document handler bound to
            // itself before any derived constructor runs.
            ParentDocumentHandler = new HierarchicalParentHandler<IDocumentElement, IDocument>(this);
        }

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region ParentDocumentHandler

        /// <summary>The <see cref="IHierarchicalParentHandler{TChild, TParent}"/>
        /// for the <see cref="IDocument"/> parent of the <see cref="IDocumentElement"/> child.
        /// </summary>
        ///
        /// <inheritdoc cref="ParentDocument" path="/value"/>
        protected IHierarchicalParentHandler<IDocumentElement, IDocument> ParentDocumentHandler
        {
            get;
            private set;
        }

        #endregion ParentDocumentHandler

        #endregion 'Properties'

        #region 'Methods'

        #region private methods

        static bool _OnSetDocument(bool SetDocumentSucceeded, IDocument Document)
        {
            // Default OnSetDocumentDelegate. It passes the result through and ignores the
            // document.
            return SetDocumentSucceeded;
        }

        #endregion private methods

        #region IDocumentElement


        /// <summary>
        /// Init-only, so it can be given only in an object initializer. It is null when not given.
        /// </summary>
        public string Name
        {
            get;
            init;
        }


        /// <summary>Get the <see cref="ADocumentElement"/>'s <see cref="IDocument"/> if it has one directly assigned; otherwise <c><b>null</b></c>.</summary>
        ///
        /// <returns>The <see cref="IHierarchicalParentHandler{TChild, TParent}.Parent"/> assigned to <see cref="ParentDocumentHandler"/>.</returns>
        ///
        /// <inheritdoc cref="Document" path="/value"/>
        /// <seealso cref="OnSetDocumentDelegate"/>
        public virtual IDocument Document
        {
            get
            {
                // Direct parent only, or null when unassigned or cleared with null.
                return ParentDocumentHandler.Parent;
            }
        }


        /// <summary>Assign an <see cref="IDocument"/> to the receiving <see cref="ADocumentElement"/>.</summary>
        ///
        /// <param name="Document">
        /// The <see cref="IDocument"/> to assign to the receiving <see cref="IDocumentElement"/>.
        ///
        /// <para><c><b>null</b></c> indicates to the receiving <see cref="IDocumentElement"/> that it has no assigned parent.</para>
        /// </param>
        ///
        /// <returns>
        /// <c><b>true</b></c> if <paramref name="Document"/> was successfully assigned; otherwise <c><b>false</b></c>.
        /// </returns>
        public bool SetDocument(IDocument Document)
        {
            // Both outcomes are routed through OnSetDocumentDelegate, so a derived hook sees
            // failed assignments as well as successful ones.
            if (!ParentDocumentHandler.UpdateParent(Document))
            {
                return OnSetDocumentDelegate(false, Document);
            }

            return OnSetDocumentDelegate(true, Document);
        }


        #endregion IDocumentElement

        #endregion 'Methods'
    }
}
