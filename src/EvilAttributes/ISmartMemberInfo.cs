using System;

namespace EvilAttributes
{
    /// <summary>
    /// A property or a field of an entity, read the same way whichever of the two it is.
    /// </summary>
    public interface ISmartMemberInfo
    {
        /// <summary>
        /// Gets the declared name of the member.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the type of the member: the property type, or the field type for a field.
        /// </summary>
        Type PropertyType { get; }

        /// <summary>
        /// Returns the member's value on the given object; the object is ignored for a static member.
        /// </summary>
        /// <param name="obj">The object whose value is read.</param>
        /// <param name="index">The index values of an indexed property, or null.</param>
        object GetValue(object obj, object[] index);

        /// <summary>
        /// Returns the attributes of the given type that are put on the member.
        /// </summary>
        /// <param name="attributeType">The type of the attributes to return.</param>
        /// <param name="inherit">Whether to look up the member's inheritance chain.</param>
        object[] GetCustomAttributes(Type attributeType, bool inherit);
    }
}
