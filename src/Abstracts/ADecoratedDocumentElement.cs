namespace EvraLix.Abstracts
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using RensazaCommon.Utilities;
    using EvraLix.Interfaces;

    /// <summary>
    /// The class is not abstract, but both constructors are protected, so only derived types can
    /// create instances.
    /// </summary>
    public class ADecoratedDocumentElement
    :
    ADocumentElement,
    IDecorated
    {
        #region 'Structors'

        #region constructors

        /// <summary>Initialize a new instance of the <see cref="ADecoratedDocumentElement"/> class.
        /// </summary>
        ///
        /// <param name="ID">The unique ID for intializing a new <see cref="ADecoratedDocumentElement"/>.</param>
        protected ADecoratedDocumentElement(System.Guid ID)
        :
        base(ID)
        {
            // Attributes has no setter, so the set built here stays for the element's lifetime.
            // Derived constructors already see it.
            Attributes = new AttributeSet(this);
        }


        /// <summary>Initialize a new instance of the <see cref="ADecoratedDocumentElement"/> class.
        /// </summary>
        ///
        /// <param name="ID">The unique ID for intializing a new <see cref="ADecoratedDocumentElement"/>.</param>
        /// <param name="AttributesID">The unique <see cref="IAttributeSet.ID"/> for creating a new <see cref="IAttributeSet"/>.</param>
        protected ADecoratedDocumentElement(System.Guid ID, System.Guid AttributesID)
        :
        base(ID)
        {
            Attributes = new AttributeSet(this, AttributesID);
        }

        #endregion constructors

        #endregion 'Structors'

        #region 'Methods'

        #region IAttributes


        public virtual IAttributeSet Attributes
        {
            get;
        }


        public void SetAttributes([NotNull] ISet<IAttribute> Attributes)
        {
            // The existing set is refilled in place because the property cannot be reassigned. The
            // parameter shadows the property, hence this.
            this.Attributes.Assign(Attributes);
        }


        #endregion IAttributes

        #endregion 'Methods'
    }
}
