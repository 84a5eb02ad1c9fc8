/*
 * Writes the Show project in each export format with the static ScriptUtilities methods and reads
 * the output back by lines, as an Excel sheet through NPOI or as a SQLite database, checking
 * chosen fields. Show adds two effects to the sample script, so that one cue holds two effects and
 * a third fires at 2310 ms, with fields such as pre-fire time, quantity, pin and table that the
 * formats use. Only the XLS export needs a main form, for its log, and only the Cobra export has a
 * dialog answered.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalroTix;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    /// <summary>
    /// The nine formats of the cue list window's Export Script button, and the script files of
    /// the Script menu.
    /// </summary>
    public class ScriptExportTests
    {
        /// <summary>
        /// One temporary folder per test, since xUnit builds a new instance for each.
        /// </summary>
        private readonly string folder = Support.TempFolder();

        /// <summary>
        /// The sample script with a second effect at 2500 ms and one at 2310 ms.
        /// </summary>
        private static VisualCreatorProject Show()
        {
            VisualCreatorProject project = Support.SampleProject();
            VisualScriptCue shot = project.Script.GetCueByTime(2500);
            // Comet: 1000 ms duration, 200 ms pre-fire time, quantity 0, a LINE ON command and
            // table B.
            VisualScriptCueEffect second = new VisualScriptCueEffect { EffectName = "Comet", Caliber = 50, Duration = 1000, PositionName = "P2" };
            second.SetAdditionalFieldValue("pft", "200");
            second.SetAdditionalFieldValue("qty", "0");
            second.SetAdditionalFieldValue("custom7", "LINE ON");
            second.SetAdditionalFieldValue("table", "B");
            shot.Effects.Add(second);
            // Mine gets its own cue at 2310 and a pin but no slat or cue, which the formats show
            // as empty fields.
            VisualScriptCueEffect late = new VisualScriptCueEffect { EffectName = "Mine", Caliber = 30, PositionName = "P1" };
            late.SetAdditionalFieldValue("custom7", "LINE OFF");
            late.SetAdditionalFieldValue("pin", "9");
            late.SetAdditionalFieldValue("table", "B");
            project.Script.InsertCue(2310).Effects.Add(late);
            return project;
        }

        private string[] Lines(string name)
        {
            return File.ReadAllLines(Path.Combine(folder, name));
        }

        [Fact]
        public void CHRPacksTimesAndNumbersRows()
        {
            ScriptUtilities.ExportCHRScriptFromProject(Show(), Path.Combine(folder, "show.chr"));
            string[] lines = Lines("show.chr");
            // Six rows are expected; row 3 is Peony's, and its first field is that row number, 3.
            Assert.Equal(6, lines.Length);
            Assert.StartsWith("0^0^0^0^0^0^", lines[0]);
            Assert.Contains("\"Opening\"", lines[0]);
            Assert.Contains("\"camera(1.5*20*-3*0*0*0*60*500)\"", lines[1]);
            string[] effect = lines[3].Split('^');
            Assert.Equal("3", effect[0]);
            // The time field packs two numbers by byte: 15 in the low byte and 2 in the next, 527
            // in all.
            Assert.Equal((15 | 2 << 8).ToString(), effect[1]);
            Assert.Equal("215", effect[16]);
            Assert.Equal("\"10-30\"", effect[26]);
            // Texts are written in double quotes, as the shoot and beam strings show.
            Assert.Equal("\"shoot(Peony*ff-00-00*75*90)\"", effect[29]);
            Assert.Contains("\"beam(laser*00-ff-00*45)\"", lines[5]);
        }

        [Fact]
        public void XLSWritesHexAddressesAndQuantityAtLeastOne()
        {
            using (MainForm form = Support.StartMainForm())
            {
                ScriptUtilities.ExportXLSScriptFromProject(form.Log, Show(), Path.Combine(folder, "show.xls"));
            }
            ISheet sheet;
            using (FileStream stream = File.OpenRead(Path.Combine(folder, "show.xls")))
            {
                sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            }
            IRow heading = sheet.GetRow(0);
            // Finds a column by its heading text in row 0, so the asserts do not depend on column
            // order.
            Func<string, int> column = name => Enumerable.Range(0, heading.LastCellNum).First(c => heading.GetCell(c).StringCellValue == name);
            // LastRowNum is zero-based: the heading plus six data rows.
            Assert.Equal(6, sheet.LastRowNum);
            // Peony's address 26 is written as three hex digits: 26 = 0x1A, so 01A.
            Assert.Equal("01A", sheet.GetRow(4).GetCell(column("ADDR")).StringCellValue);
            // Comet has no address, giving 000, and its quantity 0 is raised to 1.
            Assert.Equal("000", sheet.GetRow(5).GetCell(column("ADDR")).StringCellValue);
            Assert.Equal(1, sheet.GetRow(5).GetCell(column("QTY")).NumericCellValue);
            Assert.Equal("Peony", sheet.GetRow(4).GetCell(column("TYPE")).StringCellValue);
        }

        [Fact]
        public void FireOneLaunchesBeforeTheCueByThePreFireTime()
        {
            VisualCreatorProject project = Show();
            project.Name = "Harbour's night";
            ScriptUtilities.ExportFireOneScriptFromProject(project, Path.Combine(folder, "show.fir"));
            // The OleDb stub writes a SQLite file, so the result is read back with SQLite
            // directly.
            using (SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(folder, "show.fir")))
            {
                db.Open();
                // The apostrophe in the name must reach the SMPTE table intact.
                Assert.Equal("Harbour's night", new SqliteCommand("SELECT ShowName FROM SMPTE", db).ExecuteScalar());
                DataTable rows = new DataTable();
                rows.Load(new SqliteCommand("SELECT * FROM FireData ORDER BY rowid", db).ExecuteReader());
                Assert.Equal(3, rows.Rows.Count);
                // Row 1 is Peony: script time 2500 less 200 ms pre-fire gives launch 2300, written
                // as 00:00:02.30.
                Assert.Equal(2500L, rows.Rows[1]["ScriptTimeMS"]);
                Assert.Equal(2300L, rows.Rows[1]["LaunchTimeMS"]);
                Assert.Equal("00:00:02.30", rows.Rows[1]["LaunchTimeText"]);
                // Slat 5 and cue 7 are its address, and its duration of 2.5 is in seconds.
                Assert.Equal(5L, rows.Rows[1]["Slat"]);
                Assert.Equal(7L, rows.Rows[1]["Cue"]);
                Assert.Equal("10", rows.Rows[1]["Effects"]);
                Assert.Equal(2.5, Convert.ToDouble(rows.Rows[1]["Duration"]));
            }
        }

        [Fact]
        public void PyroledaGroupsEffectsLaunchedTogether()
        {
            ScriptUtilities.ExportPyroledaScriptFromProject(Show(), Path.Combine(folder, "show.shw"));
            string[] lines = Lines("show.shw");
            Assert.Equal("Time Format: 10MS", lines[2]);
            // Effects launched at the same moment share a group number: Mine at 2310 is group 1,
            // while Peony and Comet both launch at 2300 and form group 2.
            Assert.Equal("@1,2310,AUTO,1,,-9,", lines[3]);
            Assert.Equal("@2,2300,AUTO,1,5,7,", lines[4]);
            // Comet's LINE ON command is carried at the end of its line.
            Assert.Equal("@2,2300,AUTO,1,,,,LINE ON", lines[5]);
            Assert.Equal("@END", lines[6]);
        }

        [Fact]
        public void GalaxisCountsFieldsAndNumbersOrders()
        {
            ScriptUtilities.ExportGalaxisScriptFromProject(Show(), Path.Combine(folder, "show.gs2"));
            string[] lines = Lines("show.gs2");
            Assert.Equal("V2", lines[0]);
            Assert.Equal("10004", lines[2]);
            // After the three header lines every record has the same number of lines, so dividing
            // by the three effects gives one record's length.
            int record = (lines.Length - 3) / 3;
            Assert.Equal(0, (lines.Length - 3) % 3);
            Assert.Equal("10001", lines[3 + 31]);
            Assert.Equal("10002", lines[3 + record + 31]);
            Assert.Equal("Mine", lines[3 + 11]);
        }

        [Fact]
        public void ExploWritesMinutesPreFireSecondsAndAStopLine()
        {
            ScriptUtilities.ExportExploScriptFromProject(Show(), Path.Combine(folder, "explo.shw"));
            string[] lines = Lines("explo.shw");
            string[] peony = lines[4].Split('\t');
            Assert.Equal("5/7", peony[0]);
            Assert.Equal("00:02.50", peony[1]);
            // Pre-fire is 0.2 s and duration 2.50 s.
            Assert.Equal("0.2", peony[4]);
            Assert.Equal("2.50", peony[5]);
            // The stop line is timed 00:02.50 and holds Ende in its fourth field.
            string[] stop = lines[6].Split('\t');
            Assert.Equal("00:02.50", stop[1]);
            Assert.Equal("Ende", stop[3]);
        }

        [Fact]
        public void CobraStartsATrackAtEachTableChange()
        {
            // The Cobra export asks a question before writing; it is answered No.
            Support.AnswerNextDialog(DialogResult.No);
            ScriptUtilities.ExportCobraScriptFromProject(Show(), Path.Combine(folder, "cobra.csv"));
            string[] lines = Lines("cobra.csv");
            // A #Track line starts at each table change: Mine in table B, Peony with no table (an
            // empty name), then Comet back in B.
            Assert.Equal(new[] { "#Track B", "00:00:02.31s,,9,,,,,,", "#Track ", "00:00:02.30s,5,7,Red peony,,,,,", "#Track B" },
                new[] { lines[0], lines[3], lines[4], lines[7], lines[8] });
            // The file ends with an end line of empty fields.
            Assert.Equal("end,,,,,,,,", lines.Last());
        }

        [Fact]
        public void FireTEKWritesLaunchTimesInMilliseconds()
        {
            ScriptUtilities.ExportFireTEKScriptFromProject(Show(), Path.Combine(folder, "firetek.csv"));
            // Heading, then module, slat, pin and launch time in ms for Mine, Peony and Comet:
            // 2310, 2500 − 200 and 2500 − 200.
            Assert.Equal(new[] { "Module Address,Slat Address,Pin Address,IgnitionTime", ",,9,2310", ",5,7,2300", ",,,2300", "end,,,,,,,," }, Lines("firetek.csv"));
        }

        [Fact]
        public void PyromacPadsNumbersAndAddresses()
        {
            ScriptUtilities.ExportPyromacScriptFromProject(Show(), Path.Combine(folder, "pyromac.txt"));
            string[] lines = Lines("pyromac.txt");
            // Semicolon fields: number padded to four digits, time, pre-fire, slat padded to three
            // and cue to two digits, quoted name, duration.
            Assert.Equal("0002;00,00,02.50;00,00,00.20;005,07;\"Red peony\";00,00,02.50", lines[3]);
            // Comet has no address or name, giving 000,00 and an empty quoted name; its 1000 ms
            // duration shows as 01.00.
            Assert.Equal("0003;00,00,02.50;00,00,00.20;000,00;\"\";00,00,01.00", lines[4]);
        }
    }
}
