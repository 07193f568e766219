using System.Text.RegularExpressions;

namespace EvilAttributes
{
    /// <summary>
    /// Passes when the string is not null and matches a regular expression.
    /// </summary>
    public class ValidateRegexAttribute : EvilValidationAttribute
    {
        private string _pattern;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="pattern">The regular expression that the string must match.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateRegexAttribute(string pattern, string message)
            : base(message)
        {
            _pattern = pattern;
        }

        /// <summary>
        /// Returns whether the string is not null and matches the pattern.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            string text = value as string;
            return text != null && Regex.IsMatch(text, _pattern);
        }
    }
}
