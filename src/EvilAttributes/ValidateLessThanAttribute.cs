namespace EvilAttributes
{
    /// <summary>
    /// Passes when the value is less than the value of the named member.
    /// </summary>
    public class ValidateLessThanAttribute : EvilComparisonAttribute
    {
        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="otherMemberName">The declared name of the member to compare with.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateLessThanAttribute(string otherMemberName, string message)
            : base(otherMemberName, -1, false, message)
        {
        }
    }
}
