namespace EvraLix.Interfaces
{
    using System.Diagnostics.CodeAnalysis;

    using RensazaGeometry.Collections.Interfaces;
    using RensazaGeometry.Interfaces;
    using RensazaGLTF.Version2.Specification.Interfaces;

    /// <summary>Geomtetric representation of an <see cref="IContractMarkItem"/>.</summary>
    /// <seealso cref="IContractMarkItem"/>
    /// <seealso cref="IElementComponent{TComponent}"/>
    public interface IContractMarkItemGeometry
    :
    IRensazaComponent,
    IElementComponent<IContractMarkItem>,
    System.IEquatable<IContractMarkItemGeometry>
    ,IReadOnlyDocumentElement
    {
        /// <summary>Read-only representation of an indexed triangle mesh.</summary>
        ///
        /// <value>An instance of a class that implements the <see cref="IReadOnlyTriangleCollection{T}"/>
        /// with type <see cref="IReadOnlyCoordinate3D"/> and represents the <see cref="IReadOnlyTriangleCollection{T}.Vertices"/> of the mesh.
        /// </value>
        IReadOnlyTriangleCollection<IReadOnlyCoordinate3D> Mesh { get; }


        /// <returns><inheritdoc cref="IMaterial" path="/value"/></returns>
        /// <inheritdoc cref="IMaterial" path="/summary"/>
        ///
        /// <inheritdoc cref="IMaterial" path="/remarks"/>
        IMaterial Material { get; }


        /// <summary>(For document administration use only) Set the <see cref="IContractMarkItemGeometry"/>'s <see cref="Mesh"/>.</summary>
        ///
        /// <param name="Mesh"><inheritdoc cref="Mesh" path="/value"/></param>
        void SetMesh([NotNull] IReadOnlyTriangleCollection<IReadOnlyCoordinate3D> Mesh);


        /// <summary>(For document administration use only) Set the <see cref="IContractMarkItemGeometry"/>'s <see cref="Material"/>.</summary>
        ///
        /// <param name="Material"><inheritdoc cref="Material" path="/value"/></param>
        void SetMaterial([NotNull] IMaterial Material);
    }
}
