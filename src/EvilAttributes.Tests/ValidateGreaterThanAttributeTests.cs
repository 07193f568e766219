/*
 * Unit tests for ValidateGreaterThanAttribute, placed on Property1 of a private EvilBaseEntity
 * subclass and pointed at Property2. Each test sets both integers, calls the inherited IsValid(),
 * then checks that the inherited ValidationErrors count agrees with that result. Greater passes
 * while less and equal both fail, so the rule is strict.
 */
namespace EvilAttributes.Tests
{
    using EvilAttributes;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Contains portable unit tests for EvilAttributes.ValidateGreaterThanAttribute.
    /// </summary>
    [TestClass]
    public class ValidateGreaterThanAttributeTests
    {
        /// <summary>
        /// With 11 against 10, Property1 exceeds Property2, so the entity must be valid with no
        /// errors recorded.
        /// </summary>
        [TestMethod]
        public void ValidateGreaterThanAttribute_Property1IsGreaterThanProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 11,
                Property2 = 10,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateGreaterThanAttribute_Property1IsLessThanProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 10,
                Property2 = 11,
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// With 10 against 10, the boundary case is expected to fail, which is what makes the
        /// comparison strict rather than greater-or-equal.
        /// </summary>
        [TestMethod]
        public void ValidateGreaterThanAttribute_Property1IsEqualToProperty2Test()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = 10,
                Property2 = 10,
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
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
            /// The first argument names the compared property only by string and has to stay in
            /// step with Property2's declared name; the second is the message text for a failed
            /// check.
            /// </summary>
            [ValidateGreaterThanAttribute("Property2", "Property1 must be greater than Property2.")]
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
