/*
 * Unit tests for a whole-number rule applied to a long and a decimal property. Each test sets one
 * of them, calls IsValid, and checks that ValidationErrors is empty exactly when the entity is
 * valid.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass()]
    public class ValidateWholeNumberAttributeTests
    {
        #region Test entities
        class TestEntity : EvilBaseEntity
        {
            long _property1;

            decimal _property2;

            [ValidateWholeNumberAttribute("Property1 must be a whole number.")]
            public long Property1
            {
                get { return _property1; }
                set { _property1 = value; }
            }

            [ValidateWholeNumberAttribute("Property2 must be a whole number.")]
            public decimal Property2
            {
                get { return _property2; }
                set { _property2 = value; }
            }
        }
        #endregion Test entities

        [TestMethod]
        public void ValidateWholeNumberAttribute_PropertyIsWholeNumberTest()
        {
            var entity = new TestEntity();
            // Property2 keeps its default of 0, a whole number, so only Property1 decides this
            // result.
            entity.Property1 = 100;

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateWholeNumberAttribute_PropertyIsNotWholeNumberTest()
        {
            var entity = new TestEntity();
            // 100.54 has a fractional part of .54, so this must fail; Property1 stays at 0, which
            // is whole, so the error must come from Property2.
            entity.Property2 = 100.54M;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }
    }
}
