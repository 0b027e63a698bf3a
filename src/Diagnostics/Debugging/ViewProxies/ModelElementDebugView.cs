/*
 * Generic debugger view for model elements, layered on DocumentElementDebugView. It adds the
 * element's Model, read from the wrapped element on each access. SetModel throws
 * NotSupportedException, so the view cannot move the element to another model.
 */
namespace EvraLix.Diagnostics.Debugging.ViewProxies
{
    using EvraLix.Interfaces;

    internal class ModelElementDebugView<T>
    :
    DocumentElementDebugView<T>,
    IModelElement
    where
    T : IModelElement
    {
        #region 'Structors'

        #region constructors

        public ModelElementDebugView(T ModelElement)
        :
        base(ModelElement)
        {}

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region Model

        public IModel Model
        {
            get
            {
                return _Component.Model;
            }
        }

        #endregion Model

        #endregion 'Properties'

        #region 'Methods'

        #region IModelElement

        public bool SetModel(IModel Model)
        {
            throw new System.NotSupportedException();
        }

        #endregion IModelElement

        #endregion 'Methods'
    }
}
