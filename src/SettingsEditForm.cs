namespace JALBELIO
{
    /// <summary>
    /// 修改磅单的设置 (管理员): 修改后留档、修改须填原因、允许修改金额
    /// </summary>
    public class SettingsEditForm : Fenggeshezhi
    {
        public SettingsEditForm()
            : base("修改设置", new string[][]
            {
                new string[] { "Color", "xiugailiudang", "修改后留档(记入异常信息)" },
                new string[] { "Color", "xiugaiyuanyin", "修改时须填写原因" },
                new string[] { "Gongsi", "yunxujinebianji", "允许修改金额" },
            })
        {
        }
    }
}
