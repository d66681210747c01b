namespace JALBELIO
{
    /// <summary>
    /// 备注5选择（买卖价）：[0] 名称，[1] 买价，[2] 卖价，[3]、[4] 封顶，[5] 买进皮重，[6] 特殊单价1，[7] 卖出皮重，[8] 特殊单价2
    /// </summary>
    public class bei555 : Liebiaoxuanze
    {
        public bei555(string laizi)
            : base(laizi, "bei5", "name", "选择" + Form1denglu.main.bei5name, "danjia", "danjia2", "fengding", "fengding2", "maijinpizhong", "teshudanjia1", "maichupizhong", "teshudanjia2")
        {
        }
    }
}
