using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    /// <summary>
    /// Verifies functional correctness of the EvilAttributes.ValidateMaxCountAttribute class.
    /// </summary>
    /// <remarks>
    /// This class can be used as a template for writing tests for other attribute classes.
    /// </remarks>
    [TestClass]
    public class ValidateMaxCountAttributeTests
    {
        /// <summary>
        /// Verifies that a TestEntity object with Collection1 set to null
        /// will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxCountAttribute_CollectionIsNullTest()
        {
            // The getter never returns null, so despite this test's name, validation actually sees
            // an empty list with a count of 0.
            var entity = new TestEntity();

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Collection1 set to a collection with a number of items
        /// equal to MaxCount will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxCountAttribute_CollectionCountEqualsMaxCountTest()
        {
            var entity = new TestEntity();
            entity.Collection1.Add("Item1");
            entity.Collection1.Add("Item2");
            // Three items equals the limit of 3, so the bound is inclusive.
            entity.Collection1.Add("Item3");

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Collection1 set to a collection with a number of items
        /// less than MaxCount will pass validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxCountAttribute_CollectionCountIsLessThanMaxCountTest()
        {
            var entity = new TestEntity();
            entity.Collection1.Add("Item1");
            // Two items is under the limit of 3.
            entity.Collection1.Add("Item2");

            // Validate.
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        /// <summary>
        /// Verifies that a TestEntity object with Collection1 set to a collection with a number of items
        /// greater than MaxCount will fail validation.
        /// </summary>
        [TestMethod]
        public void ValidateMaxCountAttribute_CollectionCountIsGreaterThanMaxCountTest()
        {
            var entity = new TestEntity();
            entity.Collection1.Add("Item1");
            entity.Collection1.Add("Item2");
            entity.Collection1.Add("Item3");
            // A fourth item goes over the limit of 3, so validation must fail.
            entity.Collection1.Add("Item4");

            // Validate.
            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        /// <summary>
        /// Represents a business entity class for use in testing.
        /// </summary>
        private class TestEntity : EvilBaseEntity
        {
            private List<string> _collection1;

            /// <summary>
            /// The number 3 is the maximum number of items allowed, and the tests add items up to
            /// and past it.
            /// </summary>
            [ValidateMaxCount(3, "Collection1 must not contain more than 3 items.")]
            public List<string> Collection1
            {
                get
                {
                    // The list is created the first time it is read, so callers can Add without a
                    // setter and never get null.
                    if (_collection1 == null)
                    {
                        _collection1 = new List<string>();
                    }

                    return _collection1;
                }
            }
        }
    }
}
