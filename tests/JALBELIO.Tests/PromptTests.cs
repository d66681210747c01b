using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    public class PromptTests
    {
        [Fact]
        public void JinDaxie_writes_money_in_capitals()
        {
            Assert.Equal("壹仟贰佰叁拾肆元伍角陆分", JinDaxie.ConvertSum("1234.56"));
            Assert.Equal("壹佰元整", JinDaxie.ConvertSum("100"));
            Assert.Equal("壹拾元零伍分", JinDaxie.ConvertSum("10.05"));
            Assert.Equal("伍角整", JinDaxie.ConvertSum("0.5"));
            Assert.Equal("零元整", JinDaxie.ConvertSum("0"));
            Assert.Equal("负叁元整", JinDaxie.ConvertSum("-3"));
            Assert.Equal("壹萬贰仟元整", JinDaxie.ConvertSum("12000"));
            Assert.Equal("", JinDaxie.ConvertSum("abc"));
        }
    }
}
