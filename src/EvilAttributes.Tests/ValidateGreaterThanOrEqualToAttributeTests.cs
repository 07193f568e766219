using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.ValidateGreaterThanOrEqualToAttribute class.
    /// </summary>
    /// <remarks>
    /// This class can be used as a template for writing tests for other attribute classes.
    /// </remarks>
    [TestClass]
    public class ValidateGreaterThanOrEqualToAttributeTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a number greater than Property2
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateGreaterThanOrEqualToAttribute_Property1IsGreaterThanProperty2Test()
        {
            var entity = new TestEntity();
            // 11 against 10 checks the strictly greater case.
            entity.Property1 = 11;
            entity.Property2 = 10;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a number less than Property2
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void ValidateGreaterThanOrEqualToAttribute_Property1IsLessThanProperty2Test()
        {
            var entity = new TestEntity();
            // 10 against 11 is the only failing case in this class.
            entity.Property1 = 10;
            entity.Property2 = 11;

            // Validate.
            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a number equal to Property2
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateGreaterThanOrEqualToAttribute_Property1IsEqualToProperty2Test()
        {
            var entity = new TestEntity();
            // Equal values must pass, which shows the comparison is inclusive.
            entity.Property1 = 10;
            entity.Property2 = 10;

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
            /// Property2 is named by a string, and its value is the lower bound for Property1.
            /// </summary>
            [ValidateGreaterThanOrEqualTo("Property2", "Property1 must be greater than or equal to Property2.")]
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
