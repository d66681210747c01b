/*
 * Writes a DataTable to a one-sheet .xlsx file with EPPlus and saves it to a path. Rows 1 and 2
 * hold biaotou and tongjitaitou, each merged across every table column. Row 3 holds the column
 * names, and data starts at row 4. Each value is turned into text and then parsed back according
 * to its column's DataType, with the font and column width chosen per type.
 */
using System;
using System.Data;
using System.IO;
using OfficeOpenXml;
using System.Drawing;

namespace JALBELIO
{
    public static class EpplusToExcel
    {
        /// <summary>
        /// Sheet columns are Ordinal + 1 because EPPlus cells are 1-based. The column names are
        /// rewritten into row 3 on every data row. So if dtSource has no rows the loop never runs,
        /// and the saved sheet has only the two title rows.
        /// </summary>
        public static void Export(DataTable dtSource, string biaotou, string tongjitaitou, string lujing)
        {
            // rowindex is set to 4 only before the first row and then grows by one per row, so a
            // three-row table fills sheet rows 4, 5 and 6.
            bool firstRow = false;
            int rowindex = 0;
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("sheet1");

                foreach (DataRow tr in dtSource.Rows)
                {
                    foreach (DataColumn item2 in dtSource.Columns)
                    {
                        worksheet.Cells[3, item2.Ordinal + 1].Value = item2.ColumnName;
                        worksheet.Cells[3, item2.Ordinal + 1].Style.Font.Name = "新宋体";
                        worksheet.Cells[3, item2.Ordinal + 1].Style.Font.Size = 11;
                    }
                    if (!firstRow)
                    {
                        rowindex = 4;
                    }

                    //内容写入  
                    foreach (DataColumn dc in dtSource.Columns)
                    {
                        // Every typed case below parses this text again, so a value must survive a
                        // round trip through its own ToString under the current culture.
                        string Stype = tr[dc].ToString();
                        // DBNull is tested first so that empty values reach the blank case.
                        // Otherwise Convert would be handed empty text, which throws for the
                        // numeric, Boolean and date cases.
                        switch (tr[dc] == DBNull.Value ? "System.DBNull" : dc.DataType.ToString())
                        {
                            case "System.String":   //字符串类型    
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = Convert.ToString(Stype);
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Size = 11;
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Name = "新宋体";
                                // Widths are set on every row, so the last row's case decides the
                                // final width. For example, a string column whose last value is
                                // DBNull ends at 14, not 15.
                                worksheet.Column(dc.Ordinal + 1).Width = 15;
                                break;
                            case "System.DateTime":    //日期类型  
                                // The cell holds a real DateTime shown to the second, so Excel can
                                // sort and compute on it.
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Numberformat.Format = "yyyy-MM-dd HH:mm:ss"; //格式化显示  
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = Convert.ToDateTime(Stype);
                                worksheet.Column(dc.Ordinal + 1).Width = 20;
                                break;
                            case "System.Boolean":    //布尔型  
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = Convert.ToBoolean(Stype);
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Size = 11;
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Name = "新宋体";
                                worksheet.Column(dc.Ordinal + 1).Width = 13;
                                break;
                            case "System.Int16":    //整型  
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                // Int16, Int32, Int64 and Byte columns all go through
                                // Convert.ToInt64.
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = Convert.ToInt64(Stype);
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Size = 11;
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Name = "新宋体";
                                break;
                            // Decimal values are stored as double, so digits beyond double
                            // precision are lost.
                            case "System.Decimal":    //浮点型  
                            case "System.Double":
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = Convert.ToDouble(Stype);
                                worksheet.Column(dc.Ordinal + 1).Width = 14;
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Size = 11;
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Style.Font.Name = "新宋体";
                                break;
                            case "System.DBNull":    //空值处理  
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = "";
                                worksheet.Column(dc.Ordinal + 1).Width = 14;
                                break;
                            // Any other type, for example Single or Guid, is written as text, so
                            // Excel treats it as a string.
                            default:
                                worksheet.Cells[rowindex, dc.Ordinal + 1].Value = Stype;
                                worksheet.Column(dc.Ordinal + 1).Width = 14;
                                break;
                        }
                    }
                    rowindex++;
                    firstRow = true;

                }

                worksheet.Cells[1, 1].Value = biaotou;
                // The merge width comes from the column count, so a five-column table merges A1:E1
                // here and A2:E2 below.
                worksheet.Cells[1, 1, 1, dtSource.Columns.Count].Merge = true;//把第一行合并 
                worksheet.Cells[1, 1].Style.Font.Name = "黑体";
                worksheet.Cells[1, 1].Style.Font.Size = 16;
                worksheet.Cells[1, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;//设置背景色 
                worksheet.Cells[1, 1].Style.Fill.BackgroundColor.SetColor(Color.SkyBlue);
                worksheet.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                worksheet.Cells[2, 1].Value = tongjitaitou;
                worksheet.Cells[2, 1, 2, dtSource.Columns.Count].Merge = true;//把第二行合并 
                worksheet.Cells[2, 1].Style.Font.Name = "黑体";
                worksheet.Cells[2, 1].Style.Font.Size = 14;
                worksheet.Cells[2, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;//设置背景色 
                worksheet.Cells[2, 1].Style.Fill.BackgroundColor.SetColor(Color.LightYellow);
                package.SaveAs(new FileInfo(lujing));

            }
        }
    }
}
