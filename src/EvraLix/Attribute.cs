using System;

using RensazaCommon.ObjectModel;
using RensazaCommon.ObjectModel.Abstacts;

using EvraLix.Interfaces;


namespace EvraLix
{
    /// <summary>
    /// An Attribute component
    /// </summary>
    internal sealed class Attribute
        : ADistinct<Guid>, IAttribute
    {
        /// <summary>
        /// Creates a new instance of <see cref="Attribute"/>
        /// </summary>
        /// <param name="ID">The ID</param>
        /// <param name="Name">The name</param>
        public Attribute(Guid ID, string Name) : base(ID)
        {
            // Name is stored as given; a null name shows as empty text in ToString.
            this.Name = Name;
            // Set the value to null
            Value = null;
            ValueType = null;
        }

        /// <summary>
        /// Creates a new instance of <see cref="Attribute"/>
        /// </summary>
        public Attribute() : this(Guid.NewGuid(), string.Empty) { }

        /// <summary>
        /// Creates a new instance of <see cref="Attribute"/>
        /// </summary>
        /// <param name="Name"></param>
        public Attribute(string Name) : this(Guid.NewGuid(), Name) { }

        /// <inheritdoc/>
        public Type ValueType { get; private set; }
        
        /// <inheritdoc/>
        public object Value { get; private set; }

        /// <inheritdoc/>
        public string Name
        {
            set; get;
        }

        /// <inheritdoc/>
        public void SetValue<T>(T Value)
        {
            // GetType cannot be called on null, so the static type T is used instead.
            // SetValue<string>(null) gives ValueType string, and SetValue<object>("x") also gives
            // string.
            ValueType = Value?.GetType() ?? typeof(T);
            this.Value = Value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // A null Value prints as "null". Name "a" with Value 5 gives "[ a, 5 ]".
            return $"[ {Name ?? string.Empty}, {Value ?? "null"} ]";
        }
    }
}
