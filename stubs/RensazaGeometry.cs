// Stand-in for the maker's RensazaGeometry library: the types EvraLix names, with no members, since it calls none.

namespace RensazaGeometry.Interfaces
{
    /// <summary>A read-only point in three dimensions.</summary>
    public interface IReadOnlyCoordinate3D
    {}

    /// <summary>A read-only vertex at a <typeparamref name="T"/> position.</summary>
    public interface IReadOnlyVertex<T>
    {}
}

namespace RensazaGeometry.Collections.Interfaces
{
    using System.Collections.Generic;

    using RensazaGeometry.Interfaces;

    /// <summary>A read-only sequence of vertices.</summary>
    public interface IReadOnlyVertexCollection<T>
    :
    IEnumerable<IReadOnlyVertex<T>>
    {}

    /// <summary>A read-only triangle mesh, enumerated as its vertices.</summary>
    public interface IReadOnlyTriangleCollection<T>
    :
    IReadOnlyVertexCollection<T>
    {}
}
