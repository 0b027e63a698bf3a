using System;
using System.Diagnostics;

using EvraLix.Abstracts;
using EvraLix.Interfaces;
using EvraLix.Diagnostics.Debugging.ViewProxies;


namespace EvraLix
{
    /// <summary>
    /// Represents a visible item
    /// </summary>
    [DebuggerDisplay("{ID}", Name = nameof(ContractMarkItem), Type = nameof(IContractMarkItem))]
    [DebuggerTypeProxy(typeof(ContractMarkItemDebugView))]
    internal sealed class ContractMarkItem
        : ADecoratedContractMarkElement, 
        IContractMarkItem

    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContractMarkItem"/> class
        /// </summary>
        /// <param name="ID"><inheritdoc cref="IDistinct{T}.ID" path="/node()"/></param>
        public ContractMarkItem(Guid ID) : base(ID)
        {
            // Set the geometry
            Geometry = new ContractMarkItemGeometry(this);
        }

        /// <inheritdoc/>
        public IContractMarkItemGeometry Geometry { init; get; }

    }
}
