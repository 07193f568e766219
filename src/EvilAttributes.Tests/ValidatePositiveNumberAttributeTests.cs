using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.ValidatePositiveNumberAttribute class.
    /// </summary>
    [TestClass]
    public class ValidatePositiveNumberAttributeTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a positive number
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidatePositiveNumberAttribute_PropertyIsPositiveTest()
        {
            var entity = new TestEntity();
            // 1 is the smallest positive int, so it passes.
            entity.Property1 = 1;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a negative number
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void ValidatePositiveNumberAttribute_PropertyIsNegativeTest()
        {
            var entity = new TestEntity();
            // -1 fails because Property1 requires a positive number.
            entity.Property1 = -1;

            // Validate.
            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property2, which allows zero, set to zero
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidatePositiveNumberAttribute_PropertyIsZeroTest()
        {
            var entity = new TestEntity();
            // Property1 must be set to a positive value here too, otherwise its default of 0 would
            // fail and hide the result for Property2.
            entity.Property1 = 1;
            // Zero passes only because Property2 was given the allow-zero flag.
            entity.Property2 = 0;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private int _property1;
            private int _property2;

            /// <summary>
            /// Without the flag, zero is not allowed, so an untouched entity fails on this
            /// property.
            /// </summary>
            [ValidatePositiveNumber("Property1 must be a positive number.")]
            public int Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }

            /// <summary>
            /// The true argument lets zero count as valid for this property.
            /// </summary>
            [ValidatePositiveNumber(true, "Property2 must be a positive number, including zero.")]
            public int Property2
            {
                get { return _property2; }
                set { _property2 = value; }
            }
        }
    }
}
