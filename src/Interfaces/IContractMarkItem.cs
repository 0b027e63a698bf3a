namespace EvraLix.Interfaces
{
    /// <summary>An element of geometry or other information that identifies, in a visually meaningful way to the user,
    /// both the presence and the type of the element.
    /// </summary>
    public interface IContractMarkItem
    :
    IContractMarkElement,
    IDecorated
    {
        /// <summary>The <see cref="EvraLix.Interfaces.IContractMarkItemGeometry"/>
        /// that visually represents the receiving <see cref="IContractMarkItem"/> instance in the <see cref="IDocument"/>.
        /// </summary>
        IContractMarkItemGeometry Geometry { get; }
    }
}
