/*
 * Unit tests for ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute, which forbids text in the
 * string Property1 while the string Property2 holds text, on a private EvilBaseEntity subclass.
 * Each test sets both strings through an object initializer, calls IsValid(), and checks that
 * ValidationErrors is empty exactly when the entity is valid. The nine tests cover every pairing
 * of null, empty and populated on the two properties. Only the pair where both hold text is
 * expected to fail, so null and empty are interchangeable on either side.
 */
namespace EvilAttributes.Tests
{
    using EvilAttributes;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Contains portable unit tests for EvilAttributes.ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute.
    /// </summary>
    [TestClass]
    public class ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttributeTests
    {
        /// <summary>
        /// Property2 holds text, which triggers the rule, and Property1 is null, which satisfies
        /// it.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsNullProperty2IsPopulatedTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = null,
                Property2 = "Value2",
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// This is the same trigger as the null case, and an empty Property1 also satisfies the
        /// rule.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsEmptyProperty2IsPopulatedTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = string.Empty,
                Property2 = "Value2",
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// This is the single failing combination: with "Value1" and "Value2" both present,
        /// Property1 breaks the requirement to be null or empty.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsPopulatedProperty2IsPopulatedTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = "Value1",
                Property2 = "Value2",
            };

            // Verify
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            // Only a non-zero error count is checked, not how many errors there are or what their
            // messages say.
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// A null Property2 leaves the rule untriggered, so a populated Property1 is allowed.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsPopulatedProperty2IsNullTest()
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
        /// An empty Property2 is treated like null, so the rule stays untriggered and a populated
        /// Property1 passes.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsPopulatedProperty2IsEmptyTest()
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
        /// Neither property holds text, so nothing triggers the rule and nothing breaks it.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsNullProperty2IsNullTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = null,
                Property2 = null,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Null and empty together pass, which confirms that an empty Property2 does not trigger
        /// the rule even when Property1 also has no text.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsNullProperty2IsEmptyTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = null,
                Property2 = string.Empty,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// When both are empty, neither side counts as populated, so the entity is valid.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsEmptyProperty2IsEmptyTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = string.Empty,
                Property2 = string.Empty,
            };

            // Verify
            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// This mirrors the null-and-empty case with the sides swapped, and the entity is still
        /// valid.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute_Property1IsEmptyProperty2IsNullTest()
        {
            // Setup
            TestEntity testEntity = new TestEntity
            {
                Property1 = string.Empty,
                Property2 = null,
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
            /// <summary>
            /// These are plain backing fields and the properties add no logic, so validation sees
            /// exactly the assigned values, including null.
            /// </summary>
            private string _property1;
            private string _property2;

            /// <summary>
            /// Property2 is named by string, and this must stay in step with that property's
            /// declaration; the message states the rule the check enforces.
            /// </summary>
            [ValidateRequiredNullOrEmptyIfNotNullOrEmptyAttribute("Property2", "Property1 must be null or empty if Property2 is populated.")]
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
