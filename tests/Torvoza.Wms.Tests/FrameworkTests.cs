using System.Linq;
using Xunit;

namespace Torvoza.Wms.Tests
{
    public class FrameworkTests : FormTest
    {
        [Fact]
        public void NoOutputColumnChosenShowsTheFormsMessage()
        {
            var form = Open<RptWMS_ShelfStock>();
            Query(form);
            Assert.Equal("请选择输出项目", Message);
        }
    }
}
