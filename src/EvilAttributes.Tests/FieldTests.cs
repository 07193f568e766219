/*
 * Tests that comparison rules attached as attributes to an entity's fields are enforced, for both
 * public and private fields. Each test sets two integers, calls IsValid, then checks that
 * ValidationErrors agrees with the result. Greater-than passes, while less-than and equal both
 * fail, so the tests expect strict comparisons.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass]
    public class FieldTests
    {
        /// <summary>
        /// The amount1 is less than value in amount2.
        /// </summary>
        [TestMethod]
        public void PublicField_Amount1IsLessThanAmount2Test()
        {
            var testEntity = new TestEntityWithPublicFields
            {
                Amount1 = 5,
                Amount2 = 6
            };

            // With 5 and 6, 5 > 6 is false, so both rules on the entity should fail.
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            // The error list is read only after IsValid, so the test expects that call to have
            // filled it.
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// The amount1 is greater than value in amount2.
        /// </summary>
        [TestMethod]
        public void PublicField_Amount1IsGreaterThanAmount2Test()
        {
            var testEntity = new TestEntityWithPublicFields
            {
                Amount1 = 6,
                Amount2 = 5
            };

            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            // A passing entity must leave the error list empty, not only return true.
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// The amount1 is equal to value in amount2.
        /// </summary>
        [TestMethod]
        public void PublicField_Amount1IsEqualToAmount2Test()
        {
            var testEntity = new TestEntityWithPublicFields
            {
                Amount1 = 5,
                Amount2 = 5
            };

            // Equal values, 5 and 5, must fail, because neither 5 > 5 nor 5 < 5 holds.
            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// The amount1 is less than value in amount2.
        /// </summary>
        [TestMethod]
        public void PrivateField_Amount1IsLessThanAmount2Test()
        {
            // The private entity takes its values through its constructor, since its fields cannot
            // be set from outside.
            var testEntity = new TestEntityWithPrivateFields(5, 6);

            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// The amount1 is greater than value in amount2.
        /// </summary>
        [TestMethod]
        public void PrivateField_Amount1IsGreaterThanAmount2Test()
        {
            var testEntity = new TestEntityWithPrivateFields(6, 5);

            Assert.IsTrue(testEntity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// The amount1 is equal to value in amount2.
        /// </summary>
        [TestMethod]
        public void PrivateField_Amount1IsEqualToAmount2Test()
        {
            var testEntity = new TestEntityWithPrivateFields(5, 5);

            Assert.IsFalse(testEntity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(testEntity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Each field carries the opposite rule from its partner, so one wrong pair breaks both
        /// rules.
        /// </summary>
        private class TestEntityWithPublicFields : EvilBaseEntity
        {
            /// <summary>
            /// The string names the other member to compare against; renaming Amount2 without
            /// updating it would leave the rule pointing at nothing.
            /// </summary>
            [ValidateGreaterThan("Amount2", "Amount1 must be greater than Amount2.")]
            public int Amount1;

            [ValidateLessThan("Amount1", "Amount2 must be less than Amount1.")]
            public int Amount2;
        }

        private class TestEntityWithPrivateFields : EvilBaseEntity
        {
            public TestEntityWithPrivateFields(int amount1, int amount2)
            {
                this._amount1 = amount1;
                this._amount2 = amount2;
            }

            /// <summary>
            /// The rule names a private field, so the validation must find non-public fields by
            /// name for these tests to pass.
            /// </summary>
            [ValidateGreaterThan("_amount2", "_amount1 must be greater than _amount2.")]
            private int _amount1;

            [ValidateLessThan("_amount1", "_amount2 must be less than _amount1.")]
            private int _amount2;
        }
    }
}
