/*
 * Checks static helpers in Utilities with fixed inputs. These cover conversions between
 * milliseconds and hour, minute, second and frame forms, lenient parsing of numbers and colours,
 * and path splitting. They also cover menu and toolbar texts taken from the message file, and
 * copying a file over an existing one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalroTix;
using VSDSupport;
using Xunit;

namespace DalroTix.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void TimeConversions()
        {
            Utilities.GetHHMMSSFF(3723500, out int hh, out int mm, out int ss, out int ff);
            // 3723500 ms is 1 h 2 min 3.5 s, and the half second comes out as frame 15.
            Assert.Equal(new[] { 1, 2, 3, 15 }, new[] { hh, mm, ss, ff });
            // Three parts are read as minutes, seconds and frames, so 01:02:15 is 60000 + 2000 +
            // 500; with four parts an hour comes first, adding 3600000.
            Assert.Equal(62500, Utilities.GetMSfromHHMMSSFF("01:02:15"));
            Assert.Equal(3662500, Utilities.GetMSfromHHMMSSFF("01:01:02:15"));
            // 3723456 ms with 2 decimals gives 01, 02, 03 and 45: the 456 ms is cut to 45
            // hundredths, not rounded to 46.
            Assert.Equal("01020345", Utilities.MStoCompressedString(3723456, 2));
            // With the flag, 62030 ms becomes 10203: one minute, 02 s and 03 hundredths.
            Assert.Equal("10203", Utilities.MStoCompressedString(62030, 2, true));
            // The minutes form drops the hour and keeps one decimal, so 3723456 ms becomes
            // 02:03.4.
            Assert.Equal("02:03.4", Utilities.MStoMinutesString(3723456, 1));
            Assert.Equal("01,02,03.45", Utilities.MStoString(3723456, 2, ','));
            // 2500 ms and 215 must convert into each other in both directions.
            Assert.Equal(215, Utilities.GetScriptDurationFromMillis(2500));
            Assert.Equal(2500, Utilities.GetMillisFromScriptDuration(215));
            Assert.Equal(62500, Utilities.GetMMSSFFTimeByString(Utilities.GetStringByMMSSFF(1, 2, 15)));
        }

        [Fact]
        public void NumberAndColourParsing()
        {
            // Text that cannot be parsed gives 0 instead of throwing.
            Assert.Equal(0, Utilities.ToInt32("twelve"));
            Assert.Equal(12, Utilities.ToInt32("12"));
            // The decimal separator is passed in, so "1,5" parses as 1.5 when "," is given.
            Assert.Equal(1.5f, Utilities.ToFloat("1,5", ","));
            Assert.Equal(0f, Utilities.ToFloat("x", "."));
            Assert.Equal("1.5", Utilities.FloatToString(1.5f, "."));
            // Hex parts are read regardless of case: FF is 255, 80 is 128 and 0a is 10.
            Assert.Equal(new[] { 255, 128, 10 }, Utilities.GetColorArrayFromColorString("FF-80-0a"));
            Assert.Equal("abc", Utilities.GetLimitedChars("abcdef", 3));
        }

        [Fact]
        public void FileNameHelpersSplitOnEitherSeparator()
        {
            // GetPath keeps the trailing slash; GetFilenameNoExtension splits on backslashes and
            // removes only the file's own extension, not the dot in night.v2.
            Assert.Equal("/shows/night/", Utilities.GetPath("/shows/night/final.xls"));
            Assert.Equal("final", Utilities.GetFilenameNoExtension(@"C:\shows\night.v2\final.xls"));
        }

        [Fact]
        public void MessagesComeFromTheMessageFileAndMissingOnesAreMarked()
        {
            Utilities.InitializeGlobalMessages();
            // The tool description must equal the message file's entry for its key, and the entry
            // text is checked as well.
            Assert.Equal(Utilities.messages.getMessage("createPosition_toolDescription"), Utilities.toolDescription[(int)TOOL_TYPES.CREATE_POSITION]);
            Assert.StartsWith("Click on the ground", Utilities.toolDescription[(int)TOOL_TYPES.CREATE_POSITION]);
            ToolStripMenuItem item = new ToolStripMenuItem("Text") { Name = "noSuchKey" };
            item.DropDownItems.Add(new ToolStripMenuItem("Sub") { Name = "refresh_button" });
            Utilities.SetMenuItemMessages(item);
            // A name with no message becomes "[unassigned]", and sub-items are filled from their
            // own names.
            Assert.Equal("[unassigned]", item.Text);
            Assert.Equal("Refresh", item.DropDownItems[0].Text);
            ToolStrip toolbar = new ToolStrip();
            toolbar.Items.Add(new ToolStripButton("x") { Name = "export_button" });
            Utilities.SetToolbarMessages(toolbar);
            // For toolbar items the message sets ToolTipText, not Text.
            Assert.Equal("Export Script", toolbar.Items[0].ToolTipText);
        }

        [Fact]
        public void CopyFileCopiesEveryBlock()
        {
            string folder = Support.TempFolder();
            byte[] data = new byte[10000];
            // A fixed seed keeps the 10000 bytes the same on every run, and comparing every byte
            // catches any block left out of the copy.
            new Random(3).NextBytes(data);
            File.WriteAllBytes(Path.Combine(folder, "a.bin"), data);
            // The target already exists with other content, so the copy must replace it
            // completely.
            File.WriteAllText(Path.Combine(folder, "b.bin"), "old content that is longer than nothing");
            Utilities.CopyFile(Path.Combine(folder, "a.bin"), Path.Combine(folder, "b.bin"));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "b.bin")));
        }
    }
}
