using Ac.Mui;
using Xunit;

namespace TorraBex.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void GetString_falls_back_to_the_default_for_a_key_the_table_lacks()
        {
            Assert.Equal("Other.", Localization.GetString("labelNoSuchKey", "Other."));
        }
    }
}
