using System.Linq;
using WcfServiceLibrary;
using Xunit;

namespace Tests
{
    public class SmokeTests
    {
        [Fact]
        public void EnumRoot()
        {
            var api = Hosts.Connect();
            var r = api.Enum(null, ItemType.All);
            Assert.Null(r.Error);
            Assert.Equal(new[] { "zonerama", "mobilephotos", "facebook", "cloud" }, r.Result.Select(a => a.Id));
        }
    }
}
