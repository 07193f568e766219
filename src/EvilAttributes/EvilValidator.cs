using System.Collections.Generic;

namespace EvilAttributes
{
    /// <summary>
    /// Checks the rule attributes on every property and field of an entity.
    /// </summary>
    public class EvilValidator
    {
        private object _entity;
        private IList<string> _validationErrors = new List<string>();

        /// <summary>
        /// Creates a validator for the given entity, which need not inherit EvilBaseEntity.
        /// </summary>
        /// <param name="entity">The entity to validate.</param>
        public EvilValidator(object entity)
        {
            _entity = entity;
        }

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
            _validationErrors = new List<string>();
            foreach (ISmartMemberInfo memberInfo in PropertyFactory.GetProperties(_entity))
            {
                object[] rules = memberInfo.GetCustomAttributes(typeof(EvilValidationAttribute), true);
                if (rules.Length == 0)
                {
                    continue;
                }

                object value = memberInfo.GetValue(_entity, null);
                foreach (EvilValidationAttribute rule in rules)
                {
                    if (!rule.IsValid(value, _entity))
                    {
                        _validationErrors.Add(rule.Message);
                    }
                }
            }

            return _validationErrors.Count == 0;
        }
    }
}
