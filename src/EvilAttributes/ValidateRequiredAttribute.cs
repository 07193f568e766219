namespace EvilAttributes
{
    /// <summary>
    /// Passes when the value is neither null nor an empty string.
    /// </summary>
    public class ValidateRequiredAttribute : EvilValidationAttribute
    {
        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateRequiredAttribute(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Returns whether the value is neither null nor an empty string.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            return !IsNullOrEmpty(value);
        }
    }
}
