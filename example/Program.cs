/*
 * Builds a small element hierarchy with the factory, then prints the document's counts and
 * groupings and reads one item back by its ID. Every element is created on its own first, and the
 * later lookups rely on the Add calls that link each parent to its child.
 */
using System;
using System.Linq;

using EvraLix.Factories;
using EvraLix.Interfaces;

// A document with one model, holding a contract mark with a sub-mark and two items.
var Document = RensazaComponent.Get<IDocument>("Plant");
var Model = RensazaComponent.Get<IModel>("Tower");
var Mark = RensazaComponent.Get<IContractMark>("B1");
var SubMark = RensazaComponent.Get<IContractMark>("B1-a");
var Beam = RensazaComponent.Get<IContractMarkItem>("Beam");
var Plate = RensazaComponent.Get<IContractMarkItem>("Plate");
var Weight = RensazaComponent.Get<IAttribute>("Weight");
Weight.SetValue(412.5);
Beam.Attributes.Add(Weight);

Document.Add(Model);
Model.Add(Mark);
// Mark holds both a sub-mark and an item, so its count mixes children of two kinds.
Mark.Add(SubMark);
Mark.Add(Beam);
SubMark.Add(Plate);

Console.WriteLine($"Document {Document.Name}: {Document.Count} elements");
Console.WriteLine($"  {Document.Models.Count} models: {string.Join(", ", Document.Models.Select(x => $"{x.Name} ({x.Count})"))}");
Console.WriteLine($"  {Document.ContractMarks.Count} marks: {string.Join(", ", Document.ContractMarks.Select(x => $"{x.Name} ({x.Count})"))}");
Console.WriteLine($"  {Document.ContractMarkItems.Count} items: {string.Join(", ", Document.ContractMarkItems.Select(x => x.Name))}");

// Looks Beam up through the document's indexer by ID; the hard cast throws if the element found is
// not an item.
var Item = (IContractMarkItem)Document[Beam.ID];
// Doubled braces in the interpolated string print literal braces around the ID.
Console.WriteLine($"Item {Item.Name} {{{Item.ID}}}: mark {Item.ContractMark.Name}, model {Item.Model.Name}, document {Item.Document.Name}");
foreach (var Attribute in Item.Attributes)
    Console.WriteLine($"  attribute {Attribute.Name} = {Attribute.Value} ({Attribute.ValueType.Name})");
