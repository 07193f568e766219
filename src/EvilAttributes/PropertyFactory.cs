using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvilAttributes
{
    /// <summary>
    /// Finds the members of an entity that validation reads.
    /// </summary>
    public static class PropertyFactory
    {
        private const BindingFlags AllMembers =
            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Returns every property and every field of the entity's type, public or not, instance or
        /// static, and the private ones that its base classes declare.
        /// </summary>
        /// <param name="entity">The entity whose members are returned.</param>
        public static IList<ISmartMemberInfo> GetProperties(object entity)
        {
            List<ISmartMemberInfo> memberInfos = new List<ISmartMemberInfo>();
            foreach (PropertyInfo propertyInfo in entity.GetType().GetProperties(AllMembers))
            {
                memberInfos.Add(new SmartPropertyInfo(propertyInfo));
            }

            foreach (FieldInfo fieldInfo in entity.GetType().GetFields(AllMembers))
            {
                memberInfos.Add(new SmartFieldInfo(fieldInfo));
            }

            // Reflection on the entity's type leaves out the private members of its base classes.
            for (Type baseType = entity.GetType().BaseType; baseType != null; baseType = baseType.BaseType)
            {
                foreach (PropertyInfo propertyInfo in baseType.GetProperties(AllMembers | BindingFlags.DeclaredOnly))
                {
                    if (Array.TrueForAll(propertyInfo.GetAccessors(true), accessor => accessor.IsPrivate))
                    {
                        memberInfos.Add(new SmartPropertyInfo(propertyInfo));
                    }
                }

                foreach (FieldInfo fieldInfo in baseType.GetFields(AllMembers | BindingFlags.DeclaredOnly))
                {
                    if (fieldInfo.IsPrivate)
                    {
                        memberInfos.Add(new SmartFieldInfo(fieldInfo));
                    }
                }
            }

            return memberInfos;
        }
    }
}
