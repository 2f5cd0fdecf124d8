/*
 * Pins the database-style helpers and the company file name mapping; DbCharIndex and DbSubString
 * count from 1 and return 0 or an empty string instead of throwing.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.BusinessLayer.Framework.Utilities;
using VALNEVIK.Huxley.Core.Core;
using VALNEVIK.Huxley.Core.Extensions;
using VALNEVIK.Huxley.Core.Utilities;
using VALNEVIK.Huxley.DataAccessLayer.Core.Server;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    public class DatabaseStyleHelperTests {
        [Fact]
        public void HelpersAnswerAsTheDatabaseWould() {
            Assert.Equal(3, "abc".DbCharIndex("c"));
            // Start 2 skips the first 'a', so the next one, at position 4, is found.
            Assert.Equal(4, "abcabc".DbCharIndex("a", 2));
            // Start 2 with length 3 over "abcdef" yields characters 2 to 4.
            Assert.Equal("bcd", "abcdef".DbSubString(2, 3));
            // Only keys that occur once survive: 1 appears twice and is dropped.
            Assert.Equal(new[] { 2, 3 }, new[] { 1, 2, 1, 3 }.SelectUniqueKeys(x => x).OrderBy(x => x));
            Assert.NotEqual(BusinessEventLifeCycleUidHelper.GetNewId(), BusinessEventLifeCycleUidHelper.GetNewId());
            Assert.Equal(0, new CompanyFileVersion(2026, 4, null, 61).FeatureSetMask);
        }

        [Fact]
        public void CharIndexIsZeroWhenNothingIsFound() {
            Assert.Equal(0, "abc".DbCharIndex("x"));
            Assert.Equal(0, "".DbCharIndex("a"));
        }

        /// <summary>
        /// Out-of-range input is clipped: start 0 with length 3 gives only "ab", as position 0 uses
        /// up one of the three, and start -3 with length 2 ends before position 1.
        /// </summary>
        [Theory]
        [InlineData(0, 3, "ab")]
        [InlineData(5, 2, "")]
        [InlineData(3, 10, "cd")]
        [InlineData(-3, 2, "")]
        public void SubStringClipsToTheString(int start, int length, string expected) {
            Assert.Equal(expected, "abcd".DbSubString(start, length));
        }
    }

    public class DatabaseInformationHelperTests {
        /// <summary>
        /// Order matters: CLOUD: wins despite its "*", then "*" means network; .mdf is LocalDB only
        /// with SQL Express allowed, else CE like .myox.
        /// </summary>
        [Theory]
        [InlineData("CLOUD:https://files/abc*:1", false, typeof(HuxleyCirrusDatabaseInformation))]
        [InlineData(@"SERVER*C:\Files\Clearwater.mdf", true, typeof(NetworkModeDatabaseInformation))]
        [InlineData(@"C:\Files\Clearwater.mdf", true, typeof(HuxleyLocalDBDatabaseInformation))]
        [InlineData(@"C:\Files\Clearwater.mdf", false, typeof(HuxleyCEDatabaseInformation))]
        [InlineData(@"C:\Files\Clearwater.myox", true, typeof(HuxleyCEDatabaseInformation))]
        public void TheNameShapePicksTheConnectionKind(string name, bool sqlExpressAllowed, Type expected) {
            var info = DatabaseInformationHelper.GetDatabaseInformation(name, sqlExpressAllowed);

            Assert.IsType(expected, info);
        }

        [Fact]
        public void AnUnexpectedNameIsRefused() {
            // A name with no recognized prefix, marker or extension throws
            // NotImplementedException.
            Assert.Throws<NotImplementedException>(() => DatabaseInformationHelper.GetDatabaseInformation("Clearwater", true));
        }
    }
}
