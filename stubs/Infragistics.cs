// Stand-in for the Infragistics WinForms controls that the code names (grid, data source,
// Excel exporter, label, button, check editor). Only the members the code calls; the exporter
// writes the grid's columns and rows to a real .xls through NPOI.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Image Image { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
    }

    public class UltraButton : Button
    {
        public Infragistics.Win.Appearance Appearance { get; } = new Infragistics.Win.Appearance();
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox
    {
        public new Infragistics.Win.Appearance Appearance { get; } = new Infragistics.Win.Appearance();
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public string Key;
        public Type DataType;
    }

    public class UltraDataBand
    {
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
    }

    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        public UltraDataColumn Add(string key, Type dataType)
        {
            UltraDataColumn column = new UltraDataColumn { Key = key, DataType = dataType };
            Add(column);
            return column;
        }
    }

    public class UltraDataRow
    {
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        public object this[int index]
        {
            get { object value; return values.TryGetValue(index, out value) ? value : null; }
            set { values[index] = value; }
        }
    }

    public class UltraDataRowsCollection : List<UltraDataRow>
    {
        public UltraDataRow Add()
        {
            UltraDataRow row = new UltraDataRow();
            Add(row);
            return row;
        }
    }

    public class UltraDataSource
    {
        public UltraDataBand Band { get; } = new UltraDataBand();
        public UltraDataRowsCollection Rows { get; } = new UltraDataRowsCollection();
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridColumn
    {
        public string Key;
    }

    public class UltraGridColumnsCollection : List<UltraGridColumn>
    {
        public UltraGridColumn Add(string key)
        {
            UltraGridColumn column = new UltraGridColumn { Key = key };
            Add(column);
            return column;
        }
    }

    public class UltraGridBand
    {
        public string Key;
        public UltraGridColumnsCollection Columns { get; } = new UltraGridColumnsCollection();

        /// <summary>
        /// This stub ignores parentIndex, so every band acts as a root band; in Infragistics that
        /// index names the band's parent.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
        }
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
    }

    public class UltraGrid : Control
    {
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public object DataSource { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter
    {
        /// <summary>
        /// Writes one sheet: a heading row with the column names, then a row per data row.
        /// </summary>
        public void Export(Infragistics.Win.UltraWinGrid.UltraGrid grid, string filename)
        {
            // Unlike Infragistics, whose exporter works from the grid's rows and columns as laid
            // out, this stub reads only the bound UltraDataSource. The grid's DisplayLayout plays
            // no part, and a DataSource of any other type fails this cast.
            UltraDataSource source = (UltraDataSource)grid.DataSource;
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow heading = sheet.CreateRow(0);
            for (int c = 0; c < source.Band.Columns.Count; c++)
            {
                heading.CreateCell(c).SetCellValue(source.Band.Columns[c].Key);
            }
            for (int r = 0; r < source.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < source.Band.Columns.Count; c++)
                {
                    object value = source.Rows[r][c];
                    ICell cell = row.CreateCell(c);
                    if (value is string || value == null || value is DBNull)
                    {
                        cell.SetCellValue(Convert.ToString(value));
                    }
                    else
                    {
                        cell.SetCellValue(Convert.ToDouble(value));
                    }
                }
            }
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
                workbook.Write(stream);
            }
        }
    }
}
