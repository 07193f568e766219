/*
 * Tests that PropertyFactory.GetProperties reports members of an EvilBaseEntity subclass for every
 * mix of access level (public, private, protected, internal) and storage (instance or static), for
 * both properties and fields. Each test builds one nested entity type that declares a single int
 * member whose value is 1234. It calls GetProperties on an instance of that type and finds the
 * member by exact name with FindPropertyNamed. It then checks the member's Name, that PropertyType
 * is Int32, and that GetValue(entity, null) yields 1234. Fields are expected to come back through
 * the same ISmartMemberInfo shape as properties, including PropertyType and GetValue.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// MSTest runs each [TestMethod] below on its own. No test writes to a static member of the
    /// nested types, so the order the tests run in does not change their results.
    /// </summary>
    [TestClass]
    public class PropertyFactoryTests
    {

        /// <summary>
        /// Does a linear search and returns the first member whose Name matches. If two entries
        /// share a name, the earlier one wins. An empty list or no match returns null, which the
        /// callers' Assert.IsNotNull turns into a "Member info was null." failure.
        /// </summary>
        private ISmartMemberInfo FindPropertyNamed(IList<ISmartMemberInfo> memberInfos, string name)
        {
            foreach (ISmartMemberInfo memberInfo in memberInfos)
            {
                // The string == operator compares ordinally and is case-sensitive, so
                // "publicInstanceProperty" would not match "PublicInstanceProperty".
                if (memberInfo.Name == name)
                {
                    return memberInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// This entity has no initializer, so the field starts at 0. Its test must assign 1234
        /// through the public setter before reading, or the value check would compare 1234 with 0.
        /// </summary>
        private class TestEntityPublicInstanceProperty : EvilBaseEntity
        {
            private int _publicInstanceProperty;

            public int PublicInstanceProperty
            {
                get { return _publicInstanceProperty; }
                set { _publicInstanceProperty = value; }
            }
        }

        /// <summary>
        /// The property has no setter. The expected 1234 comes only from the static initializer,
        /// and it must stay equal to the testValue literal in the matching test.
        /// </summary>
        private class TestEntityPublicStaticProperty : EvilBaseEntity
        {
            private static int _publicStaticProperty = 1234;

            public static int PublicStaticProperty
            {
                get { return _publicStaticProperty; }
            }
        }

        /// <summary>
        /// The getter returns a constant and has no backing field. A passing value check therefore
        /// shows that the getter itself was invoked. The property is private, so the test class
        /// cannot set it and relies on the constant.
        /// </summary>
        private class TestEntityPrivateInstanceProperty : EvilBaseEntity
        {
            private int PrivateInstanceProperty
            {
                get { return 1234; }
            }
        }

        /// <summary>
        /// A private static getter with no backing field. The test can only pass if GetProperties
        /// includes static non-public properties and can call their getters.
        /// </summary>
        private class TestEntityPrivateStaticProperty : EvilBaseEntity
        {
            private static int PrivateStaticProperty
            {
                get { return 1234; }
            }
        }

        /// <summary>
        /// The field initializer supplies 1234. The outer test class cannot reach a protected
        /// member of a nested class, so its test cannot assign the value the way the public and
        /// internal tests do.
        /// </summary>
        private class TestEntityProtectedInstanceProperty : EvilBaseEntity
        {
            private int _protectedInstanceProperty = 1234;

            protected int ProtectedInstanceProperty
            {
                get { return _protectedInstanceProperty; }
                set { _protectedInstanceProperty = value; }
            }
        }

        /// <summary>
        /// A protected static property with only a getter. The value comes from the static field
        /// initializer.
        /// </summary>
        private class TestEntityProtectedStaticProperty : EvilBaseEntity
        {
            private static int _protectedStaticProperty = 1234;

            protected static int ProtectedStaticProperty
            {
                get { return _protectedStaticProperty; }
            }
        }

        /// <summary>
        /// The test class is in the same assembly, so it can assign this internal property
        /// directly. The backing field defaults to 0 until it does.
        /// </summary>
        private class TestEntityInternalInstanceProperty : EvilBaseEntity
        {
            private int _internalInstanceProperty;

            internal int InternalInstanceProperty
            {
                get { return _internalInstanceProperty; }
                set { _internalInstanceProperty = value; }
            }
        }

        /// <summary>
        /// An internal static getter backed by a static field initialized to 1234.
        /// </summary>
        private class TestEntityInternalStaticProperty : EvilBaseEntity
        {
            private static int _internalStaticProperty = 1234;

            internal static int InternalStaticProperty
            {
                get { return _internalStaticProperty; }
            }
        }

        /// <summary>
        /// Public instance field with no initializer. Its test writes 1234 directly before calling
        /// GetProperties.
        /// </summary>
        private class TestEntityPublicInstanceField : EvilBaseEntity
        {
            public int PublicInstanceField;
        }

        /// <summary>
        /// The static initializer sets the value. The test never assigns it, so the check depends
        /// on this literal staying 1234.
        /// </summary>
        private class TestEntityPublicStaticField : EvilBaseEntity
        {
            public static int PublicStaticField = 1234;
        }

        /// <summary>
        /// The test looks this field up as "_privateInstanceField", underscore included. This means
        /// the factory is expected to report the declared field name unchanged.
        /// </summary>
        private class TestEntityPrivateInstanceField : EvilBaseEntity
        {
            private int _privateInstanceField = 1234;
        }

        /// <summary>
        /// Private static field. The test can only pass if GetProperties walks static non-public
        /// fields as well.
        /// </summary>
        private class TestEntityPrivateStaticField : EvilBaseEntity
        {
            private static int _privateStaticField = 1234;
        }

        /// <summary>
        /// The initializer supplies 1234, because the outer test class has no access to this
        /// protected member.
        /// </summary>
        private class TestEntityProtectedInstanceField : EvilBaseEntity
        {
            protected int ProtectedInstanceField = 1234;
        }

        /// <summary>
        /// Protected static field that is read only through reflection.
        /// </summary>
        private class TestEntityProtectedStaticField : EvilBaseEntity
        {
            protected static int ProtectedStaticField = 1234;
        }

        /// <summary>
        /// Internal instance field with no initializer, so it stays 0 until the test sets it.
        /// </summary>
        private class TestEntityInternalInstanceField : EvilBaseEntity
        {
            internal int InternalInstanceField;
        }

        /// <summary>
        /// Internal static field initialized to 1234 and never reassigned in this file.
        /// </summary>
        private class TestEntityInternalStaticField : EvilBaseEntity
        {
            internal static int InternalStaticField = 1234;
        }

        [TestMethod]
        public void GetProperties_EntityWithPublicInstancePropertyTest()
        {
            // Trace: the setter stores 1234 in _publicInstanceProperty. GetProperties must then
            // expose the property so that GetValue returns that stored 1234.
            int testValue = 1234;
            TestEntityPublicInstanceProperty entity = new TestEntityPublicInstanceProperty();
            entity.PublicInstanceProperty = testValue;

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            // The count check is only a lower bound, so any other members reported for the entity
            // do not fail the test. The name lookup below is what ties the result to the declared
            // member.
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "PublicInstanceProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "PublicInstanceProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            // GetValue returns object, and Convert.ToInt32 turns it back into an int for
            // comparison. A null result would convert to 0 and show as a 1234 vs 0 mismatch rather
            // than a null failure.
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPublicStaticPropertyTest()
        {
            int testValue = 1234;
            // Nothing is assigned here. The expected value depends entirely on the static
            // initializer of _publicStaticProperty.
            TestEntityPublicStaticProperty entity = new TestEntityPublicStaticProperty();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "PublicStaticProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "PublicStaticProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            // The entity instance is passed even though the member is static, so GetValue is
            // expected to accept an instance argument for static members.
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPrivateInstancePropertyTest()
        {
            int testValue = 1234;
            // The private getter cannot be called from here, so the expected 1234 matches the
            // constant the getter returns.
            TestEntityPrivateInstanceProperty entity = new TestEntityPrivateInstanceProperty();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "PrivateInstanceProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "PrivateInstanceProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            // Reading this value requires the factory to invoke a private getter on the instance.
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPrivateStaticPropertyTest()
        {
            int testValue = 1234;
            // The instance exists only to be handed to GetProperties. The property itself is
            // static and returns a constant.
            TestEntityPrivateStaticProperty entity = new TestEntityPrivateStaticProperty();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "PrivateStaticProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "PrivateStaticProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithProtectedInstancePropertyTest()
        {
            int testValue = 1234;
            // No assignment is possible from the outer class. The expected 1234 comes from
            // _protectedInstanceProperty's initializer.
            TestEntityProtectedInstanceProperty entity = new TestEntityProtectedInstanceProperty();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "ProtectedInstanceProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "ProtectedInstanceProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            // A match here means the protected getter ran and returned the initialized backing
            // field.
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithProtectedStaticPropertyTest()
        {
            int testValue = 1234;
            // The value depends on the static field initializer of the protected static property.
            TestEntityProtectedStaticProperty entity = new TestEntityProtectedStaticProperty();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "ProtectedStaticProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "ProtectedStaticProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithInternalInstancePropertyTest()
        {
            int testValue = 1234;
            TestEntityInternalInstanceProperty entity = new TestEntityInternalInstanceProperty();
            // Internal access lets the test write 1234 through the setter. Without this line the
            // read would return the default 0.
            entity.InternalInstanceProperty = testValue;

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "InternalInstanceProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "InternalInstanceProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithInternalStaticPropertyTest()
        {
            int testValue = 1234;
            // The instance is only a carrier; the internal static getter reads
            // _internalStaticProperty, initialized to 1234.
            TestEntityInternalStaticProperty entity = new TestEntityInternalStaticProperty();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "InternalStaticProperty");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "InternalStaticProperty", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPublicInstanceFieldTest()
        {
            int testValue = 1234;
            TestEntityPublicInstanceField entity = new TestEntityPublicInstanceField();
            // Direct field write. GetValue must read the field itself, because there is no
            // property wrapper here.
            entity.PublicInstanceField = testValue;

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "PublicInstanceField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "PublicInstanceField", "Expected name did not equal actual name.");
            // For fields, PropertyType is expected to report the field's declared type, Int32
            // here.
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPublicStaticFieldTest()
        {
            int testValue = 1234;
            // No assignment. The expected value comes from the PublicStaticField initializer.
            TestEntityPublicStaticField entity = new TestEntityPublicStaticField();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "PublicStaticField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "PublicStaticField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            // Passing the instance for a static field mirrors the static property tests, so
            // GetValue is expected to accept it here too.
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithProtectedInstanceFieldTest()
        {
            int testValue = 1234;
            // The protected field is set only by its initializer, because the outer class cannot
            // assign it.
            TestEntityProtectedInstanceField entity = new TestEntityProtectedInstanceField();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "ProtectedInstanceField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "ProtectedInstanceField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithProtectedStaticFieldTest()
        {
            int testValue = 1234;
            // Static protected field. Its initializer is the sole source of the compared value.
            TestEntityProtectedStaticField entity = new TestEntityProtectedStaticField();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "ProtectedStaticField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "ProtectedStaticField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithInternalInstanceFieldTest()
        {
            int testValue = 1234;
            TestEntityInternalInstanceField entity = new TestEntityInternalInstanceField();
            // Internal access allows assigning the field directly. It would otherwise still hold
            // the default 0.
            entity.InternalInstanceField = testValue;

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "InternalInstanceField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "InternalInstanceField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithInternalStaticFieldTest()
        {
            int testValue = 1234;
            // The value comes from the InternalStaticField initializer, with no assignment in the
            // test.
            TestEntityInternalStaticField entity = new TestEntityInternalStaticField();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "InternalStaticField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "InternalStaticField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPrivateInstanceFieldTest()
        {
            int testValue = 1234;
            // The private field keeps its initializer value of 1234, because the test class cannot
            // write it.
            TestEntityPrivateInstanceField entity = new TestEntityPrivateInstanceField();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            // The lookup uses the underscored declared name, so renaming the field requires
            // changing this string and the assertion below.
            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "_privateInstanceField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "_privateInstanceField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

        [TestMethod]
        public void GetProperties_EntityWithPrivateStaticFieldTest()
        {
            int testValue = 1234;
            // Static private field with no other access point. GetProperties must use reflection
            // over non-public static members to find it.
            TestEntityPrivateStaticField entity = new TestEntityPrivateStaticField();

            IList<ISmartMemberInfo> memberInfos = PropertyFactory.GetProperties(entity);

            Assert.IsNotNull(memberInfos, "List of member infos was null.");
            Assert.IsTrue(memberInfos.Count >= 1, "List of member infos did not contain enough items.");

            // As with the instance case, the exact declared name including the leading underscore
            // is what FindPropertyNamed must match.
            ISmartMemberInfo memberInfo = FindPropertyNamed(memberInfos, "_privateStaticField");
            Assert.IsNotNull(memberInfo, "Member info was null.");
            Assert.AreEqual(memberInfo.Name, "_privateStaticField", "Expected name did not equal actual name.");
            Assert.AreEqual(typeof(Int32), memberInfo.PropertyType, "Expected type did not equal actual type.");
            Assert.AreEqual(testValue, Convert.ToInt32(memberInfo.GetValue(entity, null)), "Expected value did not equal actual value.");
        }

    }
}
