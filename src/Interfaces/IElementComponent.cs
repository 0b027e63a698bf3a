namespace EvraLix.Interfaces
{
    using RensazaCommon.ObjectModel.Abstacts;
    using System.Diagnostics.CodeAnalysis;

    /// <seealso cref="EvraLix.Interfaces.IReadOnlyDocumentElement"/>
    public interface IElementComponent<TComponent>
    :
    IReadOnlyDocumentElement
    where
    TComponent : IReadOnlyDocumentElement
    {
        /// <summary>The <typeparamref name="TComponent"/> element for the Geometry, Material, or other data being associated with the <see cref="IElementComponent{TComponent}"/>.</summary>
        TComponent Component { get; }
    }
}
