using System;
using System.Collections.Generic;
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
        /// The rules of an overridden property and of a private property that a base class declares
        /// are checked on a derived entity.
        /// </summary>
        [TestMethod]
        public void EvilValidator_RulesOfBaseClassMembersTest()
        {
            var entity = new TestEntityDerived();

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Contains("Name is required."), "The overridden property's rule was not checked.");
            Assert.IsTrue(entity.ValidationErrors.Contains("Code is required."), "The base class's private property was not checked.");
        }

        /// <summary>
        /// The count rules count a collection that is not a non-generic ICollection.
        /// </summary>
        [TestMethod]
        public void ValidateCountAttributes_HashSetTest()
        {
            var entity = new TestEntityWithHashSet();
            entity.Tags = new HashSet<string> { "a", "b", "c" };

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.AreEqual(1, entity.ValidationErrors.Count, "ValidationErrors did not hold one message.");
            Assert.AreEqual("Tags has a max count of 2.", entity.ValidationErrors[0], "ValidationErrors held another message.");
        }

        /// <summary>
        /// An empty nullable date has nothing to compare, and passes.
        /// </summary>
        [TestMethod]
        public void ValidateDateOccursAfterAttribute_EmptyNullableTest()
        {
            var entity = new TestEntityWithNullableDate();
            entity.Ordered = DateTime.Today;
            entity.Shipped = null;

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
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
        /// Declares a rule on a virtual property and on a private property.
        /// </summary>
        private class TestEntityBase : EvilBaseEntity
        {
            [ValidateRequired("Code is required.")]
            private string Code { get; set; }

            [ValidateRequired("Name is required.")]
            public virtual string Name { get; set; }
        }

        /// <summary>
        /// Overrides the property without repeating its rule.
        /// </summary>
        private class TestEntityDerived : TestEntityBase
        {
            public override string Name { get; set; }
        }

        /// <summary>
        /// Holds a collection that only the generic collection interfaces describe.
        /// </summary>
        private class TestEntityWithHashSet : EvilBaseEntity
        {
            [ValidateMinCount(1, "Tags has a min count of 1.")]
            [ValidateMaxCount(2, "Tags has a max count of 2.")]
            public HashSet<string> Tags;
        }

        /// <summary>
        /// Holds a date that may be left empty.
        /// </summary>
        private class TestEntityWithNullableDate : EvilBaseEntity
        {
            public DateTime Ordered;

            [ValidateDateOccursAfter("Ordered", "Shipped must be after Ordered.")]
            public DateTime? Shipped;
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
