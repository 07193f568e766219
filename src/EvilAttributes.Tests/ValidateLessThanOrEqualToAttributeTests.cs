/*
 * Unit tests for ValidateLessThanOrEqualToAttribute on Property1, compared against Property2 of a
 * private EvilBaseEntity subclass. Each test sets both integers, calls IsValid(), and checks that
 * ValidationErrors is empty exactly when the entity is valid. Less and equal pass and greater
 * fails, so this is the inclusive counterpart of the less-than tests.
 */
namespace EvilAttributes.Tests
{
    using EvilAttributes;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Contains portable unit tests for EvilAttributes.ValidateLessThanOrEqualToAttribute.
    /// </summary>
    [TestClass]
    public class ValidateLessThanOrEqualToAttributeTests
    {
        [TestMethod]
        public void ValidateLessThanOrEqualToAttribute_Property1IsLessThanProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 10,
                Property2 = 11,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// With 11 against 10, this is the only failing case, since Property1 exceeds Property2 by
        /// one.
        /// </summary>
        [TestMethod]
        public void ValidateLessThanOrEqualToAttribute_Property1IsGreaterThanProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 11,
                Property2 = 10,
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// With 10 against 10, the entity must pass, and this equal boundary is what distinguishes
        /// this attribute from the strict less-than one.
        /// </summary>
        [TestMethod]
        public void ValidateLessThanOrEqualToAttribute_Property1IsEqualToProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 10,
                Property2 = 10,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Provides an entity for unit testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private int _property1;
            private int _property2;

            /// <summary>
            /// Property2 is referred to by name, so this string must match that property's
            /// declaration; the second argument is the message text.
            /// </summary>
            [ValidateLessThanOrEqualToAttribute("Property2", "Property1 must be less than or equal Property2.")]
            public int Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }

            public int Property2
            {
                get { return _property2; }
                set { _property2 = value; }
            }
        }
    }
}
