/*
 * Checks that an item's geometry keeps the mesh and material it is given, and compares equal to
 * another geometry with the same ID only when both the vertices and the material match. Vertex and
 * Material are records, so separate instances holding the same values are equal.
 */
using System.Collections;
using System.Collections.Generic;

using EvraLix.Factories;
using EvraLix.Interfaces;

using RensazaGeometry.Collections.Interfaces;
using RensazaGeometry.Interfaces;
using RensazaGLTF.Version2.Specification.Interfaces;

using Xunit;

namespace EvraLix.Tests
{
    public class GeometryTests
    {
        record Vertex(double X, double Y, double Z) : IReadOnlyVertex<IReadOnlyCoordinate3D>;

        record Material(string Name) : IMaterial;

        /// <summary>
        /// Enumerates the given vertices in order, which is the only member the mesh interface
        /// requires here.
        /// </summary>
        sealed class Mesh(params Vertex[] Vertices) : IReadOnlyTriangleCollection<IReadOnlyCoordinate3D>
        {
            public IEnumerator<IReadOnlyVertex<IReadOnlyCoordinate3D>> GetEnumerator() => ((IEnumerable<IReadOnlyVertex<IReadOnlyCoordinate3D>>)Vertices).GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        static Mesh NewTriangle() => new(new Vertex(0, 0, 0), new Vertex(1, 0, 0), new Vertex(0, 1, 0));

        [Fact]
        public void Geometry_EqualsAnotherWithTheSameVertices_AndMaterial()
        {
            var Item = RensazaComponent.Get<IContractMarkItem>("x");
            var Geometry = Item.Geometry;
            // Other is created with Geometry's ID, so only the mesh and material differ between
            // the cases below.
            var Other = RensazaComponent.Get<IContractMarkItemGeometry>("other", Geometry.ID);
            var Triangle = NewTriangle();

            Geometry.SetMesh(Triangle);
            Geometry.SetMaterial(new Material("Steel"));
            Other.SetMesh(NewTriangle());
            Other.SetMaterial(new Material("Steel"));

            Assert.Same(Triangle, Geometry.Mesh);
            Assert.Equal(new Material("Steel"), Geometry.Material);
            Assert.True(Geometry.Equals(Other));

            // Two vertices against three must make the geometries unequal.
            Other.SetMesh(new Mesh(new Vertex(0, 0, 0), new Vertex(1, 0, 0)));
            Assert.False(Geometry.Equals(Other));

            Other.SetMesh(NewTriangle());
            Other.SetMaterial(new Material("Timber"));
            Assert.False(Geometry.Equals(Other));
        }
    }
}
