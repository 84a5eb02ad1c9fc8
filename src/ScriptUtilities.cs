/*
 * Converts a project's visual script (cues carrying scene, camera and model data, plus effects and
 * beams) to and from several show-file formats. The central format is a Jet database with an
 * EVENTS table. ExportVSDScriptFromProject fills an empty template copy of it, and
 * ImportVSDScriptIntoProject rebuilds the script from one. The spreadsheet routines pass through
 * that database, either by an external converter process or by a hidden grid exported with the
 * grid library. The other exporters walk cues in script order, and each cue's effects, writing
 * delimited text lines or database rows. Effect values come from string-keyed additional fields,
 * and SQL is built by concatenation, with single quotes doubled and non-numeric text quoted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Globalization;

using VSDSupport.VisualCreator;
using VSDSupport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using DalroTix.Properties;

using log4net;

namespace DalroTix
{
    /// <summary>
    /// Holds only static helpers and no fields, so no state is shared between calls. Each export or
    /// import runs from start to end on local variables, and the instance constructor has nothing
    /// to set up.
    /// </summary>
    public class ScriptUtilities
    {
        public ScriptUtilities()
        {
        }

        /// <summary>
        /// Reports whether the reader's current result set has a column with this name, ignoring
        /// case. It scans every field name linearly on each call, and the importer calls it many
        /// times per row, so cost grows with column count times row count.
        /// </summary>
        private static bool CheckForColumn(OleDbDataReader reader, string columnName)
        {
            Boolean columnExists = false;

            // Both sides are lower-cased with the current culture, so "MS", "ms" and "Ms" all
            // match a column named "MS".
            columnName = columnName.ToLower();

            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).ToLower().Equals(columnName))
                {
                    columnExists = true;
                    break;
                }
            }

            return (columnExists);
        }

        /// <summary>
        /// Removes only trailing space characters; tabs and other whitespace stay, and a null
        /// argument throws.
        /// </summary>
        public static String RemoveTrailingSpaces(String str)
        {
            return (str.TrimEnd(' '));
        }

        /// <summary>
        /// Maps a value from 0 to 15 to one upper-case hex digit, for example 11 to "B".
        /// </summary>
        private static String GetHex(int nibble)
        {
            if (nibble < 10)
                return nibble.ToString();
            if (nibble == 10)
                return "A";
            if (nibble == 11)
                return "B";
            if (nibble == 12)
                return "C";
            if (nibble == 13)
                return "D";
            if (nibble == 14)
                return "E";
            if (nibble == 15)
                return "F";
            // Values outside 0 to 15 give an empty string; ToHex never passes such a value because
            // it masks with 0x0f first.
            return "";
        }

        /// <summary>
        /// Builds upper-case hex text from the lowest nibble upward and then left-pads with zeros
        /// to the requested width. For example, value 255 with padding 3 gives "F", then "FF", then
        /// "0FF".
        /// </summary>
        private static String ToHex(int value, int padding)
        {
            int nibble;
            String s;

            s = "";
            // The do-while runs at least once, so a value of 0 yields "0" rather than an empty
            // string before padding.
            do
            {
                // Takes the low four bits, prepends their digit, then shifts right by one hex
                // digit through division by 16.
                nibble = value & 0x0f;
                s = GetHex(nibble) + s;
                value /= 16;
            } while (value > 0);

            // Padding only lengthens the string and never truncates it: 4096 with padding 3 stays
            // "1000".
            while (s.Length < padding)
                s = "0" + s;

            return (s);
        }

        /// <summary>
        /// Produces a spreadsheet from the project. First the project is written to a temporary Jet
        /// script file through ExportVSDScriptFromProject. That file's EVENTS rows are then loaded
        /// into an unbound data source bound to a grid on a hidden form, and the grid exporter
        /// writes the grid to outFile. ADDR values become three-digit hex text, and a QTY of 0
        /// becomes 1.
        /// </summary>
        public static void ExportXLSScriptFromProject(ILog log, VisualCreatorProject project, String outFile)
        {
            UltraGridBand ub;
            UltraDataSource ds;
            UltraDataRow newRow;
            UltraGridExcelExporter excelExport;
            OleDbConnection conn;
            OleDbCommand cmd;
            OleDbDataReader reader;
            DataTable schema;
            UltraGrid grid;
            String tempFilename;

            // The temporary script lives in a fixed subfolder of the APPDATA folder under the name
            // temp.scx, and each run overwrites it.
            String tempFolder =
                Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";

            tempFilename = tempFolder;
            // Adds a backslash only if the folder text lacks one, so the file name is not glued
            // onto the folder name.
            if (!tempFilename.EndsWith(@"\"))
                tempFilename += @"\";
            tempFilename += @"temp.scx";
            // Create a script file from project
            ExportVSDScriptFromProject(log, project, tempFilename);

            // Import into excel temp script file into excel spreadsheet
            conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFilename);
            // Opens the file that ExportVSDScriptFromProject has just written, reading it back
            // with the same Jet provider.
            conn.Open();
            cmd = new OleDbCommand("SELECT * FROM EVENTS", conn);
            // SELECT * returns EVENTS columns in table order; the reader's ordinals below decide
            // where each column lands in the grid.
            reader = cmd.ExecuteReader();

            // With an empty EVENTS table, no grid is built and no spreadsheet is written; only the
            // reader and connection are closed.
            if (reader.HasRows)
            {
                schema = reader.GetSchemaTable();
                ds = new UltraDataSource();

                ub = new UltraGridBand("Band 0", -1);

                // Both arrays are sized by the schema row count, which is one entry per result
                // column, and are filled by ordinal so grid columns follow the reader's column
                // order.
                String[] fieldNames = new String[schema.Rows.Count];
                Type[] fieldTypes = new Type[schema.Rows.Count];

                for (int i = 0; i < (schema.Rows.Count); i++)
                {
                    String fieldName = (String)schema.Rows[i]["ColumnName"];
                    Type fieldType;

                    // ADDR is forced to a string column because its cells later receive hex text
                    // rather than the stored number.
                    if (fieldName.ToLower().CompareTo("addr") == 0)
                        fieldType = Type.GetType("System.String");
                    else
                        fieldType = (System.Type)schema.Rows[i]["DataType"];

                    // GetOrdinal maps the schema row back to the reader position, so fieldNames[i]
                    // matches reader column i when values are copied below.
                    int col = reader.GetOrdinal(fieldName);

                    fieldNames[col] = fieldName;
                    fieldTypes[col] = fieldType;
                }

                // The same names go into the data source band and the layout band so that the grid
                // binds every data source column to a displayed column.
                for (int i = 0; i < schema.Rows.Count; i++)
                {
                    ds.Band.Columns.Add(fieldNames[i], fieldTypes[i]);
                    ub.Columns.Add(fieldNames[i]);
                }

                // Do Not Remove Suppresses Error"Unable to set the Color for RowSelectors"
                FakeForm form = new FakeForm();

                // Opacity 0 and no taskbar entry keep the form invisible even though it is shown,
                // since the grid lives on that form.
                form.Opacity = 0;
                form.ShowInTaskbar = false;
                form.Show();

                grid = form.grid;

                // The band layout is added before DataSource is set, so the grid already knows the
                // columns when the data source attaches.
                grid.DisplayLayout.BandsSerializer.Add(ub);
                grid.DataSource = ds;


                // Each reader row becomes one new data source row, with cell i filled from column
                // fieldNames[i].
                while (reader.Read())
                {
                    newRow = ds.Rows.Add();

                    for (int i = 0; i < fieldNames.Length; i++)
                    {
                        if (fieldNames[i].ToLower().CompareTo("addr") == 0)
                        {
                            // Example: a stored ADDR of 255 is written as "0FF", and 4095 as
                            // "FFF".
                            newRow[i] = ToHex(Convert.ToInt32(reader[fieldNames[i]]), 3);
                        }
                        else if (fieldNames[i].ToLower().CompareTo("qty") == 0)
                        {
                            // A QTY of 0 is shown as 1, the same rule the database export applies
                            // when it writes QTY.
                            if (Convert.ToInt32(reader[fieldNames[i]]) == 0)
                                newRow[i] = 1;
                            else
                                newRow[i] = reader[fieldNames[i]];
                        }
                        else
                        {
                            newRow[i] = reader[fieldNames[i]];
                        }
                    }
                }

                // The grid exporter writes the grid's rows to outFile, and the hidden form is
                // closed only after the export returns.
                excelExport = new UltraGridExcelExporter();
                excelExport.Export(grid, outFile);
                form.Close();
            }

            reader.Close();
            conn.Close();
        }

        /// <summary>
        /// Writes the project as caret-separated text lines encoded as Windows-1252. Each cue can
        /// produce one scene or camera line, then one line per effect and one per beam. A single
        /// row counter numbers every line in write order across all three kinds.
        /// </summary>
        public static void ExportCHRScriptFromProject(VisualCreatorProject project, String filename)
        {
            FileStream outStream;
            VisualScriptCue cue;
            String outStr;
            byte[] outBytes;
            int i, j, k;
            int row = 0;
            int hours, minutes, seconds, frames;

            // FileMode.Create makes a new file or truncates an existing one before writing.
            outStream = new FileStream(filename, FileMode.Create);

            for (i = 0; i < project.Script.CueCount; i++)
            {
                cue = project.Script.get_Cues(i);
                // The cue time is split once into hours, minutes, seconds and frames, and all
                // lines written for this cue reuse these values.
                Utilities.GetHHMMSSFF(cue.Time, out hours, out minutes, out seconds, out frames);
                // The scene line is written only when the cue sets a camera, starts a new scene or
                // names a model; otherwise the cue contributes only its effect and beam lines.
                if (cue.CameraSet || cue.NewScene || cue.ModelName.Length > 0)
                {
                    // Field 1 is the row number. Field 2 on this line is the raw cue time in
                    // milliseconds, whereas effect and beam lines put the packed time code in that
                    // slot.
                    outStr = row.ToString() + @"^";

                    outStr += cue.Time + @"^";
                    outStr += hours.ToString() + @"^";
                    outStr += minutes.ToString() + @"^";
                    outStr += seconds.ToString() + @"^";
                    outStr += frames.ToString() + @"^";
                    outStr += cue.GetAdditionalFieldValue("next") + @"^";
                    outStr += cue.GetAdditionalFieldValue("eventdescription") + @"^";
                    outStr += cue.GetAdditionalFieldValue("pft") + @"^";
                    outStr += cue.GetAdditionalFieldValue("addr") + @"^";
                    outStr += cue.GetAdditionalFieldValue("cghz") + @"^";
                    // The verbatim literal with six quote characters produces two quote
                    // characters, which is an empty quoted field.
                    outStr += @"""""" + @"^";
                    outStr += cue.GetAdditionalFieldValue("angle") + @"^";
                    outStr += @"0" + @"^";
                    outStr += @"0" + @"^";
                    outStr += cue.GetAdditionalFieldValue("type") + @"^";
                    outStr += @"0" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    // The scene name is placed inside double quotes; without a new scene the slot
                    // is an empty quoted field.
                    if (cue.NewScene)
                        outStr += @"""" + cue.NewSceneName + @"""" + @"^";
                    else
                        outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    // The camera field is a camera(...) expression with six coordinates formatted
                    // with "." as decimal mark, separated by "*", followed by the literal 60 and
                    // the transition time.
                    if (cue.CameraSet)
                        outStr += @"""camera(" +
                                  Utilities.FloatToString(cue.CameraX, ".") + "*" +
                                  Utilities.FloatToString(cue.CameraY, ".") + "*" +
                                  Utilities.FloatToString(cue.CameraZ, ".") + "*" +
                                  Utilities.FloatToString(cue.CameraRX, ".") + "*" +
                                  Utilities.FloatToString(cue.CameraRY, ".") + "*" +
                                  Utilities.FloatToString(cue.CameraRZ, ".") +
                                  @"*60*" +
                                  cue.CameraTransitionTime +
                                  @")""" + @"^";
                    else
                        outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    // The last field ends the line with a newline instead of a caret.
                    outStr += @"""""" + "\n";
                    // Each line is encoded on its own and appended directly to the stream.
                    outBytes = System.Text.Encoding.GetEncoding(1252).GetBytes(outStr);
                    outStream.Write(outBytes, 0, outBytes.Length);
                    row++;
                }

                // Write out Effects
                for (k = 0; k < cue.Effects.Count; k++)
                {
                    // Effect lines repeat the cue's next, event description, pft, addr and cghz
                    // values, then add the effect's own position, caliber, duration, angles and
                    // shoot expression.
                    outStr = row.ToString() + @"^";
                    // Packs one time component per byte. Example: 1 h, 2 min, 3 s, 4 frames gives
                    // 0x01020304, which is 16909060.
                    outStr += (frames | (seconds << 8) | (minutes << 16) | (hours << 24)).ToString() + @"^";
                    outStr += hours.ToString() + @"^";
                    outStr += minutes.ToString() + @"^";
                    outStr += seconds.ToString() + @"^";
                    outStr += frames.ToString() + @"^";
                    outStr += cue.GetAdditionalFieldValue("next") + @"^";
                    outStr += cue.GetAdditionalFieldValue("eventdescription") + @"^";
                    outStr += cue.GetAdditionalFieldValue("pft") + @"^";
                    outStr += cue.GetAdditionalFieldValue("addr") + @"^";
                    outStr += cue.GetAdditionalFieldValue("cghz") + @"^";
                    // Field 12 holds the effect's position name in quotes, where the scene line
                    // has an empty quoted field.
                    outStr += @"""" + cue.Effects[k].PositionName + @"""" + @"^";
                    outStr += cue.GetAdditionalFieldValue("angle") + @"^";
                    // Field 14 is a fixed 1 on effect lines and a fixed 0 on the scene line.
                    outStr += @"1" + @"^";
                    outStr += cue.Effects[k].Caliber + @"^";
                    outStr += cue.GetAdditionalFieldValue("type") + @"^";
                    // Duration in milliseconds is converted by GetScriptDurationFromMillis into
                    // the script's own duration value.
                    outStr += Utilities.GetScriptDurationFromMillis(cue.Effects[k].Duration) + @"^";
                    outStr += cue.GetAdditionalFieldValue("effect description") + @"^";
                    outStr += cue.GetAdditionalFieldValue("ref") + @"^";
                    outStr += cue.GetAdditionalFieldValue("mfg") + @"^";
                    outStr += cue.GetAdditionalFieldValue("magazine") + @"^";
                    outStr += cue.GetAdditionalFieldValue("price1") + @"^";
                    outStr += cue.GetAdditionalFieldValue("price2") + @"^";
                    outStr += cue.GetAdditionalFieldValue("price3") + @"^";
                    outStr += cue.GetAdditionalFieldValue("custom1") + @"^";
                    outStr += cue.GetAdditionalFieldValue("custom2") + @"^";
                    // All pan angles are joined with "-" inside quotes; for example, pans 10, 20
                    // and 30 give "10-20-30", and an effect with no angles gives an empty quoted
                    // field.
                    outStr += @"""";
                    for (j = 0; j < cue.Effects[k].AngleCount; j++)
                    {
                        outStr += cue.Effects[k].get_Angles(j).Pan;
                        if (j < cue.Effects[k].AngleCount - 1)
                            outStr += '-';
                    }
                    outStr += @"""" + @"^";
                    outStr += @"""";
                    // Tilt angles use the same joining, so the pan and tilt lists have equal
                    // length.
                    for (j = 0; j < cue.Effects[k].AngleCount; j++)
                    {
                        outStr += cue.Effects[k].get_Angles(j).Tilt;
                        if (j < cue.Effects[k].AngleCount - 1)
                            outStr += '-';
                    }
                    outStr += @"""" + @"^";
                    outStr += @"""""" + @"^";
                    // The shoot expression packs effect name, color, caliber and height, separated
                    // by "*".
                    outStr += @"""shoot(" +
                              cue.Effects[k].EffectName + @"*" +
                              cue.Effects[k].ColorString + @"*" +
                              cue.Effects[k].Caliber + @"*" +
                              cue.Effects[k].Height +
                              @")""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + "\n";
                    outBytes = System.Text.Encoding.GetEncoding(1252).GetBytes(outStr);
                    outStream.Write(outBytes, 0, outBytes.Length);
                    row++;
                }

                // Write out Beams
                for (k = 0; k < cue.Beams.Count; k++)
                {
                    // Beam lines mirror the effect layout but put a fixed 1 in the pft slot, fixed
                    // 1 and 0 in the next two slots, and 0 for duration.
                    outStr = row.ToString() + @"^";
                    outStr += (frames | (seconds << 8) | (minutes << 16) | (hours << 24)).ToString() + @"^";
                    outStr += hours.ToString() + @"^";
                    outStr += minutes.ToString() + @"^";
                    outStr += seconds.ToString() + @"^";
                    outStr += frames.ToString() + @"^";
                    outStr += cue.GetAdditionalFieldValue("next") + @"^";
                    outStr += cue.GetAdditionalFieldValue("eventdescription") + @"^";
                    outStr += @"1" + @"^";
                    outStr += cue.GetAdditionalFieldValue("addr") + @"^";
                    outStr += cue.GetAdditionalFieldValue("cghz") + @"^";
                    outStr += @"""" + cue.Beams[k].PositionName + @"""" + @"^";
                    outStr += cue.GetAdditionalFieldValue("angle") + @"^";
                    outStr += @"1" + @"^";
                    outStr += @"0" + @"^";
                    outStr += cue.GetAdditionalFieldValue("type") + @"^";
                    outStr += @"0" + @"^";
                    outStr += cue.GetAdditionalFieldValue("effect description") + @"^";
                    outStr += cue.GetAdditionalFieldValue("ref") + @"^";
                    outStr += cue.GetAdditionalFieldValue("mfg") + @"^";
                    outStr += cue.GetAdditionalFieldValue("magazine") + @"^";
                    outStr += cue.GetAdditionalFieldValue("price1") + @"^";
                    outStr += cue.GetAdditionalFieldValue("price2") + @"^";
                    outStr += cue.GetAdditionalFieldValue("price3") + @"^";
                    outStr += cue.GetAdditionalFieldValue("custom1") + @"^";
                    outStr += cue.GetAdditionalFieldValue("custom2") + @"^";
                    // Two concatenated quote characters give empty quoted pan and tilt fields for
                    // beams.
                    outStr += @"""" + @"""" + @"^";
                    outStr += @"""" + @"""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    // The beam's own visual string goes in the slot that holds the shoot
                    // expression on effect lines.
                    outStr += @"""" + cue.Beams[k].ExportToVisualString() + @"""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + @"^";
                    outStr += @"""""" + "\n";
                    outBytes = System.Text.Encoding.GetEncoding(1252).GetBytes(outStr);
                    outStream.Write(outBytes, 0, outBytes.Length);
                    row++;
                }
            }

            // Flush and Close run only after every cue has been written.
            outStream.Flush();
            outStream.Close();
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a single-quoted SQL literal;
        /// "O'Neil" becomes "O''Neil". A null argument throws.
        /// </summary>
        public static String DoubleUpSingleQuote(String s)
        {
            return (s.Replace("'", "''"));
        }

        /// <summary>
        /// Turns an empty string into "0" and returns any other text unchanged, without checking
        /// that it is numeric; a null argument throws.
        /// </summary>
        public static String GetNonEmptyNumber(String s)
        {
            if (s.Length < 1)
                return ("0");
            return (s);
        }

        /// <summary>
        /// Returns text usable as a SQL value. Text that parses as a finite invariant-culture
        /// number goes in as is, and anything else becomes a quoted, escaped string literal.
        /// </summary>
        private static String GetNumberLiteral(String s)
        {
            double value;
            // NumberStyles.Float accepts signs, a "." decimal point, exponents and surrounding
            // whitespace but not thousands separators, so "12.5" and "1e3" pass while "1,5" fails.
            if (s != null &&
                Double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) &&
                !Double.IsNaN(value) && !Double.IsInfinity(value))
                return (s);
            // Example: "abc" becomes 'abc', "1,5" becomes '1,5', and null becomes ''.
            return ("'" + DoubleUpSingleQuote(s ?? "") + "'");
        }

        /// <summary>
        /// Creates a Jet script database at filename from an embedded empty template and fills its
        /// EVENTS table from the project. Rows are numbered in write order: a scene row when a cue
        /// has a model, camera or new scene, one row per effect and one per beam. Each step logs
        /// and shows a message box on failure, then returns; rows already inserted stay in the
        /// file.
        /// </summary>
        public static void ExportVSDScriptFromProject(ILog log, VisualCreatorProject project, String filename)
        {
            OleDbConnection conn;
            OleDbCommand cmd;
            VisualScriptCue cue;
            String fieldList, fieldValues, temp;
            int row;
            int i, x, y, hh, mm, ss, ff;

            try
            {
                // FileMode.Create overwrites any existing file with the template bytes, so every
                // export starts from the same empty database.
                FileStream dbFile = new FileStream(filename, FileMode.Create);

                byte[] dbBytes = Resources.EmptyScx;

                dbFile.Write(dbBytes, 0, dbBytes.Length);
                dbFile.Close();
            } catch(Exception ae)
            {
                log.Error(String.Format("ExportVSDScriptFromProject: Unable to open and write into empty template database {0}", filename), ae);
                MessageBox.Show("Unable to export the project script to a VSD script. Error creating empty template." + "\n\n" + "Error = " + ae.ToString());
                return;
            }

            try
            {
                // The connection must open on the just-written template; a failure here ends the
                // export after logging and a message box.
                conn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + filename);
                conn.Open();
            } catch (Exception ae)
            {
                log.Error(String.Format("ExportVSDScriptFromProject: Unable to open database {0}", filename), ae);
                MessageBox.Show("Unable to export the project script to a VSD script. Error opening VSD script db." + "\n\n" + "Error = " + ae.ToString());
                return;
            }

            // Removes any rows the template's EVENTS table already holds, so only this project's
            // rows end up in it.
            cmd = new OleDbCommand("DELETE FROM EVENTS WHERE TRUE", conn);
            cmd.ExecuteNonQuery();

            // The row counter becomes the CUE column and rises across scene, effect and beam rows
            // alike.
            row = 0;
            for (i = 0; i < project.Script.CueCount; i++)
            {
                cue = project.Script.get_Cues(i);
                Utilities.GetHHMMSSFF(cue.Time, out hh, out mm, out ss, out ff);
                if (cue.CameraSet || cue.NewScene || cue.ModelName.Length > 0)
                {
                    // Square brackets and backticks are quoted identifiers in Jet SQL, which lets
                    // column names with spaces or clashing with keywords be used. Values must be
                    // appended in exactly this column order.
                    fieldList = "CUE,MS,[TIME],HH,MM,SS,FF,WORLD";
                    // MS gets the raw cue time in milliseconds and TIME gets the packed
                    // byte-per-field time code; WORLD holds the model name as a quoted literal.
                    fieldValues = row.ToString() + "," +
                                  cue.Time + "," +
                                  (ff | (ss << 8) | (mm << 16) | (hh << 24)).ToString() + "," +
                                  hh.ToString() + "," +
                                  mm.ToString() + "," +
                                  ss.ToString() + "," +
                                  ff.ToString() + "," +
                                  "'" + DoubleUpSingleQuote(cue.ModelName) + "'";

                    // The camera expression is stored in the CAMERA column as a quoted literal in
                    // the same camera(...) form that the importer parses.
                    if (cue.CameraSet)
                    {
                        fieldList += ",CAMERA";
                        fieldValues += @",'camera(" +
                                       Utilities.FloatToString(cue.CameraX, ".") + "*" +
                                       Utilities.FloatToString(cue.CameraY, ".") + "*" +
                                       Utilities.FloatToString(cue.CameraZ, ".") + "*" +
                                       Utilities.FloatToString(cue.CameraRX, ".") + "*" +
                                       Utilities.FloatToString(cue.CameraRY, ".") + "*" +
                                       Utilities.FloatToString(cue.CameraRZ, ".") +
                                       @"*60*" +
                                       cue.CameraTransitionTime +
                                       @")'";
                    }

                    // The scene name is stored in CUSTOM2 of this row, which has no POS. The import
                    // reads CUSTOM2 as a scene name only on such rows.
                    if (cue.NewScene)
                    {
                        fieldList += ",CUSTOM2";
                        // The scene name goes through DoubleUpSingleQuote like every other text
                        // value inserted here.
                        fieldValues += @","+@"'"+DoubleUpSingleQuote(cue.NewSceneName)+@"'";
                    }

                    // Insert new cue into database
                    try
                    {
                        // Any insert failure closes the connection and ends the export, so later
                        // cues are not written.
                        cmd = new OleDbCommand("INSERT INTO EVENTS(" + fieldList + ") VALUES (" + fieldValues + ")", conn);
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ae)
                    {
                        log.Error(String.Format("ExportVSDScriptFromProject: Unable to INSERT New Scene INTO database\n\t\tfieldList = {0}\n\t\tfieldValues = {1}", fieldList, fieldValues), ae);
                        MessageBox.Show("Unable to export the project script to a VSD script. Error writing new scene line." + "\n\n" + "Error = " + ae.ToString());
                        conn.Close();
                        return;
                    }
                    // The counter advances only after a successful insert, so CUE numbers have no
                    // gaps.
                    row++;
                }

                // Write out effects
                for (y = 0; y < cue.Effects.Count; y++)
                {
                    // Effect rows name almost every EVENTS column; each later fieldValues step
                    // must add exactly one value in this order, so a new column needs both a name
                    // here and a value below.
                    fieldList = "CUE,MS,[TIME],HH,MM,SS,FF,POS,VISUALREFERENCE,PAN,TILT,QTY,PFT,CAL,DUR";
                    fieldList += ",[Next],[EVENT DESCRIPTION],[ADDR],CGHZ,ANGLE,[TYPE],[EFFECT DESCRIPTION],REF,MFG,MAGAZINE,PRICE1,PRICE2,PRICE3";
                    fieldList += ",CUSTOM1,CUSTOM2,CUSTOM3,CUSTOM4,CUSTOM5,CUSTOM6,CUSTOM7,CUSTOM8";
                    fieldList += ",LOCK1,LOCK2,LOCK3,LOCK4,LOCK5,LOCK6,LOCK7,LOCK8";
                    fieldList += ",[MODULE],PIN,PICTURELINK,VIDEOLINK";
                    fieldList += ",`MACRO`,`OBJECT`,`CONTROL`,`GROUP`,`MODE`,`TABLE`";
                    // The first seven values match the scene row: row number, raw milliseconds,
                    // packed time and the four time parts.
                    fieldValues = row.ToString() + "," +
                                  cue.Time + "," +
                                  (ff | (ss << 8) | (mm << 16) | (hh << 24)).ToString() + "," +
                                  hh.ToString() + "," +
                                  mm.ToString() + "," +
                                  ss.ToString() + "," +
                                  ff.ToString();
                    // POS and VISUALREFERENCE hold the position name and a quoted shoot(...)
                    // expression built from name, color, caliber and height.
                    fieldValues += ",'"+DoubleUpSingleQuote(cue.Effects[y].PositionName)+"'";
                    fieldValues += @",'shoot(" +
                                               DoubleUpSingleQuote(cue.Effects[y].EffectName) + @"*" +
                                               DoubleUpSingleQuote(cue.Effects[y].ColorString) + @"*" +
                                               cue.Effects[y].Caliber + @"*" +
                                               cue.Effects[y].Height +
                                               @")'";
                    // Pan
                    fieldValues += ",'";
                    // Pan and tilt lists are joined with "-" just as in the caret-separated
                    // export; with no angles the column receives an empty string literal.
                    for (x = 0; x < cue.Effects[y].AngleCount; x++)
                    {
                        fieldValues += cue.Effects[y].get_Angles(x).Pan;
                        if (x < cue.Effects[y].AngleCount - 1)
                            fieldValues += '-';
                    }
                    fieldValues += "'";

                    // Tilt
                    fieldValues += ",'";
                    for (x = 0; x < cue.Effects[y].AngleCount; x++)
                    {
                        fieldValues += cue.Effects[y].get_Angles(x).Tilt;
                        if (x < cue.Effects[y].AngleCount - 1)
                            fieldValues += '-';
                    }
                    fieldValues += "'";

                    // Qty
                    temp = GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("qty"));
                    // QTY falls back to 1 when the field is empty or exactly "0", so an empty qty
                    // gives "0" from GetNonEmptyNumber and then 1.
                    if (temp == "0") temp = "1";
                    // From here on, numeric columns pass through GetNonEmptyNumber and
                    // GetNumberLiteral, so empty becomes 0 and text such as "two" becomes 'two'.
                    // CAL is the caliber written as a bare number, and DUR comes from
                    // GetScriptDurationFromMillis. NEXT and EVENT DESCRIPTION come from the cue,
                    // while TYPE, EFFECT DESCRIPTION and REF use the effect's properties after
                    // GetLimitedChars is applied with limits 35, 127 and 15.
                    fieldValues += ","+GetNumberLiteral(temp);

                    // PFT
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("pft")));

                    // Cal
                    fieldValues += "," + GetNonEmptyNumber(cue.Effects[y].Caliber.ToString());

                    // Dur
                    fieldValues += "," + Utilities.GetScriptDurationFromMillis(cue.Effects[y].Duration);

                    // Next
                    fieldValues += ",'"+DoubleUpSingleQuote(cue.GetAdditionalFieldValue("next"))+"'";

                    // Event
                    fieldValues += ",'"+DoubleUpSingleQuote(cue.GetAdditionalFieldValue("eventdescription"))+"'";

                    // ADDR
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("addr")));

                    // CGHZ
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("cghz")));

                    // ANGLE
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("angle")) + "'";

                    // TYPE
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(cue.Effects[y].EffectName, 35)) + "'";

                    // EFFECT DESCRIPTION
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(cue.Effects[y].EffectDescription, 127)) + "'";

                    // REF
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(cue.Effects[y].EffectRef, 15)) + "'";

                    // MFG
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("mfg")) + "'";

                    // MAGAZINE
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("magazine")) + "'";

                    // PRICE1..3
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("price1")));
                    // Prices follow the numeric rule: "12.50" goes in as 12.50, an empty price as
                    // 0, and "12,50" as the text literal '12,50'.
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("price2")));
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("price3")));

                    // CUSTOM1..8
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom1")) + "'";
                    // CUSTOM1 to CUSTOM8 are always written as text literals from the effect's own
                    // fields, so an effect row's CUSTOM2 is the effect's value and never a scene
                    // name.
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom2")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom3")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom4")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom5")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom6")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom7")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("custom8")) + "'";

                    // LOCK1..8
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock1")) + "'";
                    // LOCK1 to LOCK8 copy the effect's lock fields as text, which the importer
                    // reads back into the same field keys.
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock2")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock3")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock4")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock5")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock6")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock7")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("lock8")) + "'";
                    
                    // MODULE & PIN & PICTURELINK & VIDEOLINK
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("module")));
                    // MODULE and PIN are numeric columns; PICTURELINK and VIDEOLINK are text.
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("pin")));
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("picturelink")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("videolink")) + "'";

                    // MACRO, OBJECT, CONTROL, GROUP, MODE, TABLE
                    fieldValues += "," + GetNumberLiteral(GetNonEmptyNumber(cue.Effects[y].GetAdditionalFieldValue("macro")));
                    // After the numeric MACRO value, OBJECT, CONTROL, GROUP, MODE and TABLE are
                    // text literals in the backticked column order above.
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("object")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("control")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("group")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("mode")) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Effects[y].GetAdditionalFieldValue("table")) + "'";

                    // Insert cue into database
                    try
                    {
                        // A failed effect insert logs both the column list and the values, which
                        // shows the exact statement that failed.
                        cmd = new OleDbCommand("INSERT INTO EVENTS(" + fieldList + ") VALUES (" + fieldValues + ")", conn);
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ae)
                    {
                        log.Error(String.Format("ExportVSDScriptFromProject: Unable to INSERT Cue INTO database\n\t\tfieldList = {0}\n\t\tfieldValues = {1}", fieldList, fieldValues), ae);
                        MessageBox.Show("Unable to export the project script to a VSD script. Error writing cue line."+"\n\n"+"Error = "+ae.ToString());
                        conn.Close();
                        return;
                    }
                    row++;
                }

                // Write out beams
                for (y = 0; y < cue.Beams.Count; y++)
                {
                    // Beam rows name only these fifteen columns; every other EVENTS column keeps
                    // whatever default the template table defines.
                    fieldList = "CUE,MS,[TIME],HH,MM,SS,FF,POS,BEAM,PAN,TILT,QTY,PFT,CAL,DUR";
                    // Integers are concatenated without ToString here, which gives the same text
                    // as the effect rows.
                    fieldValues = row.ToString()+","+
                                  cue.Time+","+
                                  (ff | (ss << 8) | (mm << 16) | (hh << 24))  +","+
                                  hh +","+
                                  mm+","+
                                  ss+","+
                                  ff;
                    fieldValues += ",'"+DoubleUpSingleQuote(cue.Beams[y].PositionName)+"'";
                    // The BEAM column gets the beam's visual string, which the importer recognizes
                    // by its beam( prefix.
                    fieldValues += ",'" + DoubleUpSingleQuote(cue.Beams[y].ExportToVisualString()) + "'";	// BEAM
                    fieldValues += ",''"; // PAN
                    fieldValues += ",''"; // TILT
                    // QTY and PFT are fixed at 1 and CAL and DUR at 0 for beams, regardless of any
                    // beam data.
                    fieldValues += ",1";  // QTY
                    fieldValues += ",1";  // PFT
                    fieldValues += ",0";  // CAL
                    fieldValues += ",0";  // DUR

                    // Insert beam into database
                    try
                    {
                        // A failed beam insert is handled like the other inserts: logged, reported
                        // and the export ends.
                        cmd = new OleDbCommand("INSERT INTO EVENTS(" + fieldList + ") VALUES (" + fieldValues + ")", conn);
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ae)
                    {
                        log.Error(String.Format("ExportVSDScriptFromProject: Unable to INSERT Beam INTO database\n\t\tfieldList = {0}\n\t\tfieldValues = {1}", fieldList, fieldValues), ae);
                        MessageBox.Show("Unable to export the project script to a VSD script. Error writing beam line."+"\n\n"+"Error = "+ae.ToString());
                        conn.Close();
                        return;
                    }
                    row++;
                }
            }

            // Reached only when every insert has succeeded.
            conn.Close();

            return;
        }

        /// <summary>
        /// Replaces the project's script with the EVENTS rows of a Jet script file. Each row is
        /// placed on the cue at its time, creating the cue if none exists. Depending on its
        /// columns, a row sets the cue's model, camera or scene name, adds a beam, or adds an
        /// effect with angles, caliber, duration and every recognized column copied into the
        /// effect's additional fields.
        /// </summary>
        public static void ImportVSDScriptIntoProject(VisualCreatorProject project, String filename)
        {
            OleDbConnection conn;
            OleDbCommand cmd;
            VisualScriptCue cue;
            int msTime;

            // The file must already exist with an EVENTS table; errors while opening or querying
            // are not caught here.
            conn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + filename);
            conn.Open();

            cmd = new OleDbCommand("SELECT * FROM EVENTS", conn);
            OleDbDataReader reader = cmd.ExecuteReader();

            // After Clear, a cue at time 0 is inserted as a new scene named "New Scene", so rows
            // before the first named scene still belong to a scene.
            project.Script.Clear();
            cue = project.Script.InsertCue(0);
            cue.NewScene = true;
            cue.NewSceneName = "New Scene";

            while (reader.Read())
            {
                // -1 marks a row with no usable time; such rows change nothing.
                msTime = -1;

                // MS takes priority; the HH/MM/SS/FF columns are used only when no MS column
                // exists.
                if (CheckForColumn(reader, "MS"))
                {
                    msTime = General.ToInt32(reader["MS"].ToString());
                }
                else if (CheckForColumn(reader, "HH") &&
                         CheckForColumn(reader, "MM") &&
                         CheckForColumn(reader, "SS") &&
                         CheckForColumn(reader, "FF"))
                {
                    int hours = General.ToInt32(reader["HH"].ToString());
                    int minutes = General.ToInt32(reader["MM"].ToString());
                    int seconds = General.ToInt32(reader["SS"].ToString());
                    int frames = General.ToInt32(reader["FF"].ToString());
                    // Frames are taken at 30 per second. Example: 0 h, 1 min, 2 s, 15 frames gives
                    // 500 + 2000 + 60000 = 62500 ms.
                    msTime = (frames * 1000) / 30 + (seconds * 1000) + (minutes * 60000) + (hours * 3600000);
                }

                // A negative MS value also fails this test, so such a row is skipped.
                if (msTime >= 0)
                {
                    // Rows with the same time share one cue, so their models, cameras, beams and
                    // effects accumulate on it; a time of 0 reuses the default scene cue if
                    // GetCueByTime finds it.
                    cue = project.Script.GetCueByTime(msTime);
                    if (cue == null)
                        cue = project.Script.InsertCue(msTime);

                    // WORLD
                    if (CheckForColumn(reader, "WORLD") && reader["WORLD"].ToString().Length > 0)
                    {
                        // Only a non-empty WORLD replaces the model name, and a later row at the
                        // same time overrides an earlier one.
                        cue.ModelName = reader["WORLD"].ToString();
                    }

                    // CAMERA
                    if (CheckForColumn(reader, "CAMERA"))
                    {
                        String cameraString = reader["CAMERA"].ToString();
                        // Only values starting with "camera(" are parsed; other text, including an
                        // empty string, leaves the cue's camera untouched.
                        if (cameraString.StartsWith("camera("))
                        {
                            cue.CameraX = CreatorCameraReference.GetCameraXFromReference(cameraString);
                            cue.CameraY = CreatorCameraReference.GetCameraYFromReference(cameraString);
                            cue.CameraZ = CreatorCameraReference.GetCameraZFromReference(cameraString);
                            cue.CameraRX = CreatorCameraReference.GetCameraRXFromReference(cameraString);
                            cue.CameraRY = CreatorCameraReference.GetCameraRYFromReference(cameraString);
                            cue.CameraRZ = CreatorCameraReference.GetCameraRZFromReference(cameraString);
                            cue.CameraTransitionTime = CreatorCameraReference.GetCameraTimeFromReference(cameraString);
                            // CameraSet is raised after all seven values are read, which makes the
                            // exporters write this camera back.
                            cue.CameraSet = true;
                        }
                    }

                    // CUSTOM2 names a scene on a row without a position; an effect row's CUSTOM2
                    // is that effect's own field.
                    if (CheckForColumn(reader, "CUSTOM2") &&
                        !(CheckForColumn(reader, "POS") && reader["POS"].ToString().Length > 0))
                    {
                        // An empty CUSTOM2 leaves the cue's scene state as it was; the check runs
                        // for any row whose POS is missing or empty.
                        String newSceneString = reader["CUSTOM2"].ToString();
                        if (newSceneString.Length > 0)
                        {
                            cue.NewScene = true;
                            cue.NewSceneName = newSceneString;
                        }
                    }

                    // Beams
                    if (CheckForColumn(reader, "BEAM")
                        && CheckForColumn(reader, "POS"))
                    {
                        // Beam rows need a BEAM column starting with "beam("; POS is read even
                        // when it is empty.
                        String beamString = reader["BEAM"].ToString();
                        String positionName = reader["POS"].ToString();

                        if (beamString.StartsWith("beam("))
                        {
                            // The beam parses its own visual string, and its position is taken
                            // from POS.
                            VisualScriptCueBeam beam = new VisualScriptCueBeam();
                            beam.ImportFromVisualString(beamString);
                            beam.PositionName = positionName;
                            cue.Beams.Add(beam);
                        }
                    }

                    // Next
                    if (CheckForColumn(reader, "next"))
                        cue.SetAdditionalFieldValue("next", reader["next"].ToString());

                    // Event
                    if (CheckForColumn(reader, "event description"))
                        cue.SetAdditionalFieldValue("eventdescription", reader["event description"].ToString());

                    // Effects
                    if (CheckForColumn(reader, "VISUALREFERENCE") &&
                        CheckForColumn(reader, "PAN") &&
                        CheckForColumn(reader, "TILT") &&
                        CheckForColumn(reader, "POS") &&
                        CheckForColumn(reader, "QTY") &&
                        CheckForColumn(reader, "DUR") &&
                        CheckForColumn(reader, "CAL") &&
                        reader["POS"].ToString().Length > 0 &&
                        !(CheckForColumn(reader, "BEAM") && reader["BEAM"].ToString().StartsWith("beam(")))
                    {
                        // An effect is created only when all seven columns exist, POS is non-empty
                        // and the row is not a beam row, so one row never yields both a beam and
                        // an effect.
                        VisualScriptCueEffect effect = new VisualScriptCueEffect();

                        if (CheckForColumn(reader, "EFFECT DESCRIPTION"))
                            effect.EffectDescription = reader["EFFECT DESCRIPTION"].ToString();

                        if (CheckForColumn(reader, "REF"))
                            effect.EffectRef = reader["REF"].ToString();

                        // Values are read as text first and converted to numbers through
                        // General.ToInt32.
                        String visReference = reader["VISUALREFERENCE"].ToString();
                        String panString = reader["PAN"].ToString();
                        String tiltString = reader["TILT"].ToString();
                        String positionName = reader["POS"].ToString();
                        int dur = General.ToInt32(reader["DUR"].ToString());
                        int cal = General.ToInt32(reader["CAL"].ToString());

                        // Angles are built only when pan or tilt text exists; otherwise the effect
                        // keeps no angles.
                        if (panString.Length > 0 || tiltString.Length > 0)
                        {
                            String[] panAry, tiltAry;
                            int effectFan;
                            int pAng, tAng;

                            // Splitting on "-" drops empty pieces, and a missing list counts as a
                            // single 0.
                            if (panString.Length > 0)
                                panAry = panString.Split(new String[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            else
                                panAry = (new String[] { "0" });

                            if (tiltString.Length > 0)
                                tiltAry = tiltString.Split(new String[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            else
                                tiltAry = (new String[] { "0" });

                            // The fan size is the longer list. The shorter list repeats its last
                            // value, so PAN "10-20-30" with TILT "45" gives (10,45), (20,45) and
                            // (30,45).
                            effectFan = panAry.Length;
                            if (tiltAry.Length > effectFan)
                                effectFan = tiltAry.Length;
                            for (int i = 0; i < effectFan; i++)
                            {
                                if (i < panAry.Length)
                                    pAng = General.ToInt32(panAry[i]);
                                else
                                    pAng = General.ToInt32(panAry[panAry.Length - 1]);
                                if (i < tiltAry.Length)
                                    tAng = General.ToInt32(tiltAry[i]);
                                else
                                    tAng = General.ToInt32(tiltAry[tiltAry.Length - 1]);

                                effect.AddAngles(pAng, tAng);
                            }
                        }

                        // A DUR of 0 or less leaves the effect's duration as constructed; positive
                        // values are converted back to milliseconds.
                        if (dur > 0)
                            effect.Duration = Utilities.GetMillisFromScriptDuration(dur);

                        // POS is non-empty at this point because the effect condition checks it.
                        if (positionName.Length > 0)
                            effect.PositionName = positionName;

                        // Import Visual Reference
                        if (visReference.StartsWith("shoot("))
                        {
                            // The shoot expression fills caliber, color, name and height; a height
                            // of 0 falls back to the caliber.
                            effect.Caliber = CreatorVisualReference.GetCaliberFromVisualReference(visReference);
                            effect.ColorString = CreatorVisualReference.GetColorStringFromVisualReference(visReference);
                            effect.EffectName = CreatorVisualReference.GetEffectNameFromVisualReference(visReference);
                            effect.Height = CreatorVisualReference.GetHeightFromVisualReference(visReference);
                            
                            // Take the caliber because effect height field is empty for CHR firework/cobra script files, use size
                            if (effect.Height == 0)
                            effect.Height = effect.Caliber;
                        }

                        // Override with calibre and effect height from script if column exists
                        if (cal > 0)
                        {
                            // A positive CAL replaces the caliber, but height takes CAL only if
                            // still 0. Example: shoot gives caliber 3 and height 0, so height
                            // becomes 3; CAL 4 then sets caliber 4 while height stays 3.
                            effect.Caliber = cal;

                            // Take the  caliber if effect height is empty, use size from script
                            if (effect.Height == 0)
                            effect.Height = cal;
                            
                        }

                        // VISUALREFERENCE
                        if (CheckForColumn(reader, "visualreference"))
                            effect.SetAdditionalFieldValue("visualreference", reader["visualreference"].ToString());

                        // PAN
                        if (CheckForColumn(reader, "pan"))
                            effect.SetAdditionalFieldValue("pan", reader["pan"].ToString());

                        // TILT
                        if (CheckForColumn(reader, "tilt"))
                            effect.SetAdditionalFieldValue("tilt", reader["tilt"].ToString());

                        // POS
                        if (CheckForColumn(reader, "pos"))
                            effect.SetAdditionalFieldValue("pos", reader["pos"].ToString());

                        // QTY
                        if (CheckForColumn(reader, "qty"))
                            effect.SetAdditionalFieldValue("qty", reader["qty"].ToString());

                        // DUR
                        if (CheckForColumn(reader, "dur"))
                            effect.SetAdditionalFieldValue("dur", reader["dur"].ToString());

                        // CAL
                        if (CheckForColumn(reader, "cal"))
                            effect.SetAdditionalFieldValue("cal", reader["cal"].ToString());

                        // REF
                        if (CheckForColumn(reader, "ref"))
                            effect.SetAdditionalFieldValue("ref", reader["ref"].ToString());

                        // EFFECT DESCRIPTION
                        if (CheckForColumn(reader, "effect description"))
                            effect.SetAdditionalFieldValue("effectdescription", reader["effect description"].ToString());

                        // ADDR
                        if (CheckForColumn(reader, "addr"))
                            effect.SetAdditionalFieldValue("addr", reader["addr"].ToString());

                        // CGHZ
                        if (CheckForColumn(reader, "cghz"))
                            effect.SetAdditionalFieldValue("cghz", reader["cghz"].ToString());

                        // ANGLE
                        if (CheckForColumn(reader, "angle"))
                            effect.SetAdditionalFieldValue("angle", reader["angle"].ToString());

                        // MFG
                        if (CheckForColumn(reader, "mfg"))
                            effect.SetAdditionalFieldValue("mfg", reader["mfg"].ToString());

                        // MAGAZINE
                        if (CheckForColumn(reader, "magazine"))
                            effect.SetAdditionalFieldValue("magazine", reader["magazine"].ToString());

                        // PRICE1
                        if (CheckForColumn(reader, "price1"))
                            effect.SetAdditionalFieldValue("price1", reader["price1"].ToString());

                        // PRICE2
                        if (CheckForColumn(reader, "price2"))
                            effect.SetAdditionalFieldValue("price2", reader["price2"].ToString());

                        // PRICE3
                        if (CheckForColumn(reader, "price3"))
                            effect.SetAdditionalFieldValue("price3", reader["price3"].ToString());

                        // CONTROL
                        if (CheckForColumn(reader, "control"))
                            effect.SetAdditionalFieldValue("control", reader["control"].ToString());

                        // CUSTOM1..8
                        if (CheckForColumn(reader, "custom1"))
                            effect.SetAdditionalFieldValue("custom1", reader["custom1"].ToString());
                        // On effect rows CUSTOM2 is kept only as the effect's own field, because
                        // the scene check above skips rows with a position.
                        if (CheckForColumn(reader, "custom2"))
                            effect.SetAdditionalFieldValue("custom2", reader["custom2"].ToString());
                        if (CheckForColumn(reader, "custom3"))
                            effect.SetAdditionalFieldValue("custom3", reader["custom3"].ToString());
                        if (CheckForColumn(reader, "custom4"))
                            effect.SetAdditionalFieldValue("custom4", reader["custom4"].ToString());
                        if (CheckForColumn(reader, "custom5"))
                            effect.SetAdditionalFieldValue("custom5", reader["custom5"].ToString());
                        if (CheckForColumn(reader, "custom6"))
                            effect.SetAdditionalFieldValue("custom6", reader["custom6"].ToString());
                        if (CheckForColumn(reader, "custom7"))
                            effect.SetAdditionalFieldValue("custom7", reader["custom7"].ToString());
                        if (CheckForColumn(reader, "custom8"))
                            effect.SetAdditionalFieldValue("custom8", reader["custom8"].ToString());

                        // EVENT DESCRIPTION
                        if (CheckForColumn(reader, "event description"))
                            effect.SetAdditionalFieldValue("eventdescription", reader["event description"].ToString());

                        // GROUP
                        if (CheckForColumn(reader, "group"))
                            effect.SetAdditionalFieldValue("group", reader["group"].ToString());

                        // LOCK1..8
                        if (CheckForColumn(reader, "lock1"))
                            effect.SetAdditionalFieldValue("lock1", reader["lock1"].ToString());
                        // The lock values are stored under the same keys
                        // ExportVSDScriptFromProject reads, so they survive an import and export
                        // round trip.
                        if (CheckForColumn(reader, "lock2"))
                            effect.SetAdditionalFieldValue("lock2", reader["lock2"].ToString());
                        if (CheckForColumn(reader, "lock3"))
                            effect.SetAdditionalFieldValue("lock3", reader["lock3"].ToString());
                        if (CheckForColumn(reader, "lock4"))
                            effect.SetAdditionalFieldValue("lock4", reader["lock4"].ToString());
                        if (CheckForColumn(reader, "lock5"))
                            effect.SetAdditionalFieldValue("lock5", reader["lock5"].ToString());
                        if (CheckForColumn(reader, "lock6"))
                            effect.SetAdditionalFieldValue("lock6", reader["lock6"].ToString());
                        if (CheckForColumn(reader, "lock7"))
                            effect.SetAdditionalFieldValue("lock7", reader["lock7"].ToString());
                        if (CheckForColumn(reader, "lock8"))
                            effect.SetAdditionalFieldValue("lock8", reader["lock8"].ToString());

                        // MACRO
                        if (CheckForColumn(reader, "macro"))
                            effect.SetAdditionalFieldValue("macro", reader["macro"].ToString());

                        // MODE
                        if (CheckForColumn(reader, "mode"))
                            effect.SetAdditionalFieldValue("mode", reader["mode"].ToString());

                        // MODULE
                        if (CheckForColumn(reader, "module"))
                            effect.SetAdditionalFieldValue("module", reader["module"].ToString());

                        // OBJECT
                        if (CheckForColumn(reader, "object"))
                            effect.SetAdditionalFieldValue("object", reader["object"].ToString());

                        // PFT
                        if (CheckForColumn(reader, "pft"))
                            effect.SetAdditionalFieldValue("pft", reader["pft"].ToString());

                        // PICTURELINK
                        if (CheckForColumn(reader, "picturelink"))
                            effect.SetAdditionalFieldValue("picturelink", reader["picturelink"].ToString());

                        // PIN
                        if (CheckForColumn(reader, "pin"))
                            effect.SetAdditionalFieldValue("pin", reader["pin"].ToString());

                        // TABLE
                        if (CheckForColumn(reader, "table"))
                            effect.SetAdditionalFieldValue("table", reader["table"].ToString());

                        // VIDEOLINK
                        if (CheckForColumn(reader, "videolink"))
                            effect.SetAdditionalFieldValue("videolink", reader["videolink"].ToString());

                        // Each effect row adds one effect; several rows at one time produce
                        // several effects on the same cue.
                        cue.Effects.Add(effect);
                    }
                }
            }

            // The reader is not used after this point; closing the connection ends the import.
            conn.Close();
        }

        /// <summary>
        /// Exports a spreadsheet by first writing a Jet script file beside the target and then
        /// running an external converter program from the application folder on it. The method
        /// waits at most one minute for the converter and does not check its result.
        /// </summary>
        public static void ExportExcelScriptFromProject(ILog log, VisualCreatorProject project, String filename)
        {
            String path;

            String filenameNoExt = Utilities.GetFilenameNoExtension(filename);
            path = Utilities.GetPath(filename);
            // The temporary script sits in the folder given by GetPath, named after the target's
            // base name plus "_xls.scx"; the import method uses the same naming.
            String tempFilename = path+filenameNoExt + "_xls.scx";

            // Create the temporary script file for Excel
            ExportVSDScriptFromProject(log, project, tempFilename);

            // Create the Excel File
            if (File.Exists(tempFilename))
            {
                // The converter is run only if the database export left a file at the temporary
                // path.
                Process runProg = new System.Diagnostics.Process();

                runProg.StartInfo.WorkingDirectory = Application.StartupPath;
                runProg.StartInfo.FileName = Application.StartupPath + @"\ExcelImportExport.exe";
                // Arguments are the source script, then the destination spreadsheet, each quoted
                // to allow spaces, plus a -quiet switch.
                runProg.StartInfo.Arguments = String.Format("\"{0}\" \"{1}\" -quiet", tempFilename, filename);
                runProg.StartInfo.ErrorDialog = true;
                runProg.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                runProg.Start();
                // WaitForExit returns after 60000 ms even if the converter is still running, and
                // the method then returns without checking the exit code.
                runProg.WaitForExit(60000);
            }
        }

        /// <summary>
        /// Converts a spreadsheet into a temporary Jet script file by running the external
        /// converter, then imports that file into the project. This reverses
        /// ExportExcelScriptFromProject and uses the same "_xls.scx" name in the same folder.
        /// </summary>
        public static void ImportExcelScriptIntoProject(VisualCreatorProject project, String filename)
        {
            String path;

            String filenameNoExt = Utilities.GetFilenameNoExtension(filename);
            path = Utilities.GetPath(filename);
            String excelConvertedFilename = path+filenameNoExt + "_xls.scx";

            Process runProg = new System.Diagnostics.Process();

            runProg.StartInfo.WorkingDirectory = Application.StartupPath;
            runProg.StartInfo.FileName = Application.StartupPath + @"\ExcelImportExport.exe";
            // The argument order is reversed from the export: the spreadsheet is the source and
            // the script file the destination.
            runProg.StartInfo.Arguments = String.Format("\"{0}\" \"{1}\" -quiet", filename, excelConvertedFilename);
            runProg.StartInfo.ErrorDialog = true;
            runProg.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
            runProg.Start();
            runProg.WaitForExit(60000);

            // Import the converted Excel script file to project
            if (File.Exists(excelConvertedFilename))
                ImportVSDScriptIntoProject(project, excelConvertedFilename);
            // Nothing reports to the caller whether the converted file existed or the import ran.
            return;
        }
        /// <summary>
        /// Appends a tab followed by the value, so every call adds exactly one tab-led field; a
        /// null or empty addition adds a bare tab.
        /// </summary>
        public static void AddToOutput(ref String Output, String addition)
        {
            Output = Output + "\t";
            if (string.IsNullOrEmpty(addition)) addition = "";
            Output = Output + addition;
        }

        /// <summary>
        /// Reads an effect field and turns a null value into an empty string, so callers can
        /// concatenate or compare without null checks.
        /// </summary>
        public static String GetEffectString(VisualScriptCueEffect effect, String field)
        {
            String retVal = effect.GetAdditionalFieldValue(field);
            if (string.IsNullOrEmpty(retVal)) retVal = "";
            return (retVal);
        }

        /// <summary>
        /// Parses an effect field as an integer with the current culture. Empty, missing or
        /// non-integer text such as "12.5" gives 0.
        /// </summary>
        public static int GetEffectNumber(VisualScriptCueEffect effect, String field)
        {
            int retVal = 0;
            String tempVal = effect.GetAdditionalFieldValue(field);

            if (!String.IsNullOrEmpty(tempVal))
            {
                if (!Int32.TryParse(tempVal, out retVal)) retVal = 0;
            }

            return (retVal);
        }

        /// <summary>
        /// Parses an effect field as a float with the current culture's decimal mark; empty or
        /// unparsable text gives 0.
        /// </summary>
        public static float GetEffectFloat(VisualScriptCueEffect effect, String field)
        {
            float retVal = 0;
            String tempVal = effect.GetAdditionalFieldValue(field);

            if (!String.IsNullOrEmpty(tempVal))
            {
                if (!Single.TryParse(tempVal, out retVal)) retVal = 0;
            }

            return (retVal);
        }

        /// <summary>
        /// Writes the project into a copy of a blank database template from the application's
        /// export_temp folder. One header row goes into SMPTE, and one FireData row per effect.
        /// Each row carries the cue time rounded down to 10 ms, the launch time after subtracting
        /// the effect's pft, module and pin as slat and cue, and several text columns truncated
        /// with GetLimitedChars.
        /// </summary>
        public static void ExportFireOneScriptFromProject(VisualCreatorProject project, String filename)
        {
            OleDbConnection conn;
            OleDbCommand cmd;
            VisualScriptCue cue;

            VisualScriptCueEffect effect;
            String fieldList, fieldValues;
            int x, z;
            int timeMs, pftMs;

            // Copy blank FireOne database to destination
            if (File.Exists(filename))
            {
                // An existing target is deleted first, because File.Copy without overwrite fails
                // when the destination exists.
                File.Delete(filename);
            }
            File.Copy(Application.StartupPath + @"\export_temp\" + "FireOne_Blank.fir", filename);

            // Open FireOne Db file
            conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename);
            conn.Open();

            // Clean up
            cmd = new OleDbCommand("DELETE FROM SMPTE WHERE TRUE", conn);
            // Clears any SMPTE rows the template holds so only one header row remains.
            cmd.ExecuteNonQuery();

            // Transfer project data to Report table
            fieldList = "TimeBase, ShowName, CuesPerSlat, ReportTimeBase";
            // The header row stores the project name, escaped, next to fixed time-format strings
            // and 32 cues per slat.
            fieldValues = "'HH:MM:SS.XX'," +
                          "'" + DoubleUpSingleQuote(project.Name) + @"'," +
                          "32," +
                          "'hh:mm:ss.x'";
            cmd = new OleDbCommand("INSERT INTO SMPTE (" + fieldList + ") VALUES (" + fieldValues + ")", conn);
            cmd.ExecuteNonQuery();

            string retVal;

            // Transfer project data to FireData table
            for (x = 0; x < project.Script.CueCount; x++)
            {
                cue = project.Script.get_Cues(x);
                for (z = 0; z < cue.Effects.Count; z++)
                {
                    effect = cue.Effects[z];
                    timeMs = cue.Time;
                    // Integer division drops the last digit of milliseconds: 12345 becomes 12340.
                    timeMs = (timeMs / 10) * 10;   // Round down to nearest 10th msec

                    fieldList = "`ScriptTimeMS`";
                    fieldValues = timeMs.ToString();
                    fieldList += ",`ScriptTimeText`";
                    fieldValues += ",'"+Utilities.MStoString(timeMs, 2, ':') +"'";

                    // Launch Time with respect to PFT
                    fieldList += ",`LaunchTimeMS`";
                    pftMs = GetEffectNumber(effect, "pft");
                    // Launch time is cue time minus pft, clamped at 0 and not rounded; cue 5000
                    // with pft 1200 gives 3800.
                    timeMs = cue.Time - pftMs;
                    if (timeMs < 0) timeMs = 0;
                    fieldValues += ","+timeMs.ToString();
                    fieldList += ",`LaunchTimeText`";
                    fieldValues += ",'" + Utilities.MStoString(timeMs, 2, ':') + "'";

                    fieldList += ",`Slat`";
                    // Module and pin pass straight to GetNumberLiteral, so an empty value is
                    // stored as the literal '' rather than 0.
                    fieldValues += "," + GetNumberLiteral(GetEffectString(effect, "module"));
                    fieldList += ",`Cue`";
                    fieldValues += "," + GetNumberLiteral(GetEffectString(effect, "pin"));
                    fieldList += ",`Position`,`Location`";
                    // The same position name fills Position, cut to 10 characters, and Location,
                    // cut to 8.
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.PositionName, 10)) + "'";
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.PositionName, 8)) + "'";
                    fieldList += ",`Qty`";
                    fieldValues += ",1";
                    fieldList += ",`Priority`";
                    // Only an exact "0" cghz becomes priority 1; other values, including an empty
                    // one, go through GetNumberLiteral.
                    retVal = GetEffectString(effect, "cghz");
                    if (retVal != "0") fieldValues += ","+GetNumberLiteral(retVal);
                    else fieldValues += ",1";
                    fieldList += ",`Description`";
                    fieldValues += ",'"+ DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.EffectDescription, 80))+"'";
                    fieldList += ",`Comment`";
                    fieldValues += ",'"  + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.EffectDescription, 60)) + "'";
                    fieldList += ",`ProductNumber`";
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.EffectRef, 20)) + "'";
                    fieldList += ",`Size`";
                    // Size is the caliber as text.
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.Caliber.ToString(), 12)) + "'";
                    fieldList += ",`Effects`";
                    // Only the first angle's pan is exported, as text; effects without angles
                    // store '0'.
                    if (effect.AngleCount > 0)
                        fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.get_Angles(0).Pan.ToString(), 6)) + "'";
                    else
                        fieldValues += ",'0'";

                    fieldList += ",`Duration`";
                    // Duration goes in seconds with an invariant "." decimal mark: 2500 ms becomes
                    // 2.5.
                    fieldValues += "," + ((float)effect.Duration / 1000).ToString(CultureInfo.InvariantCulture);
                    fieldList += ",`Type`";
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(effect.EffectName, 15)) + "'";
                    fieldList += ",`Cost`";
                    // Empty price1 becomes 0; otherwise the value is stored as a number if it
                    // parses, or as text if not.
                    retVal = GetEffectString(effect, "price1");
                    if (retVal.Length < 1) retVal = "0";
                    fieldValues += "," + GetNumberLiteral(retVal);
                    fieldList += ",`VendorNumber`";
                    fieldValues += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(GetEffectString(effect, "mfg"), 20)) + "'";
                    fieldList += ",`Event`";
                    // Empty macro becomes 0 in the Event column.
                    retVal = GetEffectString(effect, "macro");
                    if (retVal.Length < 1) retVal = "0";
                    fieldValues += "," + GetNumberLiteral(retVal);

                    // Insert errors are not caught, so a failure leaves the connection open and
                    // propagates to the caller.
                    cmd = new OleDbCommand("INSERT INTO FireData(" + fieldList + ") VALUES (" + fieldValues + ")", conn);
                    cmd.ExecuteNonQuery();
                }
            }

            conn.Close();
        }

        public static void ExportPyroledaScriptFromProject(VisualCreatorProject project, String filename)
        {
            // Delete output file if it already exists
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            // StreamWriter created from a path writes UTF-8 without a byte order mark.
            using (StreamWriter outFile = new StreamWriter(filename))
            {
                string output, temp;
                int timeMS, targetPFT, cghz;
                int eventCounter = 0;
                int lastTimeMS = -1;

                /// Format the header of the file ///
                outFile.WriteLine("Pyroleda F3 script generated by PyroCreator");
                // The timestamp uses DateTime.Now in the current culture's default format.
                outFile.WriteLine("Created On: " + DateTime.Now.ToString());
                outFile.WriteLine("Time Format: 10MS");

                /// Data Lines ///
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    VisualScriptCue cue = project.Script.get_Cues(i);

                    for (int j = 0; j < cue.Effects.Count; j++)
                    {
                        VisualScriptCueEffect cueEffect = cue.Effects[j];

                        // Build Output String //
                        output = "";

                        // At time 0, an effect whose event description contains "@" is written
                        // verbatim as a marker line, and the event counter is not touched.
                        if ((cue.Time == 0) && (GetEffectString(cueEffect, "eventdescription").Contains("@")))
                        {
                            // Special case - insert marker/label from Description (starts with @)
                            output = GetEffectString(cueEffect, "eventdescription");
                        }
                        else
                        {
                            // Calculate launch time based on PFT
                            targetPFT = GetEffectNumber(cueEffect, "pft");
                            // Launch time is cue time minus pft, clamped at 0 and then rounded
                            // down to 10 ms: cue 1234 with pft 200 gives 1034, then 1030.
                            timeMS = cue.Time - targetPFT;
                            if (timeMS < 0) timeMS = 0;
                            timeMS = (timeMS / 10) * 10;   // Round down to nearest 10th msec

                            // The counter rises only when launch time differs from the previous
                            // effect's. Launch times 1000, 1000, 1500, 1000 give events @1, @1,
                            // @2, @3.
                            if (timeMS != lastTimeMS)
                            {
                                eventCounter++;
                                lastTimeMS = timeMS;
                            }

                            output = "@" + eventCounter.ToString();
                            output += "," + timeMS.ToString();
                            temp = GetEffectString(cueEffect, "mode");
                            // The match is exact and case-sensitive: "MANUAL" and "SLAVE" map to
                            // short codes, and anything else, including empty, becomes AUTO.
                            switch (temp)
                            {
                                case "MANUAL": temp = "MAN"; break;
                                case "SLAVE": temp = "SLV"; break;
                                default: temp = "AUTO"; break;
                            }
                            output += "," + temp;
                            cghz = GetEffectNumber(cueEffect, "cghz");
                            // An unparsable or missing cghz parses to 0 and is raised to 1; 12 is
                            // lowered to 8.
                            if (cghz > 8) cghz = 8;
                            if (cghz < 1) cghz = 1;
                            output += "," + cghz.ToString();
                            output += "," + GetEffectString(cueEffect, "module");
                            temp = GetEffectString(cueEffect, "custom7");
                            // Only an exact "LINE OFF" writes the pin with a leading minus sign.
                            if (temp.Equals("LINE OFF"))
                                output += ",-" + GetEffectString(cueEffect, "pin");
                            else
                                output += "," + GetEffectString(cueEffect, "pin");
                            output += "," + GetEffectString(cueEffect, "eventdescription");
                            temp = GetEffectString(cueEffect, "custom7");
                            // Any custom7 value containing "LINE ON" adds custom7 and, when
                            // present, custom8 as extra fields.
                            if (temp.Contains("LINE ON"))
                            {
                                // Takes at most the first nine characters of custom7.
                                output += "," + Utilities.GetLimitedChars(temp, 9);
                                temp = GetEffectString(cueEffect, "custom8");
                                if (!string.IsNullOrEmpty(temp)) output += "," + temp;
                            }
                        }

                        // Write Output String to file //
                        outFile.WriteLine(output);
                    }
                }

                /// Write last line /// 
                outFile.WriteLine("@END");
            }
            return;
        }

        /// <summary>
        /// Writes a line-per-field text script: "V2", a date line, a count line, then a fixed block
        /// of 71 lines for every effect. Effects are grouped by the gap to the previous effect's
        /// cue time into big cues (gap over 300 ms) and small cues (gap from 1 to 300 ms). Some
        /// records store time deltas that are patched in later, which is why all lines are
        /// collected in a list before writing.
        /// </summary>
        public static void ExportGalaxisScriptFromProject(VisualCreatorProject project, String filename)
        {
            // Delete output file if it already exists
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            using (StreamWriter outFile = new StreamWriter(filename))
            {
                int i, j;
                string temp;
                int lineCount, timeMS, targetPFT, deltaTimeMS, prevTimeMS, onsetTimeMS, prevOnsetTimeMS;
                int bigCue;
                bool bigCueFlag, smallCueFlag;
                int lastSmallCue, lastSmallCueTimeMS;
                string lastMacro;
                float temp2;

                outFile.WriteLine("V2");

                //Add new lines to end of the list - record second line no at start of each line.
                outFile.WriteLine(DateTime.Now.Month.ToString()+" "+DateTime.Now.Day.ToString()+" "+DateTime.Now.Year.ToString());

                // Each effect adds exactly 71 entries, so the record for effect k starts at index
                // 71 times k, and index 71k+1 is its time-delta slot.
                List<String> lines = new List<string>();

                /// Data Lines ///
                lineCount = 0;
                // prevTimeMS of -1 marks the first effect; bigCue starts at 1 and lastMacro at
                // "0".
                prevTimeMS = -1;
                deltaTimeMS = 0;
                prevOnsetTimeMS = 0;
                bigCueFlag = false;
                smallCueFlag = false;

                bigCue = 1;
                lastSmallCueTimeMS = 0;
                // Index 1 is the time-delta slot of the first record; it is the first slot that
                // gets patched.
                lastSmallCue = 1;
                lastMacro = "0";

                for (i = 0; i < project.Script.CueCount; i++)
                {
                    VisualScriptCue cue = project.Script.get_Cues(i);

                    for (j = 0; j < cue.Effects.Count; j++)
                    {
                        VisualScriptCueEffect cueEffect = cue.Effects[j];

                        lineCount++;

                        timeMS = cue.Time;

                        // For the first effect the delta is 0 and prevTimeMS becomes 0, not the
                        // effect's time, so the second effect's delta is its full cue time.
                        if (prevTimeMS < 0)
                        {
                            deltaTimeMS = 0;
                            prevTimeMS = 0;
                        }
                        else
                        {
                            deltaTimeMS = timeMS - prevTimeMS;
                            prevTimeMS = timeMS;

                            // A zero delta clears only bigCueFlag, so an effect at the same time
                            // as a small-cue effect stays small. One at the same time as a big-cue
                            // effect becomes neither.
                            if (deltaTimeMS <= 0)
                            {
                                bigCueFlag = false;
                            }
                            else if (deltaTimeMS <= 300)
                            {
                                bigCueFlag = false;
                                smallCueFlag = true;
                            }
                            else
                            {
                                bigCueFlag = true;
                                smallCueFlag = false;
                            }
                        }

                        // Slot 0 is blank for small cues; otherwise it holds the big cue number,
                        // raised first when this effect starts a big cue.
                        if (smallCueFlag)
                        {
                            lines.Add("");
                        }
                        else
                        {
                            if (bigCueFlag) bigCue++; // increments every new large cue
                            lines.Add(bigCue.ToString()); // big cue number
                        }

                        // Slot 1 holds a time delta only when neither flag is set, which happens
                        // for the first effect and effects sharing a big cue's time.
                        if (smallCueFlag || bigCueFlag)
                        {
                            lines.Add(""); // blank
                        }
                        else
                        {
                            temp = Utilities.MStoCompressedString(deltaTimeMS, 2, true);
                            lines.Add(temp); // Time Delta

                            //UPDATE OLD LINE
                            temp = Utilities.MStoCompressedString(timeMS - lastSmallCueTimeMS, 2, true);
                            // Writes the time since the last patched slot into that slot, then
                            // makes this record's slot the next target. Example: times 0, 0, 200,
                            // 1000, 1000 set index 72 to the 1000 ms gap and leave index 285 for
                            // the final "0".
                            lines[lastSmallCue] = temp; // Update Last Small Cue Record
                            lastSmallCueTimeMS = timeMS;
                            lastSmallCue = lines.Count - 1;
                        }

                        targetPFT = GetEffectNumber(cueEffect, "pft");
                        onsetTimeMS = timeMS - targetPFT;
                        if (onsetTimeMS < 0) onsetTimeMS = 0;

                        // Small cues keep the onset of the last non-small effect, which the delay
                        // field below measures against.
                        if (!smallCueFlag)
                            prevOnsetTimeMS = onsetTimeMS;
   
                        temp = Utilities.MStoCompressedString(onsetTimeMS, 2, true);
                        lines.Add(temp);    // Onset Time 1
                        lines.Add(temp);    // Onset Time 2

                        // pft is shown in seconds with two decimals in the current culture: 1500
                        // becomes "1.50".
                        temp = (targetPFT / 1000.0).ToString("0.00");
                        lines.Add(temp);    // pyro firing time

                        temp2 = cueEffect.Duration;
                        temp = (temp2 / 1000.0).ToString("0.00");
                        lines.Add(temp);    // duration

                        lines.Add("");      // skip one
                        lines.Add("");      // skip two
                        if (smallCueFlag)
                            lines.Add(bigCue.ToString()); // big cue number
                        else
                            lines.Add(""); // skip three

                        if (smallCueFlag)
                        {
                            // For small cues this slot holds the onset minus the onset of the last
                            // non-small effect.
                            temp = Utilities.MStoCompressedString(onsetTimeMS - prevOnsetTimeMS, 2, true);
                            //Allow negative values of delay 2 if event at beginning part of script is delayed past a large cue.
                            lines.Add(temp);
                        }
                        else
                            lines.Add(""); //skip four
                        lines.Add("");      // skip five

                        lines.Add(cueEffect.EffectName);
                        lines.Add(cueEffect.EffectDescription);
                        lines.Add(cueEffect.Caliber.ToString());
                        lines.Add(GetEffectString(cueEffect, "custom8"));

                        lines.Add("");
                        lines.Add("");
                        lines.Add("");
                        lines.Add("");
                        lines.Add("");
                        lines.Add("");

                        lines.Add("1");         // Fan
                        lines.Add(cueEffect.PositionName);
                        if (cueEffect.AngleCount > 0)
                            lines.Add(cueEffect.get_Angles(0).Pan.ToString());
                        else
                            lines.Add("0");
                        lines.Add(""); // Elevation
                        lines.Add(""); // skip seven
                        lines.Add(""); // skip eight
                        lines.Add(""); // skip nine
                        lines.Add(""); // skip ten
                        lines.Add(GetEffectString(cueEffect, "module")); // module
                        lines.Add(GetEffectString(cueEffect, "pin")); // pin
                        // The order number is the running effect count plus 10000, so the first
                        // effect gets 10001.
                        lines.Add((lineCount + 10000).ToString()); // order no
                        lines.Add(""); // ignited
                        lines.Add(""); // date
                        lines.Add(""); // time

                        lines.Add(GetEffectString(cueEffect, "custom1")); // customer type
                        lines.Add(""); // lot no
                        lines.Add(GetEffectString(cueEffect, "custom2")); // offset
                        lines.Add(""); // ctrl box
                        lines.Add(GetEffectString(cueEffect, "custom3")); // ctrl address
                        lines.Add(GetEffectString(cueEffect, "custom4")); // ctrl channel
                        lines.Add(""); // pft
                        lines.Add(""); // cue digits
                        lines.Add(cueEffect.EffectRef); // ref no
                        lines.Add(GetEffectString(cueEffect, "mfg")); // mfg no
                        lines.Add(""); // safety distance old
                        temp2 = GetEffectFloat(cueEffect, "price1");
                        lines.Add(temp2.ToString("0.00")); // buying price
                        temp2 = GetEffectFloat(cueEffect, "price2");
                        lines.Add(temp2.ToString("0.00")); // shop price
                        lines.Add(GetEffectString(cueEffect, "custom6")); // transport info
                        lines.Add(GetEffectString(cueEffect, "custom7")); // attachments/ flags
                        lines.Add(GetEffectString(cueEffect, "picturelink"));
                        lines.Add(GetEffectString(cueEffect, "videolink"));
                        lines.Add(""); // graphic file name
                        lines.Add(""); // time to ignition
                        lines.Add(""); // trigger 1
                        lines.Add(""); // trigger 2
                        lines.Add(""); // jumped from
                        lines.Add(cueEffect.EffectName); // name of component
                        lines.Add(cueEffect.EffectDescription); // name of component type
                        lines.Add(GetEffectString(cueEffect, "custom5")); // cabinet
                        lines.Add(GetEffectString(cueEffect, "magazine")); // magazine
                        lines.Add(GetEffectString(cueEffect, "visualreference")); // visual reference
                        lines.Add(""); // nomenclature - goes hand in hand with cabinet

                        // Mark with F when the macro differs from the last marked macro
                        temp = GetEffectString(cueEffect, "macro");
                        // F marks an effect whose macro differs from the last marked one; since
                        // lastMacro starts at "0", macros "", "", "2" give F, blank, F.
                        if(temp != lastMacro) //if current newMacro is not equal to the last marked Macro
                        {
                            lastMacro = temp; //set last marked to current macro
                            temp = "F"; //add the F to macro
                        }
                        else
                        {
                            temp = "";
                        }
                        lines.Add(temp);

                        lines.Add(""); // table
                        lines.Add(GetEffectString(cueEffect, "group")); // group label
                        lines.Add(""); // adr (old system)
                        temp2 = 0;
                        // Tilt and pan come from the first angle only, or 0 without angles, and
                        // are written with default float formatting.
                        if (cueEffect.AngleCount > 0)
                        {
                            temp2 = cueEffect.get_Angles(0).Tilt;
                        }
                        lines.Add(temp2.ToString()); // tilt angle
                        temp2 = 0;
                        if (cueEffect.AngleCount > 0)
                        {
                            temp2 = cueEffect.get_Angles(0).Pan;
                        }
                        lines.Add(temp2.ToString()); // pan angle
                        lines.Add(""); // control
                        lines.Add(""); // control box id
                    }
                }

                // The last patched delta slot is set to "0"; with no effects the list is empty and
                // nothing is changed.
                if (lastSmallCue < lines.Count)
                    lines[lastSmallCue] = "0"; // Add Last Line

                //write number of lines at the start of file
                outFile.WriteLine((lineCount+10001).ToString()); // line count

                //write to file
                for (i = 0; i < lines.Count; i++)
                {
                    // The count line, written just before this loop, is the effect count plus
                    // 10001, and then every collected entry follows on its own line.
                    outFile.WriteLine(lines[i]);
                }
            }

            return;
        }

        /// <summary>
        /// Writes a tab-separated text script with a title line, the project's music file name, a
        /// column header line, one line per effect and a closing stop line. Each effect line starts
        /// with module/pin, then the cue time, an optional next time, description, pft and duration
        /// in seconds, and further fields, each added through AddToOutput.
        /// </summary>
        public static void ExportExploScriptFromProject(VisualCreatorProject project, String filename)
        {
            // Delete output file if it already exists

            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            using (StreamWriter outFile = new StreamWriter(filename))
            {
                String temp;
                String output;
                int timeMS;
                float tempF;

                // Write standard title lines

                output = "Exported from ShowDirector";
                outFile.WriteLine(output);
                outFile.WriteLine(project.MusicFilename);
                // The header names the columns the effect lines fill, and the data lines follow
                // this column order.
                outFile.WriteLine("Box/Nr\tExplo\tAbstand     Zündzeit\tEffektbezeichnung\tSteigzeit\tEffektzeit\tEffektgruppe\tStop\tStück\tBeschreibung\tPosition\tSteighöhe\tGröße\tEtikettenstück\tEffekttop\tGruppe\tBereich\tWinkel\tPos.\t\t\t");

                // Write Firing cues
                //Variable "finalTimeMS" is for remembering the firing time of the last cue.  This is then used at the end of the script to add the final "Stop" line.
                String finalTimeMS = "0";
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    VisualScriptCue cue = project.Script.get_Cues(i);
                    for (int j = 0; j < cue.Effects.Count; j++)
                    {
                        VisualScriptCueEffect cueEffect = cue.Effects[j];

                        // The first column is "module/pin" only when a module is set; otherwise it
                        // is empty, and the line starts with the tab added by the next field.
                        temp = GetEffectString(cueEffect, "module");
                        if (!string.IsNullOrEmpty(temp)) temp += "/" + GetEffectString(cueEffect, "pin"); else temp = "";
                        output = temp;

                        timeMS = cue.Time;
                        temp = Utilities.MStoMinutesString(timeMS, 2);
                        AddToOutput(ref output, temp);
                        // Keeps the formatted time of the last effect written, for the closing
                        // stop line; it stays "0" when no effect exists.
                        finalTimeMS = temp;

                        temp = cue.GetAdditionalFieldValue("next");
                        if (!string.IsNullOrEmpty(temp))
                        {
                            // The cue's next value is parsed as a time; only a positive result is
                            // shown, and an empty or zero value leaves the field blank.
                            timeMS = Utilities.GetMSfromHHMMSSFF(temp);
                            if (timeMS > 0)
                                temp = Utilities.MStoMinutesString(timeMS, 2);
                            else
                                temp = "";
                        }
                        else temp = "";
                        AddToOutput(ref output, temp);

                        AddToOutput(ref output, cueEffect.EffectDescription);

                        // pft 0 leaves the field blank; 1500 ms becomes "1.5" in the current
                        // culture.
                        tempF = GetEffectFloat(cueEffect, "pft");
                        if (tempF == 0) temp = "";
                        else
                        {
                            tempF = tempF / 1000.0f;
                            temp = tempF.ToString("0.0");
                        }
                        AddToOutput(ref output, temp);

                        // Duration is written in seconds with two decimals: 2500 ms becomes
                        // "2.50".
                        tempF = cueEffect.Duration;
                        tempF = tempF / 1000.0f;
                        AddToOutput(ref output, tempF.ToString("0.00"));

                        AddToOutput(ref output, cueEffect.EffectName);
                        AddToOutput(ref output, "");
                        AddToOutput(ref output, GetEffectString(cueEffect, "qty"));
                        AddToOutput(ref output, GetEffectString(cueEffect, "angle"));
                        AddToOutput(ref output, "");
                        AddToOutput(ref output, "");
                        AddToOutput(ref output, cueEffect.Caliber.ToString());
                        AddToOutput(ref output, GetEffectString(cueEffect, "custom8"));
                        AddToOutput(ref output, "");
                        AddToOutput(ref output, GetEffectString(cueEffect, "group"));
                        AddToOutput(ref output, "");
                        // Only the first angle's tilt is written; effects without angles get an
                        // empty field.
                        if (cueEffect.AngleCount > 0)
                            AddToOutput(ref output, cueEffect.get_Angles(0).Tilt.ToString());
                        else
                            AddToOutput(ref output, "");
                        AddToOutput(ref output, cueEffect.PositionName);
                        AddToOutput(ref output, cueEffect.EffectRef);
                        AddToOutput(ref output, "");

                        outFile.WriteLine(output);
                    }
                }

                //This adds a "stop" line at the end which contains the time of the last cue.
                //Needed for WinLemos
                output = "";
                // Builds 19 tab-led fields: field 1 holds the last effect's time and field 3 the
                // word "Ende", so the line starts with a tab.
                for (int i = 1; i < 20; i++)
                {
                    if (i == 1)
                        AddToOutput(ref output, finalTimeMS);
                    else if (i == 3)
                        AddToOutput(ref output, "Ende");
                    else
                        AddToOutput(ref output, "");
                }
                outFile.WriteLine(output);
            }
        }

        /// <summary>
        /// Writes a comma-separated text script after asking whether launch times should be
        /// relative. A track header block starts whenever an effect's table field differs from the
        /// previous effect's. Each effect line holds its launch time, module, pin and description,
        /// and an "end" line closes the file.
        /// </summary>
        public static void ExportCobraScriptFromProject(VisualCreatorProject project, String filename)
        {
            // Delete output file if it already exists
            bool semiAuto = false;
            // The dialog appears before the target file is deleted, and the choice applies to
            // every track.
            if (MessageBox.Show("Do you want a Semi-Automatic Export?\n\n(Yes for Semi-Automatic, No for Standard)", "Export Style", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                semiAuto = true;
            }
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            using (StreamWriter outFile = new StreamWriter(filename))
            {
                String output;
                int timeMS;
                String temp;
                int offsetTime = -1;  // used if "Semi-Automatic" export style is chosen.
                string track = "Not Set";

                // Write Firing cues
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    VisualScriptCue cue = project.Script.get_Cues(i);

                    for (int j = 0; j < cue.Effects.Count; j++)
                    {
                        VisualScriptCueEffect cueEffect = cue.Effects[j];

                        // track starts as "Not Set", so the first effect opens a header block
                        // unless its table field is that exact text.
                        temp = cueEffect.GetAdditionalFieldValue("table");
                        if (temp != track)
                        {
                            track = temp;
                            outFile.WriteLine("#Track " + track);
                            outFile.WriteLine("#TriggerChannel,#TriggerButton,#Deadman,#ReturnChannel,#AudioBoxFilename,#Script Name,#DisableFiringButton,#Alternate1,#Alternate2");
                            outFile.WriteLine("0,AUTOFIRE,,,,,,,");
                            // The offset is the cue time of the first effect in the current track.
                            offsetTime = cue.Time;
                        }

                        output = "";

                        // Launch time is cue time minus pft, clamped at 0.
                        timeMS = cue.Time - GetEffectNumber(cueEffect, "pft");
                        if (timeMS < 0) timeMS = 0;

                        // In semi-automatic mode the track's start time is subtracted; cue 12000
                        // with pft 1000 in a track starting at 10000 gives 1000.
                        if (semiAuto)
                            timeMS = timeMS - offsetTime;

                        // MStoString formats the milliseconds with ':' as separator and the line
                        // adds an "s" suffix.
                        temp = Utilities.MStoString(timeMS, 2, ':');
                        output += temp + "s";

                        // Write out columns
                        output += "," + GetEffectString(cueEffect, "module");
                        output += "," + GetEffectString(cueEffect, "pin");
                        output += "," + cueEffect.EffectDescription;
                        // Five trailing commas pad the line to the column count of the track
                        // header.
                        output += ",,,,,";

                        // Write Output String to file
                        outFile.WriteLine(output);
                    }
                }

                /// Write last line /// 

                output = "end,,,,,,,,";
                outFile.WriteLine(output);

            }
        }

        /// <summary>
        /// Writes a comma-separated text script with a header, one line per effect holding control,
        /// module and pin values and launch time in milliseconds, and an "end" line.
        /// </summary>
        public static void ExportFireTEKScriptFromProject(VisualCreatorProject project, String filename)
        {
            // Delete output file if it already exists
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            using (StreamWriter outFile = new StreamWriter(filename))
            {
                String output;

                // Write Firing cues
                outFile.WriteLine("Module Address,Slat Address,Pin Address,IgnitionTime");
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    VisualScriptCue cue = project.Script.get_Cues(i);
                    for (int j = 0; j < cue.Effects.Count; j++)
                    {
                        VisualScriptCueEffect cueEffect = cue.Effects[j];

                        output = "";
                        output += GetEffectString(cueEffect, "control");
                        output += "," + GetEffectString(cueEffect, "module");
                        output += "," + GetEffectString(cueEffect, "pin");
                        // Launch time is cue time minus pft, clamped at 0 and written as whole
                        // milliseconds.
                        int time = cue.Time - GetEffectNumber(cueEffect, "pft");
                        if (time < 0) time = 0;
                        output += "," + time.ToString();

                        // Write Output String to file
                        outFile.WriteLine(output);
                    }
                }

                /// Write last line /// 

                output = "end,,,,,,,,";
                outFile.WriteLine(output);
            }
        }

        /// <summary>
        /// Writes a semicolon-separated text script with a two-line header, one numbered line per
        /// effect and an "end" line. Each line holds the cue time and pft delay formatted by
        /// MStoString with ',' as separator, a zero-padded module and pin address, the quoted
        /// description and the duration.
        /// </summary>
        public static void ExportPyromacScriptFromProject(VisualCreatorProject project, String filename)
        {
            // Delete output file if it already exists
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            using (StreamWriter outFile = new StreamWriter(filename))
            {
                String output, temp;
                int timeMS;
                int eventCounter = 0;

                /// Header Lines ///
                outFile.WriteLine("Pyromac firing system");
                outFile.WriteLine("Cue;Time;Delay;Address (Mod,Pins);\"Note\";Duration");

                /// Data Lines ///
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    VisualScriptCue cue = project.Script.get_Cues(i);

                    for (int j = 0; j < cue.Effects.Count; j++)
                    {
                        VisualScriptCueEffect cueEffect = cue.Effects[j];

                        // Build Output String //
                        output = "";

                        eventCounter++;
                        // Effects are numbered from 1 and padded to four digits: the seventh
                        // effect becomes "0007".
                        temp = eventCounter.ToString().PadLeft(4, '0');
                        output += temp + ";";

                        temp = Utilities.MStoString(cue.Time, 2, ',');
                        output += temp + ";";

                        // The delay column is the effect's pft as given, not subtracted from the
                        // cue time.
                        timeMS = GetEffectNumber(cueEffect, "pft");
                        temp = Utilities.MStoString(timeMS, 2, ',');
                        output += temp + ";";
                        temp = GetEffectString(cueEffect, "module");
                        // PadLeft only lengthens: module "7" becomes "007" and pin "3" becomes
                        // "03", while longer values stay as they are.
                        temp = temp.PadLeft(3, '0');
                        output += temp + ",";
                        temp = GetEffectString(cueEffect, "pin");
                        temp = temp.PadLeft(2, '0');
                        output += temp + ";";

                        temp = cueEffect.EffectDescription;
                        // Double quotes in the description become single quotes so the quoted
                        // field stays closed.
                        if (!string.IsNullOrEmpty(temp)) temp = temp.Replace('"', '\'');
                        else temp = "";
                        output += "\"" + temp + "\";";

                        timeMS = cueEffect.Duration;
                        temp = Utilities.MStoString(timeMS, 2, ',');
                        output += temp;

                        // Write Output String to file //
                        outFile.WriteLine(output);
                    }
                }

                /// Write last line /// 
                outFile.WriteLine("end,,,,,,,,");
            }
            return;
        }

        /// <summary>
        /// Renames the model on every cue whose model name equals oldName with a case-sensitive,
        /// exact comparison; other cues are unchanged.
        /// </summary>
        public static void ReplaceModelName(VisualScript script, String oldName, String newName)
        {
            for (int i = 0; i < script.CueCount; i++)
            {
                VisualScriptCue cue;

                cue = script.get_Cues(i);
                if (cue.ModelName.Equals(oldName))
                    cue.ModelName = newName;
            }

            return;
        }

        /// <summary>
        /// Builds one descriptor per cue that starts a new scene, in script order, then gives each
        /// scene its duration and the cue indexes it spans. A scene runs up to the cue before the
        /// next scene's start, and the last scene runs to the final cue.
        /// </summary>
        public static List<CreatorSceneDescriptor> GetScenesFromScript(VisualScript script, VisualModelCollection models, Bitmap[] snapshots)
        {
            List<CreatorSceneDescriptor> sceneList;
            VisualScriptCue cue;
            String currentWorld = "";

            sceneList = new List<CreatorSceneDescriptor>();

            // Locate all scenes
            for (int i = 0; i < script.CueCount; i++)
            {
                cue = script.get_Cues(i);
                // currentWorld carries the most recent non-empty model name up to and including
                // this cue, so a scene uses the model set on its own cue or an earlier one.
                if (cue.ModelName.Length > 0)
                    currentWorld = cue.ModelName;

                if (cue.NewScene)
                {
                    CreatorSceneDescriptor csd;
                    int imageIndex;

                    // An unknown model gives index -1, which falls back to snapshot 0; with no
                    // snapshot array, the snapshot is null.
                    imageIndex = models.GetModelIndex(currentWorld);
                    if (imageIndex < 0)
                        imageIndex = 0;

                    csd = new CreatorSceneDescriptor();
                    csd.name = cue.NewSceneName;
                    csd.selected = cue.IsSelected;
                    if (snapshots != null)
                        csd.snapshot = snapshots[imageIndex];
                    else
                        csd.snapshot = null;
                    csd.startTime = cue.Time;
                    sceneList.Add(csd);
                }
            }

            // Compute start and stop cues
            for (int i = 0; i < sceneList.Count; i++)
            {
                int startIndex, stopIndex;

                // The start index is found from the scene's start time, so it depends on
                // GetCueIndexByTime mapping that time back to the scene's cue.
                startIndex = script.GetCueIndexByTime(sceneList[i].startTime);
                if (i == sceneList.Count - 1)
                {
                    // The last scene's duration runs to the last cue's time and its cues run to
                    // the last index.
                    sceneList[i].duration = script.get_Cues(script.CueCount - 1).Time - sceneList[i].startTime;
                    stopIndex = script.CueCount - 1;
                }
                else
                {
                    sceneList[i].duration = sceneList[i + 1].startTime - sceneList[i].startTime;
                    // Other scenes end one cue before the next scene's first cue. Example: with
                    // six cues and scenes at cues 0 and 3, the first spans 0 to 2 and the second 3
                    // to 5.
                    stopIndex = script.GetCueIndexByTime(sceneList[i + 1].startTime) - 1;
                }

                // Every cue in the range is added as selected, whatever the scene's own selection
                // state.
                for (int j = startIndex; j <= stopIndex; j++)
                {
                    CreatorSceneCueDescriptor sceneCue;

                    sceneCue = new CreatorSceneCueDescriptor();
                    sceneCue.selected = true;
                    sceneCue.startTime = script.get_Cues(j).Time;
                    sceneCue.cueIndex = j;

                    sceneList[i].cues.Add(sceneCue);
                }
            }

            return sceneList;
        }
    }
}
