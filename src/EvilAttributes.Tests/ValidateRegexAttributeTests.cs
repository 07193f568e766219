/*
 * Unit tests for a regular-expression rule, using three nested entities that each mark one string
 * property with ValidateRegexAttribute and a different pattern: zip code, email address and GUID.
 * Every test sets the property, calls IsValid, and checks that ValidationErrors is empty exactly
 * when the entity is valid. Each group has at least one matching value that must pass and at least
 * one non-matching value that must fail. Each group also expects null and the empty string to
 * fail.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace EvilAttributes.Tests
{
    [TestClass()]
    public class ValidateRegexAttributeTests
    {
        #region Test entities
        class TestEntityZipCode : EvilBaseEntity
        {
            /// <summary>
            /// The pattern takes five digits, then optionally a separator (hyphen, space or slash,
            /// itself optional) followed by four more digits, and the ^ and $ anchors reject
            /// anything before or after; for example "43210-1234" matches as 43210, "-", 1234.
            /// </summary>
            const string zipCodePattern = @"^[0-9]{5}([- /]?[0-9]{4})?$";

            string _zipCode;

            [ValidateRegexAttribute(zipCodePattern, "Zip code does not match regular expression.")]
            public string ZipCode
            {
                get { return _zipCode; }
                set { _zipCode = value; }
            }
        }

        class TestEntityEmail : EvilBaseEntity
        {
            /// <summary>
            /// The part before @ must start and end with a letter or digit, with hyphens, dots and
            /// word characters allowed between. The domain is one or more labels of at least two
            /// characters, each starting and ending with a letter or digit and followed by a dot,
            /// then a final label of 2 to 9 letters.
            /// </summary>
            const string emailPattern = @"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";

            string _email;

            [ValidateRegexAttribute(emailPattern, "Email does not match regular expression.")]
            public string Email
            {
                get { return _email; }
                set { _email = value; }
            }
        }

        class TestEntityGuid : EvilBaseEntity
        {
            /// <summary>
            /// The pattern takes an optional opening brace, then hexadecimal groups of 8, 4, 4, 4
            /// and 12 digits joined by hyphens, then an optional closing brace; upper and lower
            /// case hex digits both match.
            /// </summary>
            const string guidPattern = @"^(\{){0,1}[0-9a-fA-F]{8}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{12}(\}){0,1}$";

            string _guid;

            [ValidateRegexAttribute(guidPattern, "Guid does not match regular expression.")]
            public string Guid
            {
                get { return _guid; }
                set { _guid = value; }
            }
        }
        #endregion Test entities

        #region Tests - ZipCode

        [TestMethod]
        public void ValidateRegexAttribute_ZipCodeMatchesRegexTest1()
        {
            // Five digit zip code
            var entity = new TestEntityZipCode();
            entity.ZipCode = "43210";
            
            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_ZipCodeMatchesRegexTest2()
        {
            // Nine digit zip code separated by hyphen
            var entity = new TestEntityZipCode();
            entity.ZipCode = "43210-1234";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_ZipCodeMatchesRegexTest3()
        {
            // Nine digit zip code not separated by hyphen
            var entity = new TestEntityZipCode();
            // The separator group is optional, so nine digits in a row still match as 43210
            // followed by 1234.
            entity.ZipCode = "432101234";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_ZipCodeDoesNotMatchRegexTest()
        {
            var entity = new TestEntityZipCode();
            // This fails at the second character, since the pattern needs five digits in a row
            // from the start.
            entity.ZipCode = "1a-*(&_@#$C";

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_ZipCodeIsNullTest()
        {
            var entity = new TestEntityZipCode();
            // The test expects null to fail just like a non-matching value.
            entity.ZipCode = null;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_ZipCodeIsEmptyTest()
        {
            var entity = new TestEntityZipCode();
            // An empty string cannot match, because the pattern needs at least five digits.
            entity.ZipCode = string.Empty;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        #endregion Tests - ZipCode

        #region Tests - Email

        [TestMethod]
        public void ValidateRegexAttribute_EmailMatchesRegexTest()
        {
            var entity = new TestEntityEmail();
            entity.Email = "name@company.com";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_EmailDoesNotMatchRegexTest()
        {
            var entity = new TestEntityEmail();
            // After @ the pattern needs a label starting with a letter or digit, so the dot that
            // follows @ here makes the match fail.
            entity.Email = "name@.com";

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_EmailIsNullTest()
        {
            var entity = new TestEntityEmail();
            entity.Email = null;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_EmailIsEmptyTest()
        {
            var entity = new TestEntityEmail();
            entity.Email = string.Empty;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        #endregion Tests - Email

        #region Tests - Guid

        [TestMethod]
        public void ValidateRegexAttribute_GuidMatchesRegexTest()
        {
            var entity = new TestEntityGuid();
            entity.Guid = "5594a1a5-e2b7-4d2b-8fda-726554a811b7";

            Assert.IsTrue(entity.IsValid(), "Entity failed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count == 0, "ValidationErrors was not empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_GuidDoesNotMatchRegexTest()
        {
            // Does not contain hyphens
            var entity = new TestEntityGuid();
            // These are the same 32 hex digits as the matching case, but the pattern requires a
            // hyphen after the first eight, so the ninth character fails.
            entity.Guid = "5594a1a5e2b74d2b8fda726554a811b7";

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_GuidIsNullTest()
        {
            var entity = new TestEntityGuid();
            entity.Guid = null;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        [TestMethod]
        public void ValidateRegexAttribute_GuidIsEmptyTest()
        {
            var entity = new TestEntityGuid();
            // Empty fails the pattern, which needs at least 32 hex digits.
            entity.Guid = string.Empty;

            Assert.IsFalse(entity.IsValid(), "Entity passed validation.");
            Assert.IsTrue(entity.ValidationErrors.Count > 0, "ValidationErrors was empty.");
        }

        #endregion Tests - Guid
    }
}
