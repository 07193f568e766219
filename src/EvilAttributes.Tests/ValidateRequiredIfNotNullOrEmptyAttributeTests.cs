/*
 * Unit tests for ValidateRequiredIfNotNullOrEmptyAttribute, which makes the string Property1
 * conditionally required on the string Property2 of a private EvilBaseEntity subclass. Each test
 * sets both strings, calls IsValid(), and checks that the ValidationErrors count matches the
 * result. A null or empty Property1 fails while Property2 holds text, and a populated Property1
 * passes whether Property2 is populated, null or empty.
 */
namespace EvilAttributes.Tests
{
    using EvilAttributes;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Contains portable unit tests for EvilAttributes.ValidateRequiredIfNotNullOrEmptyAttribute.
    /// </summary>
    [TestClass]
    public class ValidateRequiredIfNotNullOrEmptyAttributeTests
    {
        /// <summary>
        /// Both properties populated satisfies both the condition and the requirement, so no errors
        /// are expected.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredIfNotNullOrEmptyAttribute_Property1IsPopulatedProperty2IsPopulated()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = "Value1",
                Property2 = "Value2",
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Property2 holds text, so Property1 becomes required, and a null value must fail.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredIfNotNullOrEmptyAttribute_Property1IsNullProperty2IsPopulated()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = null,
                Property2 = "Value2",
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            // Any non-zero count is accepted, and the exact number of errors is not checked.
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// An empty string is treated like null here, so it does not satisfy the requirement.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredIfNotNullOrEmptyAttribute_Property1IsEmptyProperty2IsPopulated()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = string.Empty,
                Property2 = "Value2",
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Property2 is null, so the condition is not triggered, and a populated Property1 stays
        /// valid.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredIfNotNullOrEmptyAttribute_Property1PopulatedProperty2IsNull()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = "Value1",
                Property2 = null,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// An empty Property2 behaves like null, so the requirement is not triggered.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredIfNotNullOrEmptyAttribute_Property1PopulatedProperty2IsEmpty()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = "Value1",
                Property2 = string.Empty,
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
            private string _property1;
            private string _property2;

            /// <summary>
            /// The first argument names the property whose content triggers the requirement and
            /// must match Property2's declared name.
            /// </summary>
            [ValidateRequiredIfNotNullOrEmptyAttribute("Property2", "Property1 is required if Property2 is populated.")]
            public string Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }

            public string Property2
            {
                get { return _property2; }
                set { _property2 = value; }
            }
        }
    }
}
