using System;
using System.Collections.Generic;
using BRAREVAN.Common;
using Xunit;

namespace BRAREVAN.Tests
{
    public class RulesTests
    {
        [Fact]
        public void DictionaryExternWritesSortedPairsAndSkipsEmptyOnes()
        {
            var dict = new Dictionary<string, string> { { "b", "2" }, { "a", "1" }, { "c", "" } };
            Assert.Equal("{\"a\":\"1\",\"b\":\"2\"}", dict.ParseToJsonStr());
            Assert.Equal("{}", new Dictionary<string, string>().ParseToJsonStr());
        }
    }
}
