// Stand-in for the external converter ExcelImportExport.exe, started as
// ExcelImportExport.exe "<in>" "<out>" -quiet: a script database (.scx, table EVENTS) to an
// .xls sheet with one column per heading, or such a sheet back to a script database.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelImportExport
{
    class Program
    {
        static int Main(string[] args)
        {
            // Started with a Windows path ("<folder>\ExcelImportExport.exe"), Mono looks for the
            // libraries beside the folder: look for them in the program's own folder.
            string folder = Path.GetDirectoryName(Path.GetFullPath(Environment.GetCommandLineArgs()[0].Replace('\\', '/')));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string library = Path.Combine(folder, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
                return File.Exists(library) ? System.Reflection.Assembly.LoadFrom(library) : null;
            };
            if (args[0].ToLower().EndsWith(".xls"))
            {
                XlsToScx(args[0], args[1]);
            }
            else
            {
                ScxToXls(args[0], args[1]);
            }
            return 0;
        }

        static SqliteConnection Open(string filename)
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + filename + ";Version=3");
            connection.Open();
            return connection;
        }

        static void ScxToXls(string scx, string xls)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("EVENTS");
            using (SqliteConnection connection = Open(scx))
            using (SqliteDataReader reader = new SqliteCommand("SELECT * FROM EVENTS", connection).ExecuteReader())
            {
                IRow heading = sheet.CreateRow(0);
                for (int c = 0; c < reader.FieldCount; c++)
                {
                    heading.CreateCell(c).SetCellValue(reader.GetName(c));
                }
                for (int r = 1; reader.Read(); r++)
                {
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < reader.FieldCount; c++)
                    {
                        object value = reader.GetValue(c);
                        if (value is long || value is int || value is double)
                        {
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                        }
                        else
                        {
                            row.CreateCell(c).SetCellValue(Convert.ToString(value));
                        }
                    }
                }
            }
            using (FileStream stream = new FileStream(xls, FileMode.Create))
            {
                workbook.Write(stream);
            }
        }

        static void XlsToScx(string xls, string scx)
        {
            ISheet sheet;
            using (FileStream stream = new FileStream(xls, FileMode.Open, FileAccess.Read))
            {
                sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            }
            IRow heading = sheet.GetRow(0);
            List<string> columns = new List<string>();
            for (int c = 0; c < heading.LastCellNum; c++)
            {
                columns.Add(heading.GetCell(c).StringCellValue);
            }
            File.Delete(scx);
            using (SqliteConnection connection = Open(scx))
            {
                new SqliteCommand("CREATE TABLE EVENTS (\"" + string.Join("\" TEXT, \"", columns) + "\" TEXT)", connection).ExecuteNonQuery();
                string names = "\"" + string.Join("\", \"", columns) + "\"";
                string parameters = "@p" + string.Join(", @p", columns.ConvertAll(name => columns.IndexOf(name).ToString()));
                for (int r = 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    SqliteCommand insert = new SqliteCommand("INSERT INTO EVENTS (" + names + ") VALUES (" + parameters + ")", connection);
                    for (int c = 0; c < columns.Count; c++)
                    {
                        ICell cell = row == null ? null : row.GetCell(c);
                        string value = cell == null ? "" : cell.CellType == CellType.Numeric ? cell.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture) : cell.StringCellValue;
                        insert.Parameters.AddWithValue("@p" + c, value);
                    }
                    insert.ExecuteNonQuery();
                }
            }
        }
    }
}
