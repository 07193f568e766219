/*
 * Unit tests for ValidateLessThanAttribute on Property1 of a private EvilBaseEntity subclass,
 * compared against Property2. Each test sets both integers, calls IsValid(), and checks that the
 * ValidationErrors count matches, empty when valid and non-empty when not. Only a strictly smaller
 * Property1 passes.
 */
namespace EvilAttributes.Tests
{
    using EvilAttributes;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Contains portable unit tests for EvilAttributes.ValidateLessThanAttribute.
    /// </summary>
    [TestClass]
    public class ValidateLessThanAttributeTests
    {
        [TestMethod]
        public void ValidateLessThanAttribute_Property1IsLessThanProperty2Test()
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
        /// With 11 against 10, the passing case is reversed, so the entity must be invalid and
        /// report at least one error.
        /// </summary>
        [TestMethod]
        public void ValidateLessThanAttribute_Property1IsGreaterThanProperty2Test()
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
        /// Equal values, 10 and 10, must fail, and this separates the strict rule from
        /// ValidateLessThanOrEqualToAttribute.
        /// </summary>
        [TestMethod]
        public void ValidateLessThanAttribute_Property1IsEqualToProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 10,
                Property2 = 10,
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            // Only a non-zero count is required, not a specific number of errors.
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Provides an entity for unit testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private int _property1;
            private int _property2;

            /// <summary>
            /// The compared property is given by name only, so this string has to stay in step with
            /// Property2's declaration.
            /// </summary>
            [ValidateLessThanAttribute("Property2", "Property1 must be less than Property2.")]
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
