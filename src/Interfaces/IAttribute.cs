namespace EvraLix.Interfaces
{
    /// <summary>The behavior and properties of an <see cref="IAttribute"/> used to convey specific information about an <see cref="IRensazaComponent"/>.</summary>
    ///
    /// <seealso cref="IAttributeSet"/>
    public interface IAttribute
    :
    IRensazaComponent
    {
        /// <inheritdoc cref="IRensazaComponent.Name" path="/value"/>
        ///
        /// <inheritdoc cref="IRensazaComponent.Name"/>
        new string Name { get; set; }


        /// <summary>The <see cref="Type"/> of the <see cref="IAttribute"/>'s <see cref="Value"/>.</summary>
        ///
        /// <value>A <see cref="Type"/> object that represents the type of the <see cref="IAttribute"/>'s <see cref="Value"/>.</value>
        /// <remarks><paramref name="ValueType"/> is necessary for deserializing the <see cref="Value"/> to its original type.</remarks>
        System.Type ValueType { get; }


        /// <summary>The value of the <see cref="IAttribute"/>.</summary>
        /// <value>The value of the <see cref="IAttribute"/> is assigned using the <see cref="SetValue"/> method.</value>
        /// <seealso cref="SetValue"/>
        object Value { get; }


        /// <summary>Set the value of the <see cref="IAttribute"/>.</summary>
        ///
        /// <inheritdoc cref="SetValue" path="/typeparam|/param"/>
        ///
        /// <seealso cref="Value"/>
        void SetValue<T>(T Value);
    }
}
