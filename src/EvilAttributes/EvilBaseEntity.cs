using System.Collections.Generic;

namespace EvilAttributes
{
    /// <summary>
    /// Base class of an entity that validates the rule attributes on its own members.
    /// </summary>
    public abstract class EvilBaseEntity
    {
        private IList<string> _validationErrors = new List<string>();

        /// <summary>
        /// Gets the message of every rule that failed in the last call to IsValid.
        /// </summary>
        public IList<string> ValidationErrors
        {
            get { return _validationErrors; }
        }

        /// <summary>
        /// Checks every rule on the entity's members and returns whether all of them hold.
        /// </summary>
        public bool IsValid()
        {
            EvilValidator validator = new EvilValidator(this);
            bool isValid = validator.IsValid();
            _validationErrors = validator.ValidationErrors;
            return isValid;
        }
    }
}
