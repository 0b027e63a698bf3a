/*
 * Checks that the debugger views of the document, model, mark, item and mark-item collection
 * report the same counts, lookups and links as the components themselves. Proxy and Shown use
 * reflection to build and read these views the way a debugger would.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

using EvraLix.Factories;
using EvraLix.Interfaces;

using Xunit;

namespace EvraLix.Tests
{
    public class DebugViewTests
    {
        /// <summary>Builds the DebuggerTypeProxy of <paramref name="Component"/>, as a debugger does.</summary>
        static object Proxy(object Component)
        {
            var Type = Component.GetType();
            // Only the attribute declared on the runtime type itself is read, because inherited
            // attributes are excluded.
            var Attribute = Type.GetCustomAttribute<DebuggerTypeProxyAttribute>(false);
            var ProxyType = System.Type.GetType(Attribute.ProxyTypeName, true);
            // An open generic proxy type is closed with the component's own generic arguments so
            // that Activator can construct it.
            if (ProxyType.IsGenericTypeDefinition)
                ProxyType = ProxyType.MakeGenericType(Type.GetGenericArguments());
            return Activator.CreateInstance(ProxyType, Component);
        }

        /// <summary>
        /// Non-public members are searched too, so a view that exposes its contents through a
        /// hidden property can still be read.
        /// </summary>
        static object Shown(object Proxy, string Name)
            => Proxy.GetType().GetProperty(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Proxy);

        [Fact]
        public void DebuggerTypeProxies_ShowTheCountsAndCollections()
        {
            var D = RensazaComponent.Get<IDocument>("D");
            var M = RensazaComponent.Get<IModel>("M");
            var P = RensazaComponent.Get<IContractMark>("P");
            var x = RensazaComponent.Get<IContractMarkItem>("x");
            var Weight = RensazaComponent.Get<IAttribute>("Weight");
            x.Attributes.Add(Weight);
            D.Add(M);
            M.Add(P);
            P.Add(x);

            var Document = (IDocument)Proxy(D);
            var Model = (IModel)Proxy(M);
            var Mark = (IContractMark)Proxy(P);
            var Item = (IContractMarkItem)Proxy(x);

            // The document counts three elements, M, P and x; the attribute held by x is not among
            // them.
            Assert.Equal(("D", 3, 1), (Document.Name, Document.Count, Document.Models.Count));
            Assert.Equal(3, ((IEnumerable)Shown(Document, "_EnumerableResultsView")).Cast<object>().Count());
            Assert.Equal((2, 1, 1), (Model.Count, Model.ContractMarks.Count, Model.ContractMarkItems.Count));
            Assert.Same(x, Model[x.ID]);
            Assert.Equal((1, true, M), (Mark.Count, Mark.IsTopLevelContractMark, Mark.Model));
            Assert.Equal(new[] { x }, (IContractMarkItem[])Shown(Proxy(P.ContractMarkItems), "Items"));
            Assert.Equal((P, M, D), (Item.ContractMark, Item.Model, Item.Document));
            Assert.Equal(new[] { Weight }, Item.Attributes);
            Assert.Same(x.Geometry, Item.Geometry);
        }
    }
}
