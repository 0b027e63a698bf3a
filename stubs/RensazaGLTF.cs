// Stand-in for the maker's RensazaGLTF library: the type EvraLix names, with no members, since it calls none.

namespace RensazaGLTF.Version2.Specification.Interfaces
{
    /// <summary>A glTF 2.0 material.</summary>
    public interface IMaterial
    {}
}
