namespace EvilAttributes
{
    /// <summary>
    /// Passes when the string has at most the given length; null passes.
    /// </summary>
    public class ValidateMaxLengthAttribute : EvilValidationAttribute
    {
        private int _maxLength;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="maxLength">The longest length allowed.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateMaxLengthAttribute(int maxLength, string message)
            : base(message)
        {
            _maxLength = maxLength;
        }

        /// <summary>
        /// Passes when the string has at most the given length; null passes.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            string text = value as string;
            return text == null || text.Length <= _maxLength;
        }
    }
}
