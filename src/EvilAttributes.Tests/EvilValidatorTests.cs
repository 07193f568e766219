using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.EvilValidator class.
    /// </summary>
    [TestClass]
    public class EvilValidatorTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with DateTime1 set to the same date as DateTime2
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void EvilValidator_Date1IsOnDate2Test()
        {
            var entity = new TestEntity();
            entity.DateTime1 = DateTime.Today;
            // With equal dates, both strict rules fail together, so at least one error is
            // expected.
            entity.DateTime2 = DateTime.Today;

            // Validate.
            var validator = new EvilValidator(entity);
            // EvilValidator is given the entity from outside, so TestEntity here does not need to
            // inherit EvilBaseEntity to be validated.
            Assert.IsFalse(validator.IsValid(), "Entity passed validation.");
            Assert.IsTrue(validator.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with DateTime1 set to a date before DateTime2
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void EvilValidator_Date1IsBeforeDate2Test()
        {
            var entity = new TestEntity();
            // Only the After rule on DateTime1 fails here; the Before rule on DateTime2 holds, and
            // one failure is enough to fail validation.
            entity.DateTime1 = DateTime.Today.AddDays(-1);
            entity.DateTime2 = DateTime.Today;

            // Validate.
            var validator = new EvilValidator(entity);
            Assert.IsFalse(validator.IsValid(), "Entity passed validation.");
            Assert.IsTrue(validator.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with DateTime1 set to a date after DateTime2
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void EvilValidator_Date1IsAfterDate2Test()
        {
            var entity = new TestEntity();
            // DateTime1 is one day after DateTime2, so both opposing rules hold and validation
            // passes.
            entity.DateTime1 = DateTime.Today.AddDays(1);
            entity.DateTime2 = DateTime.Today;

            // Validate.
            var validator = new EvilValidator(entity);
            Assert.IsTrue(validator.IsValid(), "Entity failed validation.");
            Assert.IsTrue(validator.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity
        {
            private DateTime _dateTime1;
            private DateTime _dateTime2;

            /// <summary>
            /// The two rules mirror each other, so together they require DateTime1 to be strictly
            /// later than DateTime2.
            /// </summary>
            [ValidateDateOccursAfter("DateTime2", "DateTime1 must be after DateTime2.")]
            public DateTime DateTime1
            {
                get { return _dateTime1; }
                set { _dateTime1 = value; }
            }

            [ValidateDateOccursBefore("DateTime1", "DateTime2 must be before DateTime1.")]
            public DateTime DateTime2
            {
                get { return _dateTime2; }
                set { _dateTime2 = value; }
            }
        }
    }
}
