using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using RensazaCommon.ObjectModel.Abstacts;
using RensazaCommon.ObjectModel.Interfaces;

using EvraLix.Abstracts;
using EvraLix.Interfaces;

using RensazaGeometry.Interfaces;

using RensazaGeometry.Collections.Interfaces;

using RensazaGLTF.Version2.Specification.Interfaces;


namespace EvraLix
{
    /// <summary>
    /// Represents the geometry information for a <see cref="ContractMarkItem"/>
    /// </summary>
    internal sealed class ContractMarkItemGeometry
        : AElementComponent<IContractMarkItem>, IContractMarkItemGeometry
    {
        /// <summary>
        /// Creates a new instance of <see cref="ContractMarkItemGeometry"/>
        /// </summary>
        /// <param name="ID">The id of this geoemtry</param>
        /// <param name="Name">The name of this geometry</param>
        public ContractMarkItemGeometry(Guid ID, string Name = null) : base(ID)
        { this.Name = Name; }

        /// <summary>
        /// Creates a new instance of <see cref="ContractMarkItemGeometry"/>
        /// </summary>
        /// <param name="Component">The container</param>
        public ContractMarkItemGeometry(IContractMarkItem Component)
            : base(Component, Guid.NewGuid())
        {
            // The name embeds this geometry's own ID, not the item's.
            Name = $"{nameof(IContractMarkItemGeometry)} : {{{ID}}}";
        }

        #region Implementation of IContractMarkItemGeometry
        /// <inheritdoc/>
        public override string Name { get; }

        /// <inheritdoc/>
        public IReadOnlyTriangleCollection<IReadOnlyCoordinate3D> Mesh { get; private set; }

        /// <inheritdoc/>
        public IMaterial Material { get; private set; }

        /// <summary>
        /// Determines if two instances of mesh collections are equal by comparing vertices
        /// </summary>
        private static readonly IEqualityComparer<IReadOnlyVertexCollection<IReadOnlyCoordinate3D>> _MeshEqualityComparer = new MeshEqualityComparer();

        /// <summary>
        /// Determines if two materials are equal
        /// </summary>
        private static readonly IEqualityComparer<IMaterial> _MaterialEqualityComparer = EqualityComparer<IMaterial>.Default;

        /// <inheritdoc/>
        public bool Equals([AllowNull] IContractMarkItemGeometry other) =>
            other is not null
            && ID.Equals(other.ID)
            && _MeshEqualityComparer.Equals(Mesh, other.Mesh)
            && _MaterialEqualityComparer.Equals(Material, other.Material);

        /// <inheritdoc/>
        public void SetMaterial([NotNull] IMaterial Material) => this.Material = Material;

        /// <inheritdoc/>
        public void SetMesh([NotNull] IReadOnlyTriangleCollection<IReadOnlyCoordinate3D> Mesh) => this.Mesh = Mesh;
        #endregion

        /// <summary>
        /// Determines if two meshes are equal
        /// </summary>
        private class MeshEqualityComparer
            : IEqualityComparer<IReadOnlyVertexCollection<IReadOnlyCoordinate3D>>
        {
            /// <summary>
            /// Determines if two collections of vertices are euqal by enumeration
            /// </summary>
            /// <param name="x">a</param>
            /// <param name="y">b</param>
            /// <returns><see langword="true"/> if all vertices are equal by content, otherwise <see langword="false"/></returns>
            private static bool _VertexSequenceIsEqual(IReadOnlyVertexCollection<IReadOnlyCoordinate3D> x, IReadOnlyVertexCollection<IReadOnlyCoordinate3D> y)
            {
                // Two null references are already equal through the reference check in Equals. A
                // single null gives false.
                if (x is not null && y is not null)
                {
                    var xe = x.GetEnumerator();
                    var ye = y.GetEnumerator();
                    var xMoved = xe.MoveNext();
                    var yMoved = ye.MoveNext();
                    // Both enumerators advance in lockstep, and the loop stops at the first vertex
                    // pair that differs.
                    for (; xMoved && yMoved; xMoved = xe.MoveNext(), yMoved = ye.MoveNext())
                    {
                        // Vertices are compared with the default comparer, so the result depends
                        // on the vertex type's own Equals.
                        if (!_EqualityComparer.Equals(xe.Current, ye.Current))
                            return false;
                    }
                    // Equal only if both sequences end together. With 3 and 4 vertices, x is
                    // exhausted while y still moved, so the result is false.
                    return !(xMoved || yMoved); // Both should be false
                } 
                return false;
            }

            /// <inheritdoc/>
            public bool Equals([AllowNull] IReadOnlyVertexCollection<IReadOnlyCoordinate3D> x, [AllowNull] IReadOnlyVertexCollection<IReadOnlyCoordinate3D> y)
                => x == y || _VertexSequenceIsEqual(x,y);

            /// <inheritdoc/>
            public int GetHashCode([DisallowNull] IReadOnlyVertexCollection<IReadOnlyCoordinate3D> obj) => obj.GetHashCode();

            /// <summary>
            /// Determines if vertices are equal
            /// </summary>
            private static readonly IEqualityComparer<IReadOnlyVertex<IReadOnlyCoordinate3D>> _EqualityComparer = EqualityComparer<IReadOnlyVertex<IReadOnlyCoordinate3D>>.Default; 
        }
    }
}
