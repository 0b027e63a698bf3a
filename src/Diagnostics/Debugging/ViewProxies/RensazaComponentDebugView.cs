/*
 * Root of the debugger views. It holds the wrapped component in _Component, which every derived
 * view reads from, and exposes that component's Name and ID. The IDistinct comparison and equality
 * members throw NotSupportedException, so a view cannot be compared, sorted or matched for
 * equality through IDistinct.
 */
namespace EvraLix.Diagnostics.Debugging.ViewProxies
{
    using EvraLix.Interfaces;

    internal class RensazaComponentDebugView<T>
    :
    IRensazaComponent
    where
    T : IRensazaComponent
    {
        #region 'Fields'

        /// <summary>
        /// Hidden from the debugger window so the wrapped object is not listed a second time beside
        /// the forwarded members. It is internal, so derived views and other code in the assembly
        /// can read it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly T _Component;

        #endregion 'Fields'

        #region 'Structors'

        #region constructors

        public RensazaComponentDebugView(T RensazaComponent)
        {
            // Assigned once, from the result of ThrowHelper.AssertArgumentNotNull. Because the
            // field is readonly, it cannot be swapped after construction.
            _Component = RensazaCommon.Utilities.ThrowHelper.AssertArgumentNotNull(RensazaComponent);
        }

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region Name

        public string Name
        {
            get
            {
                return _Component.Name;
            }
        }

        #endregion Name

        #region ID

        public System.Guid ID
        {
            get
            {
                return _Component.ID;
            }
        }

        #endregion ID

        #endregion 'Properties'

        #region 'Methods'

        #region IDistinct<System.Guid>

        public int CompareTo(object obj)
        {
            throw new System.NotSupportedException();
        }


        public int CompareTo([System.Diagnostics.CodeAnalysis.AllowNull] RensazaCommon.ObjectModel.Interfaces.IDistinct<System.Guid> other)
        {
            throw new System.NotSupportedException();
        }


        public bool Equals([System.Diagnostics.CodeAnalysis.AllowNull] RensazaCommon.ObjectModel.Interfaces.IDistinct<System.Guid> other)
        {
            throw new System.NotSupportedException();
        }


        #endregion IDistinct<System.Guid>

        #endregion 'Methods'
    }
}
