/*
 * Checks that RensazaComponent.Get, given an existing component, returns a copy: a cloned document
 * or model holds new instances with the same names and IDs, links among the copies point at other
 * copies, and the source tree is left as it was. The constructor builds one small tree for both
 * tests, and xUnit creates a new CloneTests instance for each test, so neither test sees the
 * other's changes.
 */
using System;
using System.Linq;

using EvraLix.Factories;
using EvraLix.Interfaces;

using RensazaGLTF.Version2.Specification.Interfaces;

using Xunit;

namespace EvraLix.Tests
{
    public class CloneTests
    {
        record Material(string Name) : IMaterial;

        // D > M > P, holding item x and sub-mark S; S holds item y.
        readonly IDocument D = RensazaComponent.Get<IDocument>("D");
        readonly IModel M = RensazaComponent.Get<IModel>("M");
        readonly IContractMark P = RensazaComponent.Get<IContractMark>("P");
        readonly IContractMark S = RensazaComponent.Get<IContractMark>("S");
        readonly IContractMarkItem x = RensazaComponent.Get<IContractMarkItem>("x");
        readonly IContractMarkItem y = RensazaComponent.Get<IContractMarkItem>("y");

        public CloneTests()
        {
            D.Add(M);
            M.Add(P);
            P.Add(x);
            P.Add(S);
            S.Add(y);
        }

        /// <summary>
        /// Pairs each name with its ID and sorts them ordinally, so two collections match only when
        /// they hold the same elements by both name and ID, whatever their enumeration order.
        /// </summary>
        static string[] Names<T>(System.Collections.Generic.IEnumerable<T> Elements) where T : IRensazaComponent
            => Elements.Select(Element => $"{Element.Name} {Element.ID}").OrderBy(Name => Name, StringComparer.Ordinal).ToArray();

        [Fact]
        public void Get_ClonesADocument_WithItsNestedElementsAndLinks()
        {
            var Weight = RensazaComponent.Get<IAttribute>("Weight");
            Weight.SetValue(12.5);
            x.Attributes.Add(Weight);
            x.Geometry.SetMaterial(new Material("Steel"));

            var Clone = RensazaComponent.Get(D);

            Assert.Equal((D.Name, D.ID), (Clone.Name, Clone.ID));
            Assert.Equal(Names(D), Names(Clone));
            // Every cloned element must differ by reference from the source element with the same
            // ID, so no instance is shared between the two trees.
            Assert.All(Clone, Element => Assert.NotSame(D[Element.ID], Element));
            var ClonedY = (IContractMarkItem)Clone[y.ID];
            Assert.Same(Clone[S.ID], ClonedY.ContractMark);
            Assert.Same(Clone[M.ID], ClonedY.Model);
            Assert.Same(Clone, ClonedY.Document);
            // The source item's links must still point into the source tree after cloning.
            Assert.Equal((S, M, D), (y.ContractMark, y.Model, y.Document));

            var ClonedX = (IContractMarkItem)Clone[x.ID];
            // Assert.Equal compares element by element with Equals, so the copied attribute set
            // need only match the original by equality.
            Assert.Equal(new[] { Weight }, ClonedX.Attributes);
            Assert.Equal(new Material("Steel"), ClonedX.Geometry.Material);
            var ClonedWeight = RensazaComponent.Get(Weight);
            Assert.Equal((12.5, typeof(double)), (ClonedWeight.Value, ClonedWeight.ValueType));
            Assert.Equal("Weight", RensazaComponent.GetAttribute(Weight).Name);

            // The name argument renames only the clone; Names below still matches because the
            // children keep their names and IDs.
            var Tower2 = RensazaComponent.Get(M, "Tower 2");

            Assert.Equal("Tower 2", Tower2.Name);
            Assert.Equal(Names(M), Names(Tower2));
        }

        [Fact]
        public void Get_ClonesAMark_WithItsSubMark()
        {
            var Clone = RensazaComponent.Get(P);

            Assert.Equal(Names(P), Names(Clone));
            Assert.Equal(new[] { $"y {y.ID}" }, Names((IContractMark)Clone[S.ID]));
            Assert.Same(Clone[S.ID], Clone[y.ID].ContractMark);
            // A mark cloned on its own is expected to have no model.
            Assert.Null(Clone.Model);
        }
    }
}
