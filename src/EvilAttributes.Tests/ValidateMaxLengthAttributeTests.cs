using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.ValidateMaxLengthAttribute class.
    /// </summary>
    /// <remarks>
    /// This class can be used as a template for writing tests for other attribute classes.
    /// </remarks>
    [TestClass]
    public class ValidateMaxLengthAttributeTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a string has a length that equals MaxLength
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxLengthAttribute_PropertyEqualsMaxLengthTest()
        {
            var entity = new TestEntity();
            // Ten characters, exactly the limit set by ValidateMaxLength(10), so the bound is
            // inclusive.
            entity.Property1 = "ABCDEFGHIJ";

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
        
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a string has a length that is less than MaxLength
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxLengthAttribute_PropertyIsLessThanMaxLengthTest()
        {
            var entity = new TestEntity();
            // Five characters, well under the limit of 10.
            entity.Property1 = "ABCDE";

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
        
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to null
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxLengthAttribute_PropertyIsNullTest()
        {
            var entity = new TestEntity();
            // A null string has no length, so it is accepted rather than counted as an error.
            entity.Property1 = null;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
        
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to an empty string
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxLengthAttribute_PropertyIsEmptyTest()
        {
            var entity = new TestEntity();
            // An empty string has length 0 and is accepted.
            entity.Property1 = string.Empty;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
        
        /// <summary>
        /// Verifies that a TestEntity object with Property1 set to a string has a length that is greater than MaxLength
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxLengthAttribute_PropertyIsGreaterThanMaxLengthTest()
        {
            var entity = new TestEntity();
            // This string is far longer than the limit of 10 characters, so validation must report
            // an error.
            entity.Property1 = "TheLengthOfThisStringIsGreaterThanMaxLength";

            // Validate.
            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private string _property1;

            /// <summary>
            /// The number 10 is the maximum length allowed, and the first test relies on this
            /// value.
            /// </summary>
            [ValidateMaxLength(10, "Property1 has a max length of 10.")]
            public string Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }
        }
    }
}
