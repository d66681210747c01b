/*
 * Handles key presses on the form so that, for one fixed login name, repeated presses of F10, F11
 * or F12 reveal hidden controls. All three keys share the counter xxxx. A menu item closes the
 * form.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace JALBELIO
{
    public partial class Duoji :ImeForm
    {

        private void Duoji_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F10 and F11 act only when the logged-in name equals this literal; other users change
            // nothing here.
            if (Form1denglu.main.name=="管理员")
            {
                if (e.KeyCode == Keys.F10)
                {
                    // Every press bumps the shared counter until it passes 20. Starting from 0,
                    // presses 1 through 21 raise it to 21, and the 22nd press makes the fields
                    // editable and resets it.
                    if (xxxx >20)
                    {
                        xxxx = 0;
                        label23.Visible = true;
                        label24.Visible = true;
                        label25.Visible = true;
                        textBox23.Visible = true;
                        textBox24.Visible = true;
                        textBox25.Visible = true;
                        textBox23.ReadOnly = false;
                        textBox24.ReadOnly = false;
                        textBox25.ReadOnly = false;
                        button19.Visible = true;
                    }
                    else
                        xxxx++;
                }
                // This uses the same counter as F10, so presses of the two keys add up together.
                if (e.KeyCode == Keys.F11)
                {
                    if (xxxx > 20)
                    {
                        xxxx = 0;

                        label30.Visible = false;
                        groupBox2.Visible = true;
                        textBox18.Visible = true;
                        textBox19.Visible = true;
                        label14.Visible = true;
                        label15.Visible = true;
                    }
                    else
                        xxxx++;
                }
            }
            if (e.KeyCode == Keys.F12 && Form1denglu.main.name=="管理员")
            {
                // Every administrator F12 press does this, even before the count passes 20.
                textBox19.Text = "000";
                button2.Visible = true;
                // This also shares xxxx, so earlier F10 or F11 presses shorten the count.
                if (xxxx > 20)
                {
                    xxxx = 0;
                    button16.Visible = true;
                    button14.Visible = true;
                    button15.Visible = true;
                }
                else
                    xxxx++;
            }
        }


        private void 关闭窗口ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

    }
}
