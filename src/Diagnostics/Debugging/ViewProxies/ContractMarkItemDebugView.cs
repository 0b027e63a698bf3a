/*
 * Debugger view of an IContractMarkItem that adds the item's Geometry and Attributes to what its
 * base view shows. Both are read from the wrapped item on every access. SetAttributes throws
 * NotSupportedException, so inspecting the item in the debugger cannot replace its attributes.
 */
namespace EvraLix.Diagnostics.Debugging.ViewProxies
{
    using EvraLix.Interfaces;

    internal sealed class ContractMarkItemDebugView
    :
    ContractMarkElementDebugView<IContractMarkItem>,
    IContractMarkItem
    {
        #region 'Structors'

        #region constructors

        public ContractMarkItemDebugView(IContractMarkItem ContractMarkItem)
        :
        base(ContractMarkItem)
        {}

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region Geometry

        public IContractMarkItemGeometry Geometry
        {
            get
            {
                // Read on each access rather than cached, so the debugger always shows the item's
                // current geometry.
                return _Component.Geometry;
            }
        }

        #endregion Geometry

        #endregion 'Properties'

        #region 'Methods'

        #region IDecorated


        public IAttributeSet Attributes
        {
            get
            {
                return _Component.Attributes;
            }
        }


        public void SetAttributes(System.Collections.Generic.ISet<IAttribute> Attributes)
        {
            throw new System.NotSupportedException();
        }


        #endregion IDecorated

        #endregion 'Methods'
    }
}
