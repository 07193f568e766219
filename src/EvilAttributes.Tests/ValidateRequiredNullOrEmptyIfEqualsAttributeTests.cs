using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.ValidateRequiredNullOrEmptyIfEqualsAttribute class.
    /// </summary>
    /// <remarks>
    /// This class can be used as a template for writing tests for other attribute classes.
    /// </remarks>
    [TestClass]
    public class ValidateRequiredNullOrEmptyIfEqualsAttributeTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to null and Property2 set equal to 'TestValue' 
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsNullProperty2EqualsValueTest()
        {
            // Property2 holds exactly "TestValue", so the rule is active and an unset Property1
            // has to be accepted.
            var entity = new TestEntity();
            entity.Property1 = null;
            entity.Property2 = "TestValue";

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            // Both asserts are kept because IsValid and ValidationErrors are separate results; a
            // pass must also leave no errors behind.
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to an empty string and Property2 set equal to 'TestValue'
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsEmptyProperty2EqualsValueTest()
        {
            var entity = new TestEntity();
            // String.Empty counts the same as null here, so an empty Property1 meets the rule
            // while the trigger value is set.
            entity.Property1 = String.Empty;
            entity.Property2 = "TestValue";

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to null and Property2 set to a value not equal to 'TestValue'
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsNullProperty2DoesNotEqualValueTest()
        {
            var entity = new TestEntity();
            entity.Property1 = null;
            // Any Property2 other than "TestValue" leaves the rule inactive; Property1 is left
            // unset here so this case passes on either count.
            entity.Property2 = "WrongValue";

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to an empty string and Property2 set to a value not equal to 'TestValue'
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsEmptyProperty2DoesNotEqualValueTest()
        {
            var entity = new TestEntity();
            entity.Property1 = String.Empty;
            entity.Property2 = "WrongValue";

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a value and Property2 set to 'TestValue'
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsPopulatedProperty2EqualsValueTest()
        {
            // This is the only case in the class expected to fail: Property1 holds text while
            // Property2 equals the trigger value.
            var entity = new TestEntity();
            entity.Property1 = "SomeValue";
            entity.Property2 = "TestValue";

            // Validate.
            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            // Only a nonzero count is required, so the test does not depend on how many messages
            // one rule adds.
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to null and Property2 set to null
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsNullProperty2IsNullTest()
        {
            // With both properties null, the comparison against "TestValue" must not throw and
            // must treat null as not equal.
            var entity = new TestEntity();
            entity.Property1 = null;
            entity.Property2 = null;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to null and Property2 set to an empty string
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsNullProperty2IsEmptyTest()
        {
            var entity = new TestEntity();
            entity.Property1 = null;
            // An empty Property2 does not match "TestValue", so it does not trigger the rule.
            entity.Property2 = String.Empty;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
        
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a value and Property2 set to null
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsPopulatedProperty2IsNullTest()
        {
            var entity = new TestEntity();
            // With Property2 null, the rule stays inactive, so a populated Property1 must pass.
            entity.Property1 = "SomeValue";
            entity.Property2 = null;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a value and Property2 set to an empty string
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateRequiredNullOrEmptyIfEqualsAttribute_Property1IsPopulatedProperty2IsEmptyTest()
        {
            var entity = new TestEntity();
            // With Property2 empty, the rule stays inactive, so a populated Property1 must pass.
            entity.Property1 = "SomeValue";
            entity.Property2 = String.Empty;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private string _property1;
            private string _property2;

            /// <summary>
            /// The first argument is the name of the other property, read at validation time, so
            /// renaming Property2 without changing this string breaks the rule.
            /// </summary>
            [ValidateRequiredNullOrEmptyIfEquals("Property2", "TestValue", "Property1 must be null or empty if Property2 equals 'TestValue'.")]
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
