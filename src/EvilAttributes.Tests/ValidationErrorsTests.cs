using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies what ValidationErrors holds, and the paths of the rules that the other tests leave
    /// out.
    /// </summary>
    [TestClass]
    public class ValidationErrorsTests
    {
        /// <summary>
        /// A failed rule leaves exactly its own message; once the value is mended, the next call
        /// passes and leaves no message from the call before.
        /// </summary>
        [TestMethod]
        public void ValidationErrors_HoldsFailedRuleMessageOnlyUntilMendedTest()
        {
            var entity = new TestEntity();
            entity.Name = null;
            entity.Quantity = 1;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.AreEqual(1, entity.ValidationErrors.Count, "ValidationErrors did not hold one message.");
            Assert.AreEqual("Name is required.", entity.ValidationErrors[0], "ValidationErrors held another message.");

            entity.Name = "Widget";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.AreEqual(0, entity.ValidationErrors.Count, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Zero fails a positive-number rule that was not told to allow it.
        /// </summary>
        [TestMethod]
        public void ValidatePositiveNumberAttribute_ZeroWithoutAllowZeroTest()
        {
            var entity = new TestEntity();
            entity.Name = "Widget";
            entity.Quantity = 0;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.AreEqual("Quantity must be positive.", entity.ValidationErrors[0], "ValidationErrors held another message.");
        }

        /// <summary>
        /// A rule that names a member the entity does not have is reported, not passed.
        /// </summary>
        [TestMethod]
        public void EvilValidator_OtherMemberIsMissingTest()
        {
            var validator = new EvilValidator(new TestEntityWithMissingMember());

            Assert.ThrowsExactly<ArgumentException>(() => validator.IsValid(), "A missing member was not reported.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private string _name;
            private int _quantity;

            [ValidateRequired("Name is required.")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [ValidatePositiveNumber("Quantity must be positive.")]
            public int Quantity
            {
                get { return _quantity; }
                set { _quantity = value; }
            }
        }

        /// <summary>
        /// Names a member that is not declared, as a renamed member would leave the rule.
        /// </summary>
        private class TestEntityWithMissingMember
        {
            [ValidateGreaterThan("Amount2", "Amount1 must be greater than Amount2.")]
            public int Amount1 = 1;
        }
    }
}
