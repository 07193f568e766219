namespace EvilAttributes
{
    /// <summary>
    /// Passes when the date occurs on or after the date in the named member.
    /// </summary>
    public class ValidateDateOccursOnOrAfterAttribute : EvilComparisonAttribute
    {
        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="otherMemberName">The declared name of the member to compare with.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateDateOccursOnOrAfterAttribute(string otherMemberName, string message)
            : base(otherMemberName, 1, true, message)
        {
        }
    }
}
