/*
 * Unit tests for a minimum-length rule on a string, where the nested entity requires Property1 to
 * have at least 5 characters. Each test sets one value, calls IsValid, and checks that
 * ValidationErrors is empty exactly when the entity is valid. Lengths 5 and 38 must pass, while
 * length 3, the empty string and null must fail.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass()]
    public class ValidateMinLengthAttributeTests
    {
        #region Test entities
        class TestEntity : EvilBaseEntity
        {
            string _property1;
            
            [ValidateMinLengthAttribute(5, "Property1 has a minimum length of 5.")]
            public string Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }
        }
        #endregion Test entities

        [TestMethod]
        public void ValidateMinLengthAttribute_PropertyEqualsMinLengthTest()
        {
            var entity = new TestEntity();
            // "ABCDE" has exactly 5 characters, so this test pins the limit as inclusive.
            entity.Property1 = "ABCDE";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateMinLengthAttribute_PropertyIsGreaterThanMinLengthTest()
        {
            var entity = new TestEntity();
            entity.Property1 = "ThisStringLengthIsGreaterThanMinLength";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateMinLengthAttribute_PropertyIsLessThanMinLengthTest()
        {
            var entity = new TestEntity();
            // "ABC" has length 3, two short of the minimum.
            entity.Property1 = "ABC";

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateMinLengthAttribute_PropertyIsNullTest()
        {
            var entity = new TestEntity();
            // Null has no length at all, and the test expects it to count as too short rather than
            // be skipped.
            entity.Property1 = null;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateMinLengthAttribute_PropertyIsEmptyTest()
        {
            var entity = new TestEntity();
            // An empty string has length 0, which is below 5.
            entity.Property1 = string.Empty;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }
    }
}
