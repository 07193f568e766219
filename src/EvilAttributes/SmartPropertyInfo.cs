using System;
using System.Reflection;

namespace EvilAttributes
{
    /// <summary>
    /// An <see cref="ISmartMemberInfo"/> that wraps a property.
    /// </summary>
    public class SmartPropertyInfo : ISmartMemberInfo
    {
        private PropertyInfo _propertyInfo;

        /// <summary>
        /// Creates a member info for the given property.
        /// </summary>
        /// <param name="propertyInfo">The property to wrap.</param>
        public SmartPropertyInfo(PropertyInfo propertyInfo)
        {
            _propertyInfo = propertyInfo;
        }

        /// <summary>
        /// Gets the declared name of the property.
        /// </summary>
        public string Name
        {
            get { return _propertyInfo.Name; }
        }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        public Type PropertyType
        {
            get { return _propertyInfo.PropertyType; }
        }

        /// <summary>
        /// Returns the property's value on the given object.
        /// </summary>
        /// <param name="obj">The object whose value is read.</param>
        /// <param name="index">The index values of an indexed property, or null.</param>
        public object GetValue(object obj, object[] index)
        {
            return _propertyInfo.GetValue(obj, index);
        }

        /// <summary>
        /// Returns the attributes of the given type that are put on the property.
        /// </summary>
        /// <param name="attributeType">The type of the attributes to return.</param>
        /// <param name="inherit">Whether to look up the property's inheritance chain.</param>
        public object[] GetCustomAttributes(Type attributeType, bool inherit)
        {
            return Attribute.GetCustomAttributes(_propertyInfo, attributeType, inherit);
        }
    }
}
