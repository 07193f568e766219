/*
 * Unit tests for a date-ordering rule. A nested entity derived from EvilBaseEntity marks DateTime1
 * with ValidateDateOccursOnOrAfterAttribute, which points at DateTime2. Each test sets both dates,
 * calls IsValid, and then checks that ValidationErrors is empty exactly when IsValid returned
 * true. The three cases are equal dates, DateTime1 one day earlier, and DateTime1 one day later,
 * and only the earlier case must fail.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass()]
    public class ValidateDateOccursOnOrAfterAttributeTests
    {
        #region Test entities
        class TestEntity : EvilBaseEntity
        {
            DateTime _dateTime1;

            DateTime _dateTime2;

            /// <summary>
            /// The compared property is named by the string "DateTime2", so renaming that property
            /// without changing this string leaves the attribute naming a member that no longer
            /// exists.
            /// </summary>
            [ValidateDateOccursOnOrAfterAttribute("DateTime2", "DateTime1 must be on or after DateTime2.")]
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
        #endregion Test entities

        [TestMethod]
        public void ValidateDateOccursOnOrAfterAttribute_Date1IsOnDate2Test()
        {
            var entity = new TestEntity();
            // The test expects equal dates to pass, so the rule is inclusive rather than strictly
            // after.
            entity.DateTime1 = DateTime.Today;
            entity.DateTime2 = DateTime.Today;

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateDateOccursOnOrAfterAttribute_Date1IsBeforeDate2Test()
        {
            var entity = new TestEntity();
            // Yesterday against today is the only ordering these tests expect to fail.
            entity.DateTime1 = DateTime.Today.AddDays(-1);
            entity.DateTime2 = DateTime.Today;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateDateOccursOnOrAfterAttribute_Date1IsAfterDate2Test()
        {
            var entity = new TestEntity();
            entity.DateTime1 = DateTime.Today.AddDays(1);
            entity.DateTime2 = DateTime.Today;

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
    }
}
