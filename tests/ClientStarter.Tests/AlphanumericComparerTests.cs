/*
 * Checks that AlphanumericComparer orders version-like names by numeric value rather than
 * character by character.
 */
using System.Collections.Generic;
using Xunit;

namespace ClientStarter.Tests
{
    public class AlphanumericComparerTests
    {
        [Fact]
        public void SortsNumericPartsAsNumbersAndPrefixesFirst()
        {
            var names = new List<string> { "app-1.10.0", "app-1.9.0", "app-1.2.0" };
            names.Sort(new AlphanumericComparer());
            Assert.Equal(new[] { "app-1.2.0", "app-1.9.0", "app-1.10.0" }, names);

            var comparer = new AlphanumericComparer();
            // A name that is a prefix of a longer one sorts first, in either argument order.
            Assert.True(comparer.Compare("app-1", "app-1.0") < 0);
            Assert.True(comparer.Compare("app-1.0", "app-1") > 0);
        }
    }
}
