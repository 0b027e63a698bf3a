namespace EvraLix.Interfaces
{
    using System.Collections.Generic;

    /// <summary>A behavior and property set for <see cref="IDocumentElement"/> instances
    /// that wish to make use of the <see cref="IAttributeSet"/> obtained with the
    /// receiving <see cref="IDecorated"/> instance's <see cref="Attributes"/> property.
    /// </summary>
    /// <seealso cref="IAttributeSet"/>
    public interface IDecorated
    :
    IReadOnlyDocumentElement
    {
        /// <summary>The <see cref="IAttributeSet"/> obtained with the receiving <see cref="IDecorated"/> instance's <see cref="Attributes"/> property.</summary>
        ///
        /// <remarks>The <see cref="Attributes"/> property is initialized when the receiving <see cref="IDecorated"/> instance is created.</remarks>
        IAttributeSet Attributes { get; }


        /// <summary>Assign an <see cref="IAttributeSet"/> to the receiving <see cref="IDecorated"/> instance's <see cref="Attributes"/> property.</summary>
        void SetAttributes(ISet<IAttribute> Attributes);
    }
}
