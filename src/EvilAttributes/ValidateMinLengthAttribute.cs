namespace EvilAttributes
{
    /// <summary>
    /// Passes when the string has at least the given length; null fails.
    /// </summary>
    public class ValidateMinLengthAttribute : EvilValidationAttribute
    {
        private int _minLength;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="minLength">The shortest length allowed.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateMinLengthAttribute(int minLength, string message)
            : base(message)
        {
            _minLength = minLength;
        }

        /// <summary>
        /// Passes when the string has at least the given length; null fails.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            string text = value as string;
            return text != null && text.Length >= _minLength;
        }
    }
}
