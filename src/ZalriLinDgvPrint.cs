/*
 * Prints or previews a DataGridView as a ruled table. Both public entry points use the same
 * PrintDocument built by CreateDocument. Its page handler scales the visible columns to the width
 * inside the margins and shrinks the font until every header fits. It then draws a shaded header
 * row and as many data rows as fit above the bottom margin, and requests another page while rows
 * remain. The next row to print is kept in a captured local, so each page continues where the last
 * one stopped; it is reset when each print job begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// 表格打印类：把DataGridView按表格打印或预览
    /// </summary>
    class ZalriLinDgvPrint
    {
        /// <summary>
        /// 选择打印机并打印表格
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv)
        {
            PrintDocument pd = CreateDocument(dgv);
            PrintDialog dlg = new PrintDialog();
            dlg.Document = pd;
            // The document is printed only when the dialog is confirmed; Cancel leaves it
            // unprinted.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

        /// <summary>
        /// 打印预览表格
        /// </summary>
        public static void Print_Preview(DataGridView dgv)
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = CreateDocument(dgv);
            dlg.ShowDialog();
        }

        /// <summary>
        /// 生成打印文档：表头为可见列的标题，其后每行一条记录，一页放不下时续页
        /// </summary>
        private static PrintDocument CreateDocument(DataGridView dgv)
        {
            PrintDocument pd = new PrintDocument();
            int rowIndex = 0;
            // The same document can be run more than once, for example when the preview renders it
            // and it is then printed again. Without this reset, a second run would start past the
            // last row and draw only the header.
            pd.BeginPrint += delegate { rowIndex = 0; };
            pd.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                int totalWidth = 0;
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible)
                    {
                        columns.Add(column);
                        totalWidth += column.Width;
                    }
                }
                // 以磅为单位画：Mono打印时按1/100英寸画的文字与线条比例不一致
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // MarginBounds is in hundredths of an inch, and 0.72 converts it to points at 72
                // per inch; a 100-unit margin becomes 72 pt.
                RectangleF area = new RectangleF(e.MarginBounds.X * 0.72F, e.MarginBounds.Y * 0.72F,
                    e.MarginBounds.Width * 0.72F, e.MarginBounds.Height * 0.72F);
                // 按页面宽度缩放各列宽度，字体缩小到每列标题都放得下
                float scale = area.Width / Math.Max(totalWidth, 1);
                // Starts at 1 so the font can only shrink, never grow; the Max(totalWidth, 1)
                // above keeps the scale finite when no column is visible.
                float fit = 1F;
                foreach (DataGridViewColumn column in columns)
                {
                    float textWidth = e.Graphics.MeasureString(column.HeaderText, dgv.Font).Width;
                    // Each column's scaled width, less 2 points of padding, is divided by its
                    // header width at full size, and the smallest ratio over all columns wins. For
                    // example, a 60 px column at scale 1.5 gives 88 pt; with a 110 pt header, fit
                    // becomes 0.8.
                    fit = Math.Min(fit, (column.Width * scale - 2) / Math.Max(textWidth, 1));
                }
                Font font = new Font(dgv.Font.FontFamily, dgv.Font.SizeInPoints * fit);
                // Six points of padding are added to the font's line height.
                float rowHeight = font.GetHeight(e.Graphics) + 6;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // Cell text that still does not fit stays on one line and is cut with an ellipsis
                // instead of wrapping into the next row.
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap;

                float y = area.Top;
                // The header is repeated at the top of every page; passing null as the row makes
                // DrawRow draw it.
                DrawRow(e.Graphics, columns, scale, area.Left, y, rowHeight, font, sf, null);
                y += rowHeight;
                // A row is drawn only if its full height fits above the bottom margin. Because
                // rowIndex outlives this call, the next page resumes at the first undrawn row.
                while (rowIndex < dgv.Rows.Count && y + rowHeight <= area.Bottom)
                {
                    DrawRow(e.Graphics, columns, scale, area.Left, y, rowHeight, font, sf, dgv.Rows[rowIndex]);
                    y += rowHeight;
                    rowIndex++;
                }
                // Another page is requested only while undrawn rows remain.
                e.HasMorePages = rowIndex < dgv.Rows.Count;
            };
            return pd;
        }

        /// <summary>
        /// 画一行：row为null时画表头
        /// </summary>
        private static void DrawRow(Graphics g, List<DataGridViewColumn> columns, float scale, float x, float y,
            float height, Font font, StringFormat sf, DataGridViewRow row)
        {
            foreach (DataGridViewColumn column in columns)
            {
                // Cells are laid out left to right at their scaled widths, so the row ends at the
                // right margin.
                RectangleF cell = new RectangleF(x, y, column.Width * scale, height);
                string text;
                if (row == null)
                {
                    text = column.HeaderText;
                    g.FillRectangle(Brushes.LightGray, cell);
                }
                else
                {
                    // FormattedValue gives the text as the grid shows it. column.Index is needed
                    // because the list skips hidden columns, so list positions differ from cell
                    // indexes.
                    object value = row.Cells[column.Index].FormattedValue;
                    text = value == null ? "" : value.ToString();
                }
                // The border and text come after the header's gray fill, so the fill does not
                // cover them.
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(text, font, Brushes.Black, cell, sf);
                x += cell.Width;
            }
        }
    }
}
