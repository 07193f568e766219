using System;
using System.Reflection;

namespace EvilAttributes
{
    /// <summary>
    /// An <see cref="ISmartMemberInfo"/> that wraps a field, so that a field is read like a property.
    /// </summary>
    public class SmartFieldInfo : ISmartMemberInfo
    {
        private FieldInfo _fieldInfo;

        /// <summary>
        /// Creates a member info for the given field.
        /// </summary>
        /// <param name="fieldInfo">The field to wrap.</param>
        public SmartFieldInfo(FieldInfo fieldInfo)
        {
            _fieldInfo = fieldInfo;
        }

        /// <summary>
        /// Gets the declared name of the field.
        /// </summary>
        public string Name
        {
            get { return _fieldInfo.Name; }
        }

        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        public Type PropertyType
        {
            get { return _fieldInfo.FieldType; }
        }

        /// <summary>
        /// Returns the field's value on the given object.
        /// </summary>
        /// <param name="obj">The object whose value is read.</param>
        /// <param name="index">Not used: a field has no index.</param>
        public object GetValue(object obj, object[] index)
        {
            return _fieldInfo.GetValue(obj);
        }

        /// <summary>
        /// Returns the attributes of the given type that are put on the field.
        /// </summary>
        /// <param name="attributeType">The type of the attributes to return.</param>
        /// <param name="inherit">Whether to look up the field's inheritance chain.</param>
        public object[] GetCustomAttributes(Type attributeType, bool inherit)
        {
            return _fieldInfo.GetCustomAttributes(attributeType, inherit);
        }
    }
}
