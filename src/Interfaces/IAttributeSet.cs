using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace EvraLix.Interfaces
{
    /// <summary>A collection of unique <see cref="IAttribute"/> objects designed to convey key information about an <see cref="IReadOnlyDocumentElement"/> instance.</summary>
    ///
    /// <remarks>Unlike general-purpose collections, <see cref="IAttributeSet"/> employs an equi-hashing mechanism
    /// to detect and prevent duplicate <see cref="IAttribute"/> entries based on its unique criteria.
    ///
    /// <para>To add or modify <see cref="IAttribute"/> objects, use the set operation methods provided by the collection.</para>
    /// <para>For example:</para>
    /// <para><c>MetadataCollection.Add(attribute);</c></para>
    /// <para>Note that this approach ensures that each <see cref="IAttribute"/> is added only once, preserving the uniqueness of the collection.</para>
    /// </remarks>
    ///
    /// <seealso cref="IAttribute"/>
    public interface IAttributeSet
    :
    IRensazaComponent,
    ISet<IAttribute>,
    IElementComponent<IReadOnlyDocumentElement>       // Document property accesses underlying Component property with multi-element hierarchical inheritance.
    {
        /// <summary>Set the collection's internal state to match the provided <paramref name="Values"/> collection.</summary>
        ///
        /// <param name="Values">The values to assign to the <see cref="IAttributeSet"/>.</param>
        ///
        /// <exception cref="System.ArgumentNullException"/>
        void Assign([NotNull] ISet<IAttribute> Values);
    }
}
