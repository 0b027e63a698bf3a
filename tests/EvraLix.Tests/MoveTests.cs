/*
 * Checks how marks and items move between parents: a sub-mark moved to another mark or to another
 * model, a sub-mark removed, and items added to a sub-mark before and after it joins a mark. The
 * constructor adds y to S before S joins P and z after, so both orders are covered. Names compares
 * by name only, sorted ordinally.
 */
using System;
using System.Linq;

using EvraLix.Factories;
using EvraLix.Interfaces;

using Xunit;

namespace EvraLix.Tests
{
    public class MoveTests
    {
        // D > M > marks P and Q; x in P; sub-mark S in P holding y (added before S joined P) and z (added after).
        readonly IDocument D = RensazaComponent.Get<IDocument>("D");
        readonly IModel M = RensazaComponent.Get<IModel>("M");
        readonly IContractMark P = RensazaComponent.Get<IContractMark>("P");
        readonly IContractMark Q = RensazaComponent.Get<IContractMark>("Q");
        readonly IContractMark S = RensazaComponent.Get<IContractMark>("S");
        readonly IContractMarkItem x = RensazaComponent.Get<IContractMarkItem>("x");
        readonly IContractMarkItem y = RensazaComponent.Get<IContractMarkItem>("y");
        readonly IContractMarkItem z = RensazaComponent.Get<IContractMarkItem>("z");

        public MoveTests()
        {
            D.Add(M);
            M.Add(P);
            M.Add(Q);
            P.Add(x);
            S.Add(y);
            P.Add(S);
            S.Add(z);
        }

        static string[] Names<T>(System.Collections.Generic.IEnumerable<T> Elements) where T : IRensazaComponent
            => Elements.Select(Element => Element.Name).OrderBy(Name => Name, StringComparer.Ordinal).ToArray();

        [Fact]
        public void ASubMark_MovesBetweenMarks_ThenLeavesTheModelAndDocument()
        {
            // Adding S to Q is expected to take it out of P, along with y and z, while all three
            // stay in M and D.
            Assert.True(Q.Add(S));

            Assert.Equal(new[] { "x" }, Names(P));
            Assert.Equal(new[] { "S", "y", "z" }, Names(Q));
            Assert.Same(Q, S.ContractMark);
            Assert.All(new IModelElement[] { S, y, z }, Element => Assert.Equal((M, D), (Element.Model, Element.Document)));
            Assert.Equal(new[] { "M", "P", "Q", "S", "x", "y", "z" }, Names(D));

            // Removing S from Q keeps y and z inside S but takes all three out of M and D.
            Assert.True(Q.Remove(S));

            Assert.Empty(Q);
            Assert.Null(S.ContractMark);
            Assert.Equal(new[] { "y", "z" }, Names(S));
            Assert.Equal(new[] { "P", "Q", "x" }, Names(M));
            Assert.Equal(new[] { "M", "P", "Q", "x" }, Names(D));

            Assert.True(P.Remove(x));

            Assert.Empty(P);
            Assert.Equal(new[] { "M", "P", "Q" }, Names(D));

            D.Remove(M);

            Assert.Empty(D);
            Assert.Null(P.Document);
        }

        [Fact]
        public void AnItemAddedToASubMark_ReachesItsParentMark()
        {
            // z joined S after S was already in P, yet P is expected to find it by ID.
            Assert.Same(z, P.TryGetValue(z.ID));
            Assert.Equal(new[] { "S", "x", "y", "z" }, Names(P));

            // Removing S from P takes both of its items with it, leaving only x.
            Assert.True(P.Remove(S));

            Assert.Equal(new[] { "x" }, Names(P));
        }

        [Fact]
        public void ASubMark_MovedToAnotherModel_LeavesItsMark()
        {
            var M2 = RensazaComponent.Get<IModel>("M2");
            D.Add(M2);

            // Adding S to another model is expected to detach it from P; y keeps S as its mark but
            // now reports M2 as its model.
            Assert.True(M2.Add(S));

            Assert.Equal(new[] { "x" }, Names(P));
            Assert.Null(S.ContractMark);
            Assert.Equal((M2, D), (S.Model, S.Document));
            Assert.Same(M2, y.Model);
            Assert.Same(S, y.ContractMark);
            Assert.Equal(new[] { "S", "y", "z" }, Names(M2));
            Assert.Equal(new[] { "P", "Q", "x" }, Names(M));
        }
    }
}
