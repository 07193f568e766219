using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.ValidateDateOccursOnOrBeforeAttribute class.
    /// </summary>
    /// <remarks>
    /// This class can be used as a template for writing tests for other attribute classes.
    /// </remarks>
    [TestClass]
    public class ValidateDateOccursOnOrBeforeAttributeTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with DateTime1 set to the same date as DateTime2
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateDateOccursOnOrBeforeAttribute_Date1IsOnDate2Test()
        {
            var entity = new TestEntity();
            // Equal dates must pass here, unlike with the strict Before rule.
            entity.DateTime1 = DateTime.Today;
            entity.DateTime2 = DateTime.Today;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with DateTime1 set to a date before DateTime2
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateDateOccursOnOrBeforeAttribute_Date1IsBeforeDate2Test()
        {
            var entity = new TestEntity();
            // One day earlier passes.
            entity.DateTime1 = DateTime.Today.AddDays(-1);
            entity.DateTime2 = DateTime.Today;

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with DateTime1 set to a date after DateTime2
        /// will fail validation.
        /// </summary>
        [TestMethod]
        public void ValidateDateOccursOnOrBeforeAttribute_Date1IsAfterDate2Test()
        {
            var entity = new TestEntity();
            // One day later is the only failing case in this class.
            entity.DateTime1 = DateTime.Today.AddDays(1);
            entity.DateTime2 = DateTime.Today;

            // Validate.
            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private DateTime _dateTime1;
            private DateTime _dateTime2;
            
            /// <summary>
            /// The rule compares against the property named "DateTime2", so the two names must stay
            /// in step.
            /// </summary>
            [ValidateDateOccursOnOrBefore("DateTime2", "DateTime1 must be on or before DateTime2.")]
            public DateTime DateTime1
            {
                get { return _dateTime1; }
                set { _dateTime1 = value; }
            }
            
            public DateTime DateTime2   
            {
                get { return _dateTime2; }
                set { _dateTime2 = value; }
            }
        }
    }
}
