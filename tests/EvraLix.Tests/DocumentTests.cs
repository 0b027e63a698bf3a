/*
 * Checks the core behaviour of the object model: creating each registered type with a name and ID,
 * building and querying the document, model, mark and item hierarchy, rejecting invalid additions
 * and lookups, managing an item's attribute set, and running lookups while another thread changes
 * the model. Each test builds its own components, so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using EvraLix.Factories;
using EvraLix.Interfaces;

using Xunit;

namespace EvraLix.Tests
{
    public class DocumentTests
    {
        static (string, Guid) NameAndID(IRensazaComponent Component) => (Component.Name, Component.ID);

        [Fact]
        public void Get_CreatesEachRegisteredTypeWithItsNameAndID_AndRefusesOthers()
        {
            var ID = Guid.NewGuid();

            Assert.Equal(("D", ID), NameAndID(RensazaComponent.Get<IDocument>("D", ID)));
            Assert.Equal(("M", ID), NameAndID(RensazaComponent.Get<IModel>("M", ID)));
            Assert.Equal(("P", ID), NameAndID(RensazaComponent.Get<IContractMark>("P", ID)));
            Assert.Equal(("x", ID), NameAndID(RensazaComponent.Get<IContractMarkItem>("x", ID)));
            Assert.Equal(("A", ID), NameAndID(RensazaComponent.Get<IAttribute>("A", ID)));
            Assert.Equal(("G", ID), NameAndID(RensazaComponent.Get<IContractMarkItemGeometry>("G", ID)));
            // A type with no registered creator is expected to raise InvalidCastException rather
            // than return null.
            Assert.Throws<InvalidCastException>(() => RensazaComponent.Get<IAttributeSet>());
        }

        [Fact]
        public void Add_BuildsTheHierarchy_TopDown()
        {
            var D = RensazaComponent.Get<IDocument>("D");
            var M = RensazaComponent.Get<IModel>("M");
            var P = RensazaComponent.Get<IContractMark>("P");
            var S = RensazaComponent.Get<IContractMark>("S");
            var x = RensazaComponent.Get<IContractMarkItem>("x");
            var y = RensazaComponent.Get<IContractMarkItem>("y");

            Assert.True(D.Add(M));
            Assert.True(M.Add(P));
            Assert.True(P.Add(S));
            Assert.True(P.Add(x));
            Assert.True(S.Add(y));

            Assert.All(new IModelElement[] { P, S, x, y }, Element => Assert.Same(D, Element.Document));
            Assert.All(new IModelElement[] { P, S, x, y }, Element => Assert.Same(M, Element.Model));
            Assert.Same(D, M.Document);
            Assert.Null(P.ContractMark);
            Assert.Same(P, S.ContractMark);
            Assert.Same(P, x.ContractMark);
            Assert.Same(S, y.ContractMark);
            Assert.True(P.IsTopLevelContractMark);
            Assert.False(S.IsTopLevelContractMark);

            // D counts M, P, S, x and y, five elements; M counts everything below it, four;
            // neither container counts itself.
            Assert.Equal(5, D.Count);
            Assert.Equal(4, M.Count);
            // Marks P and S and items x and y split the model's elements two and two.
            Assert.Equal((1, 2, 2), (D.Models.Count, D.ContractMarks.Count, D.ContractMarkItems.Count));
            Assert.Same(y, D[y.ID]);
            Assert.Same(S, M[S.ID]);
            Assert.Same(x, P.TryGetValue(x.ID));
            Assert.Same(M, D.TryGetValue(M.ID));
            // TryGetValue returns null for an unknown ID, where the indexer throws
            // KeyNotFoundException.
            Assert.Null(D.TryGetValue(Guid.NewGuid()));
            Assert.Equal(new[] { "M", "P", "S", "x", "y" }, D.Select(Element => Element.Name).OrderBy(Name => Name, StringComparer.Ordinal));
            Assert.Equal(new[] { "S", "x", "y" }, P.Select(Element => Element.Name).OrderBy(Name => Name, StringComparer.Ordinal));
        }

        [Fact]
        public void Add_RefusesAMarkInItself_AndADuplicateID_AndTheIndexerAnUnknownID()
        {
            var D = RensazaComponent.Get<IDocument>("D");
            var M = RensazaComponent.Get<IModel>("M");
            var P = RensazaComponent.Get<IContractMark>("P");
            D.Add(M);
            M.Add(P);

            // Both rejected additions throw ArgumentException: a mark added to itself, and a
            // different instance that reuses P's ID.
            Assert.Throws<ArgumentException>(() => P.Add(P));
            Assert.Throws<ArgumentException>(() => D.Add(RensazaComponent.Get<IContractMark>("copy", P.ID)));
            Assert.Throws<KeyNotFoundException>(() => D[Guid.NewGuid()]);
            Assert.Throws<KeyNotFoundException>(() => M[Guid.NewGuid()]);
            Assert.Throws<KeyNotFoundException>(() => P[Guid.NewGuid()]);
        }

        [Fact]
        public void Attributes_RecordTheirValue_AndTheSetKeepsOnePerID()
        {
            var Item = RensazaComponent.Get<IContractMarkItem>("x");
            var Weight = RensazaComponent.Get<IAttribute>("Weight");
            var Grade = RensazaComponent.Get<IAttribute>("Grade");

            Weight.SetValue(12.5);
            // A null value still records the type argument, string, as ValueType.
            Grade.SetValue<string>(null);

            Assert.Equal((12.5, typeof(double)), (Weight.Value, Weight.ValueType));
            Assert.Equal((null, typeof(string)), (Grade.Value, Grade.ValueType));
            Assert.True(Item.Attributes.Add(Weight));
            // An attribute whose ID is already in the set is refused with false rather than an
            // exception, leaving one element.
            Assert.False(Item.Attributes.Add(RensazaComponent.Get<IAttribute>("other", Weight.ID)));
            Assert.Single(Item.Attributes);

            var Graded = new HashSet<IAttribute> { Grade };
            // Setting the same set twice must leave a single Grade, not add it a second time.
            Item.SetAttributes(Graded);
            Item.SetAttributes(Graded);

            Assert.Equal(new[] { Grade }, Item.Attributes);

            Item.SetAttributes(new HashSet<IAttribute> { Weight });

            // After the item's attributes are replaced, the set passed in earlier must still hold
            // only Grade, so the item is expected not to write into a set it was given.
            Assert.Equal(new[] { Grade }, Graded);
        }

        [Fact]
        public async Task TryGetValue_FindsKeptElements_WhileAnotherThreadAddsAndRemovesOthers()
        {
            var M = RensazaComponent.Get<IModel>("M");
            // The 1000 kept items stay in the model throughout, while the writer adds and removes
            // 10000 others in each of 100 rounds.
            var Kept = Enumerable.Range(0, 1000).Select(_ => RensazaComponent.Get<IContractMarkItem>("k")).ToArray();
            var Others = Enumerable.Range(0, 10000).Select(_ => RensazaComponent.Get<IContractMarkItem>("o")).ToArray();
            foreach (var Item in Kept) M.Add(Item, false);
            var Misses = 0;
            var Writer = Task.Run(() =>
            {
                for (var Round = 0; Round < 100; Round++)
                {
                    foreach (var Other in Others) M.Add(Other, false);
                    foreach (var Other in Others) M.Remove(Other, false);
                }
            });

            // Each pass looks up all 1000 kept items; any null result counts as a miss, and none
            // is allowed while the writer runs.
            while (!Writer.IsCompleted)
                Misses += Kept.Count(Item => M.TryGetValue(Item.ID) is null);

            await Writer;
            Assert.Equal(0, Misses);
        }
    }
}
