using System;

namespace EvilAttributes
{
    /// <summary>
    /// Base class of the rules that compare a member's value with another member of the same entity:
    /// the comparison code that the greater-than, less-than and date rules share.
    /// </summary>
    public abstract class EvilComparisonAttribute : EvilValidationAttribute
    {
        private string _otherMemberName;
        private int _expectedSign;
        private bool _allowEqual;

        /// <summary>
        /// Creates a comparison rule.
        /// </summary>
        /// <param name="otherMemberName">The declared name of the member to compare with.</param>
        /// <param name="expectedSign">1 when the value must be greater than the other, -1 when it must be less.</param>
        /// <param name="allowEqual">Whether an equal value passes too.</param>
        /// <param name="message">The message that goes into ValidationErrors when the rule fails.</param>
        protected EvilComparisonAttribute(string otherMemberName, int expectedSign, bool allowEqual, string message)
            : base(message)
        {
            _otherMemberName = otherMemberName;
            _expectedSign = expectedSign;
            _allowEqual = allowEqual;
        }

        /// <summary>
        /// Returns whether the value compares with the other member's value as the rule requires; a
        /// null value, such as an empty nullable, passes.
        /// </summary>
        /// <param name="value">The value of the member that the rule is put on; an IComparable, or null.</param>
        /// <param name="entity">The entity that holds both members.</param>
        public override bool IsValid(object value, object entity)
        {
            if (value == null)
            {
                return true;
            }

            int sign = Math.Sign(((IComparable)value).CompareTo(GetMemberValue(entity, _otherMemberName)));
            return sign == _expectedSign || (_allowEqual && sign == 0);
        }
    }
}
