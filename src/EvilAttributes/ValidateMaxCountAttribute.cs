using System.Collections;
using System.Linq;

namespace EvilAttributes
{
    /// <summary>
    /// Passes when the collection has at most the given number of items; null passes.
    /// </summary>
    public class ValidateMaxCountAttribute : EvilValidationAttribute
    {
        private int _maxCount;

        /// <summary>
        /// Creates the rule.
        /// </summary>
        /// <param name="maxCount">The most items allowed.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        public ValidateMaxCountAttribute(int maxCount, string message)
            : base(message)
        {
            _maxCount = maxCount;
        }

        /// <summary>
        /// Passes when the collection has at most the given number of items; null passes.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on.</param>
        /// <param name="entity">The entity that holds the member.</param>
        public override bool IsValid(object value, object entity)
        {
            IEnumerable collection = value as IEnumerable;
            return collection == null || collection.Cast<object>().Count() <= _maxCount;
        }
    }
}
