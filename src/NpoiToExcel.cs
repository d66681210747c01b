/*
 * Writes a DataTable into a new .xls workbook through NPOI and saves it at lujing, creating the
 * folder first. Export builds its styles once with yangshi and writes the title and summary rows.
 * It then writes the column-name row and converts each data cell by its runtime type. The whole
 * workbook stays in memory until the single write at the end, and an existing file is overwritten.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace JALBELIO
{
    /// <summary>
    /// 把查询结果写成 Excel 97-2003 文件 (.xls): 第一行标题、第二行统计说明 (都合并到表宽),
    /// 第三行列名, 第四行起是数据; heji 为真时最后一行是调用处加的合计行, 用粗体
    /// </summary>
    public static class NpoiToExcel
    {
        public static void Export(DataTable dtSource, string biaotou, string tongjitaitou, string lujing, bool heji)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("sheet1");
            // At least 1, so a table with no columns still yields a usable width. E.g. 8 columns
            // merge the first two rows across cells 0 to 7, while a single column leaves them
            // unmerged.
            int lieshu = Math.Max(dtSource.Columns.Count, 1);

            // Styles are created once and shared by every cell instead of one per cell, since the
            // .xls format caps how many distinct styles a workbook may hold.
            ICellStyle biaotouyangshi = yangshi(workbook, "黑体", 16, true);
            biaotouyangshi.Alignment = HorizontalAlignment.Center;
            ICellStyle tongjiyangshi = yangshi(workbook, "黑体", 14, false);
            ICellStyle lieming = yangshi(workbook, "新宋体", 11, true);
            ICellStyle putong = yangshi(workbook, "新宋体", 11, false);
            ICellStyle hejiyangshi = yangshi(workbook, "新宋体", 11, true);
            ICellStyle riqiyangshi = yangshi(workbook, "新宋体", 11, false);
            // Only the date style carries a number format. Without it, DateTime values would show
            // as bare serial numbers.
            riqiyangshi.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");

            ICell cell = sheet.CreateRow(0).CreateCell(0);
            cell.SetCellValue(biaotou);
            cell.CellStyle = biaotouyangshi;
            cell = sheet.CreateRow(1).CreateCell(0);
            cell.SetCellValue(tongjitaitou);
            cell.CellStyle = tongjiyangshi;
            if (lieshu > 1)
            {
                sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, lieshu - 1));
                sheet.AddMergedRegion(new CellRangeAddress(1, 1, 0, lieshu - 1));
            }

            IRow row = sheet.CreateRow(2);
            foreach (DataColumn dc in dtSource.Columns)
            {
                cell = row.CreateCell(dc.Ordinal);
                cell.SetCellValue(dc.ColumnName);
                cell.CellStyle = lieming;
                // Widths are in 1/256 of a character, so date columns get 20 characters and all
                // others 15.
                sheet.SetColumnWidth(dc.Ordinal, dc.DataType == typeof(DateTime) ? 20 * 256 : 15 * 256);
            }

            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                row = sheet.CreateRow(3 + i);
                // With heji true, the last table row gets the bold style. E.g. 5 rows put it on
                // sheet row 7 (3 + 4). An empty table bolds nothing.
                bool hejihang = heji && i == dtSource.Rows.Count - 1;
                foreach (DataColumn dc in dtSource.Columns)
                {
                    object zhi = dtSource.Rows[i][dc];
                    cell = row.CreateCell(dc.Ordinal);
                    cell.CellStyle = hejihang ? hejiyangshi : putong;
                    if (zhi == DBNull.Value)
                    {
                        // DBNull is written as an empty text cell, not left blank, so the row
                        // style still shows on it.
                        cell.SetCellValue("");
                    }
                    else if (zhi is DateTime)
                    {
                        cell.SetCellValue((DateTime)zhi);
                        // The date style replaces the row style, so a date in the total row is not
                        // bold.
                        cell.CellStyle = riqiyangshi;
                    }
                    else if (zhi is bool)
                    {
                        cell.SetCellValue((bool)zhi);
                    }
                    else if (zhi is byte || zhi is short || zhi is int || zhi is long || zhi is float || zhi is double || zhi is decimal)
                    {
                        // Every numeric type is stored as a double, so long or decimal values
                        // beyond double precision are rounded.
                        cell.SetCellValue(Convert.ToDouble(zhi));
                    }
                    else
                    {
                        // Everything else, strings included, is written as its ToString text.
                        cell.SetCellValue(zhi.ToString());
                    }
                }
            }

            // Mono maps the backslash path for FileStream but not in the callers' Directory.CreateDirectory
            Directory.CreateDirectory(Path.GetDirectoryName(lujing));
            // FileMode.Create replaces any existing file. Nothing is written until all rows are
            // built, so an exception earlier leaves no partial file.
            using (FileStream fs = new FileStream(lujing, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        private static ICellStyle yangshi(HSSFWorkbook workbook, string ziti, short daxiao, bool cuti)
        {
            // Each call makes its own font, so no two styles share a font and bold on one never
            // leaks into another.
            IFont font = workbook.CreateFont();
            font.FontName = ziti;
            font.FontHeightInPoints = daxiao;
            font.IsBold = cuti;
            ICellStyle style = workbook.CreateCellStyle();
            style.SetFont(font);
            return style;
        }
    }
}
