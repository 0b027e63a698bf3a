namespace EvraLix.Interfaces
{
    using RensazaCommon.ObjectModel.Interfaces;

    /// <summary>The root of every component of the EvraLix object model: a named <see cref="IDistinct{T}"/> instance.</summary>
    ///
    /// <seealso cref="IDistinct{T}"/>
    public interface IRensazaComponent
    :
    IDistinct<System.Guid>
    {
        /// <summary>The name of the <see cref="IRensazaComponent"/>.</summary>
        ///
        /// <value>The name assigned when the <see cref="IRensazaComponent"/> was created.</value>
        string Name { get; }
    }
}
