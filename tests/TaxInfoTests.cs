/*
 * Uses reflection to check that each public TaxInfo property starts null and, after all are set,
 * reads back its own distinct string.
 */
using System.Linq;
using com1005;
using Xunit;

namespace com1005.Tests
{
    public class TaxInfoTests
    {
        [Fact]
        public void EveryPropertyStartsNullAndKeepsItsOwnValue()
        {
            var info = new TaxInfo();
            var properties = typeof(TaxInfo).GetProperties();
            Assert.Contains(properties, p => p.Name == "plateVersion");
            foreach (var p in properties)
            {
                Assert.Null(p.GetValue(info));
                p.SetValue(info, "value of " + p.Name);
            }
            // Checking only after every set catches properties that share storage.
            Assert.Equal(properties.Select(p => "value of " + p.Name), properties.Select(p => (string)p.GetValue(info)));
        }
    }
}
