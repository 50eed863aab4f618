// STAND-IN: AxCELL50Lib.AxCell, the CELL50 ActiveX report control, which cannot be had here.
// It is a plain Windows Forms control with the members the program calls. It reads a buffer in
// its own plain format: UTF-8 text, one row a line, cells split by tabs, sheets split by form
// feeds. Cells are numbered from 1; GetCols and GetRows count the header column and row 0 too.
// Colours are Win32 COLORREF values. Login is the control's licence registration and always
// refuses. A printed sheet goes to a print preview window; Mono's printing needs a printer
// to be installed (CUPS with its PDF printer serves, see the README).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace AxCELL50Lib
{
    public class AxCell : Control, ISupportInitialize
    {
        private const int CellWidth = 80, CellHeight = 22;

        private class Sheet
        {
            public readonly List<string[]> Rows = new List<string[]>();
            public readonly Dictionary<Point, int> BackColors = new Dictionary<Point, int>();
            public readonly Dictionary<Point, int> Inputs = new Dictionary<Point, int>();
        }

        private readonly List<Sheet> sheets = new List<Sheet> { new Sheet() };
        private int curSheet;
        private readonly PageSettings pageSettings = new PageSettings();

        public AxCell()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        /// <summary>The ActiveX state blob; the stand-in keeps none.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Licence registration: always refused.</summary>
        public int Login(string userName, string serialNumber, string password)
        {
            return 0;
        }

        public void LocalizeControl(int languageId) { }

        public void ResetContent()
        {
            sheets.Clear();
            sheets.Add(new Sheet());
            curSheet = 0;
            Invalidate();
        }

        public int ReadFromBuffer(byte[] buffer)
        {
            sheets.Clear();
            string text = buffer == null ? "" : Encoding.UTF8.GetString(buffer);
            foreach (string page in text.Split('\f'))
            {
                Sheet sheet = new Sheet();
                string[] lines = page.Replace("\r", "").Split('\n');
                int count = lines.Length;
                while (count > 0 && lines[count - 1].Length == 0) count--;
                for (int i = 0; i < count; i++)
                    sheet.Rows.Add(lines[i].Split('\t'));
                sheets.Add(sheet);
            }
            curSheet = 0;
            Invalidate();
            return 1;
        }

        public int GetTotalSheets()
        {
            return sheets.Count;
        }

        public int GetCurSheet()
        {
            return curSheet;
        }

        public int GetCols(int sheet)
        {
            int cols = 0;
            foreach (string[] row in sheets[sheet].Rows)
                cols = Math.Max(cols, row.Length);
            return cols + 1;
        }

        public int GetRows(int sheet)
        {
            return sheets[sheet].Rows.Count + 1;
        }

        public string GetCellString(int col, int row, int sheet)
        {
            List<string[]> rows = sheets[sheet].Rows;
            return row >= 1 && row <= rows.Count && col >= 1 && col <= rows[row - 1].Length ? rows[row - 1][col - 1] : "";
        }

        public void SetCellInput(int col, int row, int sheet, int input)
        {
            sheets[sheet].Inputs[new Point(col, row)] = input;
            Invalidate();
        }

        public void SetCellBackColor(int col, int row, int sheet, int color)
        {
            sheets[sheet].BackColors[new Point(col, row)] = color;
            Invalidate();
        }

        /// <summary>Lets the user change the page settings that later prints use.</summary>
        public void PrintPageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.PageSettings = pageSettings;
                dialog.ShowDialog();
            }
        }

        /// <summary>Prints the sheet: with no printer here, into a print preview window.</summary>
        public int PrintSheet(int showDialog, int sheet)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                document.DefaultPageSettings = (PageSettings)pageSettings.Clone();
                document.PrintPage += (s, e) =>
                {
                    // Mono keeps a landscape page upright: turn the drawing, as a printer does.
                    if (e.PageSettings.Landscape && e.PageBounds.Height > e.PageBounds.Width)
                    {
                        e.Graphics.TranslateTransform(e.PageBounds.Width, 0);
                        e.Graphics.RotateTransform(90);
                    }
                    DrawSheet(e.Graphics, sheet, new Point(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top));
                };
                preview.Document = document;
                preview.ClientSize = new Size(800, 700);
                preview.ShowDialog();
            }
            return 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawSheet(e.Graphics, curSheet, Point.Empty);
        }

        private void DrawSheet(Graphics g, int sheet, Point origin)
        {
            Sheet data = sheets[sheet];
            int rows = GetRows(sheet), cols = GetCols(sheet);
            for (int row = 1; row < rows; row++)
                for (int col = 1; col < cols; col++)
                {
                    Rectangle rect = new Rectangle(origin.X + (col - 1) * CellWidth, origin.Y + (row - 1) * CellHeight, CellWidth, CellHeight);
                    Point key = new Point(col, row);
                    int color;
                    if (data.BackColors.TryGetValue(key, out color))
                        using (Brush brush = new SolidBrush(ColorTranslator.FromWin32(color)))
                            g.FillRectangle(brush, rect);
                    if (data.Inputs.ContainsKey(key))
                        g.FillRectangle(Brushes.DimGray, rect.X + 1, rect.Y + 1, 4, 4);
                    g.DrawRectangle(Pens.Silver, rect);
                    using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                        g.DrawString(GetCellString(col, row, sheet), Font, Brushes.Black, rect, format);
                }
        }
    }
}
