using System;

namespace EvilAttributes
{
    /// <summary>
    /// Base class of every rule attribute: holds the message that a failed rule reports, and checks
    /// a member's value against the entity that holds it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public abstract class EvilValidationAttribute : Attribute
    {
        private string _message;

        /// <summary>
        /// Creates a rule with the message it reports when it fails.
        /// </summary>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        protected EvilValidationAttribute(string message)
        {
            _message = message;
        }

        /// <summary>
        /// Gets the message that goes into ValidationErrors when the rule fails.
        /// </summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// Returns whether the rule holds for a member's value.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public abstract bool IsValid(object value, object entity);

        /// <summary>
        /// Returns whether the value is null or an empty string.
        /// </summary>
        /// <param name="value">The value to check.</param>
        protected static bool IsNullOrEmpty(object value)
        {
            return value == null || string.Empty.Equals(value);
        }

        /// <summary>
        /// Returns the value of the entity's member that has the given declared name.
        /// </summary>
        /// <param name="entity">The entity that holds the member.</param>
        /// <param name="memberName">The declared name of a property or a field of the entity.</param>
        protected static object GetMemberValue(object entity, string memberName)
        {
            foreach (ISmartMemberInfo memberInfo in PropertyFactory.GetProperties(entity))
            {
                if (memberInfo.Name == memberName)
                {
                    return memberInfo.GetValue(entity, null);
                }
            }

            throw new ArgumentException("The entity has no member named '" + memberName + "'.", "memberName");
        }
    }
}
