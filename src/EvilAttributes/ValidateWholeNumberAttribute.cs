using System;

namespace EvilAttributes
{
    /// <summary>
    /// Passes when the number has no fraction.
    /// </summary>
    public class ValidateWholeNumberAttribute : EvilValidationAttribute
    {
        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateWholeNumberAttribute(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Returns whether the number has no fraction.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on; a number.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            decimal number = Convert.ToDecimal(value);
            return decimal.Truncate(number) == number;
        }
    }
}
