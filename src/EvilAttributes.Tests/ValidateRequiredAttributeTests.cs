/*
 * Unit tests for a required-value rule on a string, where the nested entity marks Property1 with
 * ValidateRequiredAttribute. Each test sets one value, calls IsValid, and checks that
 * ValidationErrors is empty exactly when the entity is valid. A non-empty string must pass, while
 * null and the empty string must both fail.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass()]
    public class ValidateRequiredAttributeTests
    {
        #region Test entities
        class TestEntity : EvilBaseEntity
        {
            string _property1;

            [ValidateRequiredAttribute("Property1 is required.")]
            public string Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }
        }
        #endregion Test entities

        [TestMethod]
        public void ValidateRequiredAttribute_PropertyIsNotNullAndNotEmptyTest()
        {
            var baseEntity = new TestEntity();
            baseEntity.Property1 = "TestValue1";

            Assert.IsTrue(baseEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(baseEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateRequiredAttribute_PropertyIsNullTest()
        {
            var baseEntity = new TestEntity();
            baseEntity.Property1 = null;

            Assert.IsFalse(baseEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(baseEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRequiredAttribute_PropertyIsEmptyTest()
        {
            var baseEntity = new TestEntity();
            // The test expects an empty string to count as missing, the same as null, not as a
            // supplied value.
            baseEntity.Property1 = string.Empty;
            
            Assert.IsFalse(baseEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(baseEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }
    }
}
