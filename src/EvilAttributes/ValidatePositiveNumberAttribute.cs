using System;

namespace EvilAttributes
{
    /// <summary>
    /// Passes when the number is greater than zero, or zero too where that is allowed.
    /// </summary>
    public class ValidatePositiveNumberAttribute : EvilValidationAttribute
    {
        private bool _allowZero;

        /// <summary>
        /// Creates the rule, which zero fails.
        /// </summary>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidatePositiveNumberAttribute(string message)
            : this(false, message)
        {
        }

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="allowZero">Whether zero passes.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidatePositiveNumberAttribute(bool allowZero, string message)
            : base(message)
        {
            _allowZero = allowZero;
        }

        /// <summary>
        /// Returns whether the number is greater than zero, or equal to it where zero is allowed.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on; a number.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            double number = Convert.ToDouble(value);
            return number > 0 || (_allowZero && number == 0);
        }
    }
}
