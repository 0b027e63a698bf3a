/*
 * Creates new components and deep-copies existing ones. Each plain getter builds a fresh object
 * with a new Guid unless one is given, and Get<T> reaches these getters through a table keyed by
 * type. Each clone getter first creates a blank component of the same kind with those getters,
 * then a _Clone helper copies the contents into it. Containers recurse through _Clone, which
 * dispatches on runtime type. Each container copies only the children it directly owns, so a
 * nested element is copied once, through its owner.
 */
using System;
using System.Linq;
using RensazaCommon.Utilities;
using RensazaCommon.Utilities.Enums;
using RensazaCommon.Extensions.System.Collections.Generic;
using EvraLix.Interfaces;

#region Dependency References
using System.Collections.Generic;
#endregion

namespace EvraLix.Factories 
{
    public static class RensazaComponent
    {   
        /// <summary>
        /// Maps each requested interface to the getter that creates it, for use by Get&lt;T&gt;.
        /// The key must be the exact interface type, so asking for a concrete class or any other
        /// interface misses the table.
        /// </summary>
        private static readonly Dictionary<Type, Func<string, Guid?, IRensazaComponent>> _DocumentComponenets = new Dictionary<Type, Func<string, Guid?, IRensazaComponent>>()
        {
            { typeof(IDocument),                GetDocument              }, 
            { typeof(IAttribute),               GetAttribute             },
            { typeof(IContractMarkItemGeometry), GetGeometry              },
            { typeof(IModel),                   GetModel                 },
            { typeof(IContractMark),            GetContractMark          },
            { typeof(IContractMarkItem),        GetContractMarkItem      }
        };

        /// <summary>
        /// The attribute and geometry getters pass Name through unchanged, so null or whitespace
        /// stays as given. The document, model, mark and item getters instead turn null or
        /// whitespace into an empty string.
        /// </summary>
        public static IAttribute GetAttribute(string Name = null, Guid? ID = null) 
        {
            return new Attribute(ID ?? Guid.NewGuid(), Name);
        }

        public static IContractMarkItemGeometry GetGeometry(string Name = null, Guid? ID = null) 
        {
            return new ContractMarkItemGeometry(ID ?? Guid.NewGuid(), Name);
        }

        public static IDocument GetDocument(string Name = null, Guid? ID = null) 
        {
            return new Document(ID ?? Guid.NewGuid()) { Name = string.IsNullOrWhiteSpace(Name) ? string.Empty : Name };
        }

        /// <summary>
        /// The copied attribute gets a fresh Guid unless ID is given, whereas the other clone
        /// overloads keep the source's ID by default.
        /// </summary>
        public static IAttribute GetAttribute(IAttribute Attribute, string Name = null, Guid? ID = null) 
        {
            ThrowHelper.AssertArgumentNotNull(Attribute);
            return _CloneAttribute<IAttribute>(
                    Attribute,
                    new Attribute(ID ?? Guid.NewGuid(), Name ?? Attribute.Name));
        }

        public static IDocument GetDocument(IDocument Document, string Name = null, Guid? ID = null) 
        {
            ThrowHelper.AssertArgumentNotNull(Document);
            // Without Name or ID, the copy keeps the source's name and ID, so the source and its
            // copy share one ID.
            return _CloneDocument<IDocument>(Document, GetDocument(Name ?? Document.Name, ID ?? Document.ID));
        }

        public static IModel GetModel(string Name = null, Guid? ID = null)
        {
            return new Model(ID ?? Guid.NewGuid()) { Name = string.IsNullOrWhiteSpace(Name) ? string.Empty : Name };
        }

        public static IContractMark GetContractMark(string Name = null, Guid? ID = null) 
        {
            return new ContractMark(ID ?? Guid.NewGuid()) { Name = string.IsNullOrWhiteSpace(Name) ? string.Empty : Name };
        }

        public static IContractMarkItem GetContractMarkItem(string Name = null, Guid? ID = null) 
        {
            return new ContractMarkItem(ID ?? Guid.NewGuid()) { Name = string.IsNullOrWhiteSpace(Name) ? string.Empty : Name };
        }

        public static IModel GetModel(IModel Model, string Name = null, Guid? ID = null)
        {
            ThrowHelper.AssertArgumentNotNull(Model);
            return _CloneModel<IModel>(Model, GetModel(Name ?? Model.Name, ID ?? Model.ID));
        }

        public static IContractMark GetContractMark(IContractMark ContractMark, string Name = null, Guid? ID = null) 
        {
            ThrowHelper.AssertArgumentNotNull(ContractMark);
            return _CloneMark<IContractMark>(ContractMark, GetContractMark(Name ?? ContractMark.Name, ID ?? ContractMark.ID));
        }

        public static IContractMarkItem GetContractMarkItem(IContractMarkItem ContractMarkItem, string Name = null, Guid? ID = null) 
        {
            ThrowHelper.AssertArgumentNotNull(ContractMarkItem);
            return _CloneMarkItem<IContractMarkItem>(ContractMarkItem, GetContractMarkItem(Name ?? ContractMarkItem.Name, ID ?? ContractMarkItem.ID));
        }

        #region Private Static Generic Methods

