namespace EvraLix.Interfaces
{
    /// <summary>An <see cref="IDocumentElement"/> contained within an <see cref="IModel"/>.</summary>
    ///
    /// <seealso cref="IDocumentElement"/>
    /// <seealso cref="IModel"/>
    public interface IModelElement
    :
    IDocumentElement
    {
        /// <summary>The parent <see cref="IModel"/> holding the <see cref="IModelElement"/> instance.</summary>
        ///
        /// <value>The <see cref="IModel"/> that holds the <see cref="IModelElement"/> instance; otherwise <c><b>null</b></c>.</value>
        IModel Model { get; }


        /// <summary>(Internal document administration use only) Set the <see cref="IModel"/> for the <see cref="IModelElement"/> instance.</summary>
        ///
        /// <param name="Model"><inheritdoc cref="Model" path="/value"/></param>
        ///
        /// <returns><c><b>true</b></c> if the <see cref="IModelElement"/> instance's <see cref="Model"/> has been successfully assigned.</returns>
        bool SetModel(IModel Model);
    }
}
