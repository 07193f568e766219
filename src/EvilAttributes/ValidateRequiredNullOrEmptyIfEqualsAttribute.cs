namespace EvilAttributes
{
    /// <summary>
    /// Requires the value to be null or an empty string when the named member equals a given value.
    /// </summary>
    public class ValidateRequiredNullOrEmptyIfEqualsAttribute : EvilValidationAttribute
    {
        private string _otherMemberName;
        private object _otherValue;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="otherMemberName">The declared name of the member that is compared.</param>
        /// <param name="otherValue">The value of the other member that forbids a value here.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateRequiredNullOrEmptyIfEqualsAttribute(string otherMemberName, object otherValue, string message)
            : base(message)
        {
            _otherMemberName = otherMemberName;
            _otherValue = otherValue;
        }

        /// <summary>
        /// Returns whether the other member does not equal the given value, or the value is null or
        /// empty. A null other member never equals.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds both members.</param>
        public override bool IsValid(object value, object entity)
        {
            object otherMemberValue = GetMemberValue(entity, _otherMemberName);
            return otherMemberValue == null || !otherMemberValue.Equals(_otherValue) || IsNullOrEmpty(value);
        }
    }
}