        /// <summary>
        /// Dispatches on runtime type, and the first matching case wins. For example, an object
        /// that is both IModel and IContractMark is cloned as a model.
        /// </summary>
        private static T _Clone<T>(T Source, string Name = null, Guid? ID = null) where T : IRensazaComponent
        {
            switch(Source)
            {
                case IModel          x : return (T)(object)_CloneModel<IModel>(x, GetModel(Name ?? x.Name, ID ?? x.ID));
                case IContractMark   x : return (T)(object)_CloneMark<IContractMark>(x, GetContractMark(Name ?? x.Name, ID ?? x.ID));
                case IContractMarkItem x : return (T)(object)_CloneMarkItem<IContractMarkItem>(x, GetContractMarkItem(Name ?? x.Name, ID ?? x.ID));
                case IDocument       x : return (T)(object)_CloneDocument<IDocument>(x, GetDocument(Name ?? x.Name, ID ?? x.ID));
                case IAttribute y : return (T)(object)_CloneAttribute<IAttribute>(y, GetAttribute(Name ?? y.Name, ID ?? y.ID));
                case IContractMarkItemGeometry y : return (T)(object)_CloneGeometry<IContractMarkItemGeometry>(y, GetGeometry(Name ?? y.Name, ID ?? y.ID));
                // Types outside the six handled kinds are reported through ThrowHelper with an
                // ArgumentCast target.
                default: return (T)ThrowHelper.Throw(ExceptionTypeTarget.ArgumentCast, "", "_Clone");
            }
        }

        private static T _CloneGeometry<T>(T Source, T Clone) where T : IContractMarkItemGeometry 
        {
            // A null source leaves the blank clone unchanged.
            if (Source != null) 
            {
                Clone.SetMaterial(Source.Material);
                Clone.SetMesh(Source.Mesh);
            }

            return Clone;
        }

        private static T _CloneAttribute<T>(T Source, T Clone) where T : IAttribute
        {
            // A null value is not copied, so the clone keeps its own initial value.
            if (Source.Value != null) { Clone.SetValue(Source.Value); }
            return Clone;
        } 

        private static T _CloneDecorated<T>(T Source, T Clone) where T : IDecorated
        {
            // Hands over the source's attribute set; with a null source, null is passed.
            Clone.SetAttributes(Source?.Attributes);
            return Clone;
        }

        private static T _CloneMarkItem<T>(T Source, T Clone) where T : IContractMarkItem
        {
            // Copies material and mesh into the clone's existing Geometry rather than cloning the
            // geometry object. Both Geometry properties must therefore be non-null.
            Clone.Geometry.SetMaterial(Source.Geometry.Material);
            Clone.Geometry.SetMesh(Source.Geometry.Mesh);
            return _CloneDecorated<T>(Source, Clone);
        }

        private static T _CloneMark<T>(T Source, T Clone) where T : IContractMark 
        {
            // Copies only elements whose ContractMark is this source, skipping any listed here but
            // owned by another mark. Each copy is added with Link true.
            Source.Where(x => Equals(x.ContractMark, Source)).ForEach(x => Clone.Add(_Clone(x), true));
            return _CloneDecorated<T>(Source, Clone);
        }

        private static T _CloneModel<T>(T Source, T Clone) where T : IModel 
        {
            Source.Where(x => x is not IContractMarkElement { ContractMark: not null }).ForEach(x => Clone.Add(_Clone(x), true));
            return _CloneDecorated<T>(Source, Clone);
        }

        private static T _CloneDocument<T>(T Source, T Clone) where T : IDocument 
        {
            // Copies only top-level components and leaves anything owned by a model or a mark to
            // its owner's clone. No attributes are copied here.
            Source.Where(x => x is not IModelElement { Model: not null } and not IContractMarkElement { ContractMark: not null }).ForEach(x => Clone.Add(_Clone(x), true));
            return Clone;
        }

        #endregion

        public static T Get<T>(string Name = null, Guid? ID = null) where T : IRensazaComponent 
        {
            // A missing key makes the indexer throw KeyNotFoundException, which is turned into an
            // ArgumentCast error naming the requested type. For example, Get<IModel>("A") calls
            // GetModel("A", null) and returns a model named A with a new Guid.
            try { return (T)_DocumentComponenets[typeof(T)](Name, ID); }
            catch (KeyNotFoundException) { return (T)ThrowHelper.Throw(ExceptionTypeTarget.ArgumentCast, ThrowHelper.GetMessage(ExceptionMessageTemplate.ConvertFailure, typeof(T).AssemblyQualifiedName)); }
        }

        public static T Get<T>(T Component, string Name = null, Guid? ID = null) where T : IRensazaComponent 
        {
            // Component is null-checked before cloning, and _Clone reports unsupported types
            // itself. The catch maps any KeyNotFoundException raised during cloning to the same
            // error the other Get produces.
            try { return _Clone(ThrowHelper.AssertArgumentNotNull(Component), Name, ID); }
            catch(KeyNotFoundException) { return (T)ThrowHelper.Throw(ExceptionTypeTarget.ArgumentCast, ThrowHelper.GetMessage(ExceptionMessageTemplate.ConvertFailure, typeof(T).AssemblyQualifiedName)); }
        }
    }
}
