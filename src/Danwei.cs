namespace JALBELIO
{
    /// <summary>
    /// 单位选择：[0] 单位，[1] 预存流水，[2] 规格，[3]–[7] 备注1–备注5，[8] 合同量，[9] 本年累计，[10]–[21] 品名与订价六对，[22] 余款，[23] 余吨
    /// </summary>
    public class Danwei : Liebiaoxuanze
    {
        public Danwei(string laizi)
            : base(laizi, "danwei", "danweiname", "选择" + Form1denglu.main.danweiname, "liushui", "guige", "bei1", "bei2", "bei3", "bei4", "bei5", "hetongliang", "bennianleiji", "pin1", "dan1", "pin2", "dan2", "pin3", "dan3", "pin4", "dan4", "pin5", "dan5", "pin6", "dan6", "yukuan", "yudun")
        {
        }
    }
}
