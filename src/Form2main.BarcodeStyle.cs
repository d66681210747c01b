using DataDynamics.ActiveReports;

namespace JALBELIO
{
    public partial class Form2main
    {
        /// <summary>
        /// 条码样式: the barcode style for its name ("Code_128_A", "Pdf417", "QRCode"…); an unknown
        /// name gives Code_128_A.
        /// </summary>
        public BarCodeStyle fanhuileixing(string name)
        {
            BarCodeStyle style;
            return System.Enum.TryParse(name, out style) ? style : BarCodeStyle.Code_128_A;
        }
    }
}
