namespace EvraLix.Interfaces
{
    /// <summary>Window into a strong-typed collection of unique <see cref="IModelElement"/> instances.</summary>
    ///
    /// <typeparam name="T"><inheritdoc cref="IReadOnlyDocumentElementCollection{T, ID}" path="/typeparam[@name='T']"/></typeparam>
    ///
    /// <seealso cref="IModelElement"/>
    /// <seealso cref="IModel"/>
    public interface IModelElementCollection<T>
    :
    IDocumentElementCollection<T>
    where
    T : IModelElement
    {
        /// <summary>(Internal document administration use only) Assigns the <see cref="IModel"/> to the <see cref="T:IModelElement"/> <see cref="IDocumentElementCollection{T}"/>.</summary>
        ///
        /// <param name="Model">
        /// The <see cref="IModel"/> to assign to the receiving <see cref="IModelElementCollection{T}"/>.
        ///
        /// <para><c><b>null</b></c> indicates to the receiving <see cref="IModelElementCollection{T}"/> that it has no assigned parent.</para>
        ///</param>
        ///
        /// <returns>
        /// <c><b>true</b></c> if <paramref name="Model"/> was successfully assigned; otherwise <c><b>false</b></c>.
        /// </returns>
        bool SetModel(IModel Model);
    }
}
