namespace EvilAttributes
{
    /// <summary>
    /// Requires the value to be null or an empty string when the named member holds a value.
    /// </summary>
    public class ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute : EvilValidationAttribute
    {
        private string _otherMemberName;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="otherMemberName">The declared name of the member whose value forbids one here.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute(string otherMemberName, string message)
            : base(message)
        {
            _otherMemberName = otherMemberName;
        }

        /// <summary>
        /// Returns whether the other member is null or empty, or the value is.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds both members.</param>
        public override bool IsValid(object value, object entity)
        {
            return IsNullOrEmpty(GetMemberValue(entity, _otherMemberName)) || IsNullOrEmpty(value);
        }
    }
}
