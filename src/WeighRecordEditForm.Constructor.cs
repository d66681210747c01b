/*
 * Holds the edit form's starting state, keeps the record serial number passed to the constructor,
 * and handles a toolbar button that deletes a fixed folder on drive D before closing the form.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class WeighRecordEditForm : ImeForm
    {
        private bool tanchuyichang = true;
        private string DepositSerial = "";
        private bool shoufeijisuan = true;
        private string tishiwenzi = "修改成功！";
        private bool editAllowed = true;
        private string zhongliang = "0";
        private string shijikouliang = "0";
        private string serialNumber = "";
        private string originalUnit = "";
        private string yuanchehao = "";
        private string yuanpinming = "";
        private string originalUnitPrice = "";
        private string yuanjine = "";
        private string originalGrossTime = "";
        private string yuanpizhongshijian = "";

        public WeighRecordEditForm(string serialNumber)
        {
            // The serial is stored before InitializeComponent, so it is already set if component
            // setup reads it.
            this.serialNumber = serialNumber;
            this.InitializeComponent();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Each step has its own empty catch, so a failed delete still lets the form close.
            try
            {
                Form1denglu.main.DeleteFolder("D:\\地磅软件导出EXCEL");
            }
            catch
            {
            }
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        public int kongge(string sss)
        {
            // Returns the index of the first space, or -1 when there is none; a null argument
            // throws.
            return sss.IndexOf(" ");
        }
    }
}
