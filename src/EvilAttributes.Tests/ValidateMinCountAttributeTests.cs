/*
 * Unit tests for a minimum-count rule on a collection property, where the nested entity requires
 * Collection1 to hold at least 3 items. Each test adds 0, 3, 2 or 4 strings, calls IsValid, and
 * checks that ValidationErrors is empty exactly when the entity is valid. Counts below 3 must fail
 * and counts of 3 or more must pass.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass()]
    public class ValidateMinCountAttributeTests
    {
        #region Test entities
        class TestEntity : EvilBaseEntity
        {
            List<string> _collection1;

            /// <summary>
            /// The limit of 3 is inclusive: the test with exactly three items expects no errors.
            /// </summary>
            [ValidateMinCountAttribute(3, "Collection1 must contain at least 3 items.")]
            public List<string> Collection1
            {
                // Collection1 has no setter, so callers add items through this getter, which
                // creates the list on first read so that Add never meets a null field.
                get
                {
                    if (_collection1 == null) { _collection1 = new List<string>(); }
                    return _collection1;
                }
            }
        }
        #endregion Test entities

        [TestMethod]
        public void ValidateMinCountAttribute_CollectionIsNullTest()
        {
            // Nothing reads Collection1 here, so the backing field is still null unless validation
            // reads the property, in which case the getter hands it an empty list; the test
            // expects this to fail.
            var entity = new TestEntity();

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateMinCountAttribute_CollectionCountEqualsMinCountTest()
        {
            var entity = new TestEntity();
            entity.Collection1.Add("Item1");
            entity.Collection1.Add("Item2");
            entity.Collection1.Add("Item3");

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateMinCountAttribute_CollectionCountIsLessThanMinCountTest()
        {
            var entity = new TestEntity();
            entity.Collection1.Add("Item1");
            entity.Collection1.Add("Item2");

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateMinCountAttribute_CollectionCountIsGreaterThanMinCountTest()
        {
            var entity = new TestEntity();
            entity.Collection1.Add("Item1");
            entity.Collection1.Add("Item2");
            entity.Collection1.Add("Item3");
            entity.Collection1.Add("Item4");

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }
    }
}
