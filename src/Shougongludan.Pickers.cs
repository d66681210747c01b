/*
 * Fills the form from the danwei row whose danweiname matches comboBox5, opens picker dialogs for
 * comboBox9, comboBox10 and comboBox11 and rebuilds their item lists, and swaps short codes typed
 * into those boxes for full names when Enter is pressed. Every step is gated by "1"/"0" string
 * switches on Form1denglu.main and reads the database through AccessHelper.ExecuteDataTable with
 * Form1denglu.main.SQL. chakehuguanlian writes the fields yucunliushui, hetongyue, hetongliang,
 * bennianleiji and chexingjine, which the rest of the partial class shares.
 * comboBox5_SelectionChangeCommitted sets danweiyixiala and chakehuguanlian clears it. Empty catch
 * blocks swallow failures, so a failed query or parse leaves each field with whatever it held when
 * the exception hit.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

#endregion

namespace JALBELIO {
    public partial class Shougongludan : Shougongjichu {
        /// <summary>
        /// Resets the danwei-linked state, then copies each enabled column of the matching danwei
        /// row into the form and picks a price for textBox10. When comboBox5 is blank, the first
        /// block zeroes the state and the else branch at the end restores textBox22's default
        /// label. For example, a blank name gives yucunliushui "0", hetongyue 0, an empty label23
        /// and textBox22 = danjianame in black. A row-level "订价" price suppresses the fallback
        /// pricing that runs after the loop.
        /// </summary>
        void chakehuguanlian() {
            if (comboBox5.Text.Trim().Length == 0) {
                yucunliushui = "0";
                hetongyue = 0;
                label23.Text = "";
            }

            // The lookup runs only when a name is present and at least one of qiyongguanlian,
            // qiyongyucunkuan or kehuliandanjia is "1"; otherwise control goes to the else branch
            // at the bottom.
            if (comboBox5.Text.Trim().Length > 0 &&
                (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.kehuliandanjia == "1")) {
                // Records whether the last processed row left textBox22 at "订价". When it stays
                // false, the fallback pricing after the loop runs.
                bool danjiatishi = false;
                yucunliushui = "0";
                hetongyue = 0;
                label23.Text = "";
                try {
                    // Most reads below use column positions (0 to 20), so the order of this select
                    // list must not change; only yukuan is read by name. Single quotes in the name
                    // are doubled so the text still forms one string literal.
                    string dwstr =
                        "select liushui,guige,bei1,bei2,bei3,bei4,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei5,hetongliang,bennianleiji,yukuan from danwei where danweiname ='" +
                        comboBox5.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dwdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dwstr);
                    // With several matching rows each one overwrites the fields, so the last row
                    // wins. With no rows nothing here runs, danjiatishi stays false and the
                    // fallback pricing applies.
                    foreach (DataRow dwrow in dwdt.Rows) {
                        // This test accepts any value other than "0", unlike the == "1" tests
                        // around it.
                        if (Form1denglu.main.qiyongyucunkuan != "0") {
                            yucunliushui = dwrow[0].ToString();
                        }

                        if (Form1denglu.main.guanlianguige == "1") {
                            // Underscores are stripped from every linked text copied into the
                            // combo boxes.
                            comboBox6.Text = dwrow[1].ToString().Replace("_", "");
                        }

                        if (Form1denglu.main.guanlianbei1 == "1") {
                            comboBox7.Text = dwrow[2].ToString().Replace("_", "");
                        }

                        if (Form1denglu.main.guanlianbei2 == "1") {
                            comboBox8.Text = dwrow[3].ToString().Replace("_", "");
                        }

                        if (Form1denglu.main.guanlianbei3 == "1" && Form1denglu.main.qiyongbei3 == "1") {
                            comboBox9.Text = dwrow[4].ToString().Replace("_", "");
                        }

                        if (Form1denglu.main.guanlianbei4 == "1" && Form1denglu.main.qiyongbei4 == "1") {
                            comboBox10.Text = dwrow[5].ToString().Replace("_", "");
                        }

                        // Row pricing runs only while chexingjine is 0, comboBox6 is not "代磅收费",
                        // kehuliandanjia is "1" and comboBox4 has text. comboBox4 is matched
                        // against the pin columns at positions 6, 8, 10, 12, 14 and 16, and the
                        // dan column that follows the matching one is copied. For example, a match
                        // on position 10 puts position 11 into textBox10. The first match wins.
                        if (chexingjine == 0 && comboBox6.Text != "代磅收费" && Form1denglu.main.kehuliandanjia == "1" &&
                            comboBox4.Text.Length > 0) {
                            if (comboBox4.Text == dwrow[6].ToString()) {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox10.Text = dwrow[7].ToString();
                            }
                            else if (comboBox4.Text == dwrow[8].ToString()) {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox10.Text = dwrow[9].ToString();
                            }
                            else if (comboBox4.Text == dwrow[10].ToString()) {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox10.Text = dwrow[11].ToString();
                            }
                            else if (comboBox4.Text == dwrow[12].ToString()) {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox10.Text = dwrow[13].ToString();
                            }
                            else if (comboBox4.Text == dwrow[14].ToString()) {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox10.Text = dwrow[15].ToString();
                            }
                            else if (comboBox4.Text == dwrow[16].ToString()) {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox10.Text = dwrow[17].ToString();
                            }
                            else {
                                // When no pin column matches, textBox22 goes back to the default
                                // label in black and textBox10 keeps its current value.
                                textBox22.ForeColor = Color.Black;
                                textBox22.Text = Form1denglu.main.danjianame;
                            }
                        }

                        // The flag follows textBox22 even when the pricing block above was
                        // skipped, so a "订价" left from an earlier call still counts as a row
                        // price.
                        if (textBox22.Text == "订价") {
                            danjiatishi = true;
                        }
                        else {
                            danjiatishi = false;
                        }

                        if (Form1denglu.main.guanlianbei5 == "1" && Form1denglu.main.qiyongbei5 == "1") {
                            comboBox11.Text = dwrow[18].ToString().Replace("_", "");
                        }

                        // Both parses share one try. If hetongliang parses but bennianleiji fails,
                        // for example on an empty column, only hetongliang is updated and
                        // bennianleiji keeps its previous value.
                        try {
                            hetongliang = double.Parse(dwrow[19].ToString());
                            bennianleiji = double.Parse(dwrow[20].ToString());
                        }
                        catch {
                        }

                        // The balance label shows only when qiyongyucunkuan is "1" and the value
                        // is nonzero. For example, yukuan 150.5 shows "余额:150.5", while 0 or a
                        // failed parse leaves hetongyue at 0 and the label empty.
                        try {
                            hetongyue = double.Parse(dwrow["yukuan"].ToString());
                            if (Form1denglu.main.qiyongyucunkuan == "1") {
                                if (hetongyue != 0) {
                                    label23.Text = "余额:" + hetongyue.ToString();
                                }
                                else {
                                    hetongyue = 0;
                                    label23.Text = "";
                                }
                            }
                            else {
                                label23.Text = "";
                            }
                        }
                        catch {
                            hetongyue = 0;
                            label23.Text = "";
                        }
                    }
                }
                catch {
                }

                // Fallback pricing when no row set "订价": textBox22 is reset, then either the guige
                // table or jiancepinpin supplies the price.
                try {
                    if (!danjiatishi) {
                        textBox22.ForeColor = Color.Black;
                        textBox22.Text = Form1denglu.main.danjianame;
                        // With zhijiedanjia "3", guigeduodanjia "0" and text in comboBox6,
                        // chexingjine is cleared and the price comes from guige.danjia for that
                        // name. If no row matches, textBox10 becomes "0".
                        if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" &&
                            comboBox6.Text.Trim().Length > 0) {
                            chexingjine = 0;
                            double danjia = 0;
                            try {
                                string danjiastr = "select danjia from guige where name='" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                                DataTable danjiadt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, danjiastr);
                                foreach (DataRow danjiarow in danjiadt.Rows) {
                                    // With several rows the last one wins. A value that cannot
                                    // convert throws into the catch, and danjia keeps the value
                                    // from an earlier row or 0.
                                    danjia = Convert.ToDouble(danjiarow[0]);
                                }
                            }
                            catch {
                                chexingjine = 0;
                            }

                            textBox10.Text = danjia.ToString();
                        }
                        else if (comboBox4.Text.Trim().Length > 0 && chexingjine == 0 && comboBox6.Text != "代磅收费") {
                            jiancepinpin();
                        }
                    }
                }
                catch {
                }
            }
            else {
                // Reached when the name is blank or all three switches are off; only the price
                // label is reset and textBox10 is left as it is.
                textBox22.ForeColor = Color.Black;
                textBox22.Text = Form1denglu.main.danjianame;
            }

            // Cleared at the end of every call, pairing with the set in
            // comboBox5_SelectionChangeCommitted.
            danweiyixiala = false;
        }


        void button9_Click(object sender, EventArgs e) {
            tanchubei3();
        }

        /// <summary>
        /// Opens the bei3 dialog only when textBox3 has text and receives the chosen value through
        /// fff. If Form1denglu.main.gaibian reads "bei3" afterwards, comboBox9's items are rebuilt
        /// and the marker is changed to "31bei3", so the same marker value does not trigger a
        /// second rebuild.
        /// </summary>
        void tanchubei3() {
            try {
                if (textBox3.Text.Trim().Length > 0) {
                    string fff = "";
                    bei3 f4 = new bei3("mmmmmmmm");
                    f4.ShowDialog(this, ref fff);

                    if (Form1denglu.main.gaibian == "bei3") {
                        Form1denglu.main.gaibian = "31bei3";
                        try {
                            // After clearing, an entry of eight spaces is placed first when
                            // bei3xiala is "1", giving the list a blank choice.
                            comboBox9.Items.Clear();
                            if (Form1denglu.main.bei3xiala == "1") {
                                comboBox9.Items.Remove("        ");
                                comboBox9.Items.Add("        ");
                            }

                            // baobiaott selects the source array, with bei3zu as the default. Each
                            // loop stops before the array's final element, so an array of four
                            // strings adds three items.
                            if (Form1denglu.main.baobiaott == "进货") {
                                for (int ry = 0; ry < Form1denglu.main.bei3zujin.Length - 1; ry++) {
                                    comboBox9.Items.Add(Form1denglu.main.bei3zujin[ry].Trim());
                                }
                            }
                            else if (Form1denglu.main.baobiaott == "销售") {
                                for (int ry = 0; ry < Form1denglu.main.bei3zuxiao.Length - 1; ry++) {
                                    comboBox9.Items.Add(Form1denglu.main.bei3zuxiao[ry].Trim());
                                }
                            }
                            else if (Form1denglu.main.baobiaott == "内倒") {
                                for (int ry = 0; ry < Form1denglu.main.bei3zunei.Length - 1; ry++) {
                                    comboBox9.Items.Add(Form1denglu.main.bei3zunei[ry].Trim());
                                }
                            }
                            else {
                                for (int ry = 0; ry < Form1denglu.main.bei3zu.Length - 1; ry++) {
                                    comboBox9.Items.Add(Form1denglu.main.bei3zu[ry].Trim());
                                }
                            }
                        }
                        catch {
                        }
                    }

                    // In list mode the returned value is removed and added again, so it appears
                    // once at the end and is selected. Otherwise it is only written as text. An
                    // empty or blank return leaves comboBox9 unchanged.
                    if (fff.Trim().Length > 0) {
                        if (Form1denglu.main.bei3xiala == "1") {
                            comboBox9.Items.Remove(fff);
                            comboBox9.Items.Add(fff);
                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(fff);
                        }
                        else {
                            comboBox9.Text = fff;
                        }
                    }

                    // Sets the input method to Hangul and places the caret after the text, as on
                    // every path through these pickers.
                    comboBox9.ImeMode = ImeMode.Hangul;
                    comboBox9.SelectionStart = comboBox9.Text.Length;
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Mirrors tanchubei3 for the bei4 dialog, comboBox10, the bei4 arrays, bei4xiala and the
        /// "bei4" to "31bei4" marker.
        /// </summary>
        void tanchubei4() {
            try {
                if (textBox3.Text.Trim().Length > 0) {
                    string fff = "";
                    bei4 f4 = new bei4("mmmmmmmm");
                    f4.ShowDialog(this, ref fff);

                    if (Form1denglu.main.gaibian == "bei4") {
                        Form1denglu.main.gaibian = "31bei4";
                        try {
                            comboBox10.Items.Clear();
                            if (Form1denglu.main.bei4xiala == "1") {
                                comboBox10.Items.Remove("        ");
                                comboBox10.Items.Add("        ");
                            }

                            if (Form1denglu.main.baobiaott == "进货") {
                                for (int ry = 0; ry < Form1denglu.main.bei4zujin.Length - 1; ry++) {
                                    comboBox10.Items.Add(Form1denglu.main.bei4zujin[ry].Trim());
                                }
                            }
                            else if (Form1denglu.main.baobiaott == "销售") {
                                for (int ry = 0; ry < Form1denglu.main.bei4zuxiao.Length - 1; ry++) {
                                    comboBox10.Items.Add(Form1denglu.main.bei4zuxiao[ry].Trim());
                                }
                            }
                            else if (Form1denglu.main.baobiaott == "内倒") {
                                for (int ry = 0; ry < Form1denglu.main.bei4zunei.Length - 1; ry++) {
                                    comboBox10.Items.Add(Form1denglu.main.bei4zunei[ry].Trim());
                                }
                            }
                            else {
                                for (int ry = 0; ry < Form1denglu.main.bei4zu.Length - 1; ry++) {
                                    comboBox10.Items.Add(Form1denglu.main.bei4zu[ry].Trim());
                                }
                            }
                        }
                        catch {
                        }
                    }

                    if (fff.Trim().Length > 0) {
                        if (Form1denglu.main.bei4xiala == "1") {
                            comboBox10.Items.Remove(fff);
                            comboBox10.Items.Add(fff);
                            comboBox10.SelectedIndex = comboBox10.Items.IndexOf(fff);
                        }
                        else {
                            comboBox10.Text = fff;
                        }
                    }

                    comboBox10.ImeMode = ImeMode.Hangul;
                    comboBox10.SelectionStart = comboBox10.Text.Length;
                }
            }
            catch {
            }
        }

        void button15_Click(object sender, EventArgs e) {
            tanchubei4();
        }

        /// <summary>
        /// Picks the bei5 dialog when bei5jin has one character and bei555 otherwise, and receives
        /// up to 15 strings. fff[0] is the chosen value, and when bei5jin has two characters fff[1]
        /// to fff[8] also set the price. The list always comes from bei5zu, whatever baobiaott
        /// holds.
        /// </summary>
        void tanchubei5() {
            try {
                if (textBox3.Text.Trim().Length > 0) {
                    // Elements start as null and are filled by the dialog through the ref
                    // parameter.
                    string[] fff = new string[15];
                    if (Form1denglu.main.bei5jin.Length == 1) {
                        bei5 f4 = new bei5("mmmmmmmm");
                        f4.ShowDialog(this, ref fff);
                    }
                    else {
                        bei555 f4 = new bei555("mmmmmmmm");
                        f4.ShowDialog(this, ref fff);
                    }

                    if (Form1denglu.main.gaibian == "bei5") {
                        Form1denglu.main.gaibian = "31bei5";
                        try {
                            comboBox11.Items.Clear();
                            if (Form1denglu.main.bei5xiala == "1") {
                                comboBox11.Items.Remove("        ");
                                comboBox11.Items.Add("        ");
                            }

                            for (int ry = 0; ry < Form1denglu.main.bei5zu.Length - 1; ry++) {
                                comboBox11.Items.Add(Form1denglu.main.bei5zu[ry].Trim());
                            }
                        }
                        catch {
                        }
                    }

                    if (fff[0].Trim().Length > 0) {
                        if (Form1denglu.main.bei5xiala == "1") {
                            comboBox11.Items.Remove(fff[0]);
                            comboBox11.Items.Add(fff[0]);
                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(fff[0]);
                        }
                        else {
                            comboBox11.Text = fff[0];
                        }
                    }

                    try {
                        // Pricing by textBox7 against thresholds from the dialog: if comboBox6
                        // contains "买", a textBox7 at or below maijinpizhong gets teshudanjia1,
                        // otherwise fff[1]. For example, 800 against 1000 gives teshudanjia1. "卖"
                        // is tested only when "买" is absent, and uses maichupizhong, teshudanjia2
                        // and fff[2]. A failed conversion of fff[5] to fff[8] skips the whole
                        // block and leaves textBox10 unchanged.
                        if (Form1denglu.main.bei5jin.Length == 2) {
                            maijinpizhong = Convert.ToDouble(fff[5]);
                            teshudanjia1 = Convert.ToDouble(fff[6]);
                            maichupizhong = Convert.ToDouble(fff[7]);
                            teshudanjia2 = Convert.ToDouble(fff[8]);
                            // A blank textBox7 becomes "0", so it compares as 0 and takes the
                            // special price whenever the threshold is 0 or more.
                            if (textBox7.Text.Trim().Length == 0) {
                                textBox7.Text = "0";
                            }

                            if (comboBox6.Text.Contains("买")) {
                                try {
                                    if (Convert.ToDouble(textBox7.Text) <= maijinpizhong) {
                                        textBox10.Text = teshudanjia1.ToString();
                                    }
                                    else {
                                        textBox10.Text = fff[1];
                                    }
                                }
                                catch {
                                    textBox10.Text = fff[1];
                                }
                            }
                            else if (comboBox6.Text.Contains("卖")) {
                                try {
                                    if (Convert.ToDouble(textBox7.Text) <= maichupizhong) {
                                        textBox10.Text = teshudanjia2.ToString();
                                    }
                                    else {
                                        textBox10.Text = fff[2];
                                    }
                                }
                                catch {
                                    textBox10.Text = fff[2];
                                }
                            }
                            else {
                                textBox10.Text = "0";
                            }

                            // fengding and fengding2 are taken from the dialog only when
                            // fajianbaocun is "11"; otherwise they keep their previous values.
                            if (Form1denglu.main.fajianbaocun == "11") {
                                fengding = Convert.ToDouble(fff[3]);
                                fengding2 = Convert.ToDouble(fff[4]);
                            }
                        }
                    }
                    catch {
                    }

                    comboBox11.ImeMode = ImeMode.Hangul;
                    comboBox11.SelectionStart = comboBox11.Text.Length;
                }
            }
            catch {
            }
        }

        void button16_Click(object sender, EventArgs e) {
            tanchubei5();
        }

        /// <summary>
        /// Clicking any of the three picker boxes switches the input method to Hangul, matching the
        /// mode the picker methods leave behind.
        /// </summary>
        void comboBox9_MouseClick(object sender, MouseEventArgs e) {
            comboBox9.ImeMode = ImeMode.Hangul;
        }

        void comboBox10_MouseClick(object sender, MouseEventArgs e) {
            comboBox10.ImeMode = ImeMode.Hangul;
        }

        void comboBox11_MouseClick(object sender, MouseEventArgs e) {
            comboBox11.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// When bei3zhuji is "1", pressing Enter with text in comboBox9 treats the text as a
        /// zhujifu code and replaces it with the matching bei3 name. If several rows match the last
        /// one wins, and if none match the typed text stays. The caret is placed at the trimmed
        /// length.
        /// </summary>
        void comboBox9_KeyDown(object sender, KeyEventArgs e) {
            if (Form1denglu.main.bei3zhuji != "1") { return; }

            if (e.KeyCode == Keys.Enter && comboBox9.Text.Trim().Length > 0) {
                string ztfz = "";
                try {
                    string dwstr = "select name from bei3 where zhujifu ='" + comboBox9.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dwdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dwstr);
                    foreach (DataRow dwrow in dwdt.Rows) {
                        ztfz = dwrow[0].ToString();
                        comboBox9.Text = ztfz;
                        comboBox9.Focus();
                        comboBox9.SelectionStart = comboBox9.Text.Trim().Length;
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Same code-to-name swap for comboBox10 against the bei4 table, gated by bei4zhuji.
        /// </summary>
        void comboBox10_KeyDown(object sender, KeyEventArgs e) {
            if (Form1denglu.main.bei4zhuji != "1") { return; }

            if (e.KeyCode == Keys.Enter && comboBox10.Text.Trim().Length > 0) {
                string ztfz = "";
                try {
                    string dwstr = "select name from bei4 where zhujifu ='" + comboBox10.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dwdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dwstr);
                    foreach (DataRow dwrow in dwdt.Rows) {
                        ztfz = dwrow[0].ToString();
                        comboBox10.Text = ztfz;
                        comboBox10.Focus();
                        comboBox10.SelectionStart = comboBox10.Text.Trim().Length;
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Same code-to-name swap for comboBox11 against the bei5 table, gated by bei5zhuji.
        /// </summary>
        void comboBox11_KeyDown(object sender, KeyEventArgs e) {
            if (Form1denglu.main.bei5zhuji != "1") { return; }

            if (e.KeyCode == Keys.Enter && comboBox11.Text.Trim().Length > 0) {
                string ztfz = "";
                try {
                    string dwstr = "select name from bei5 where zhujifu ='" + comboBox11.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dwdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dwstr);
                    foreach (DataRow dwrow in dwdt.Rows) {
                        ztfz = dwrow[0].ToString();
                        comboBox11.Text = ztfz;
                        comboBox11.Focus();
                        comboBox11.SelectionStart = comboBox11.Text.Trim().Length;
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Marks that a danwei name was committed from the drop-down list; chakehuguanlian clears
        /// the mark when it finishes.
        /// </summary>
        void comboBox5_SelectionChangeCommitted(object sender, EventArgs e) {
            danweiyixiala = true;
        }
    }
}
