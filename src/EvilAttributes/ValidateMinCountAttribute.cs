using System.Collections;
using System.Linq;

namespace EvilAttributes
{
    /// <summary>
    /// Passes when the collection has at least the given number of items; null fails.
    /// </summary>
    public class ValidateMinCountAttribute : EvilValidationAttribute
    {
        private int _minCount;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="minCount">The fewest items allowed.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateMinCountAttribute(int minCount, string message)
            : base(message)
        {
            _minCount = minCount;
        }

        /// <summary>
        /// Passes when the collection has at least the given number of items; null fails.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            IEnumerable collection = value as IEnumerable;
            return collection != null && collection.Cast<object>().Count() >= _minCount;
        }
    }
}
