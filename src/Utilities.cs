/*
 * Static helpers shared across the application's forms: file and folder dialogs that hand back the
 * previous value when cancelled, path splitting on either slash, conversions between millisecond
 * counts, clock strings and thirtieth-of-a-second frame counts, number parsing with a chosen
 * decimal separator, colour helpers, centred message forms and a block file copy. The localization
 * helpers share the static messages field. InitializeGlobalMessages must run first to load the
 * language table and overwrite toolDescription. After that, SetMenuMessages, SetToolbarMessages
 * and SetFormMessages walk controls and use each control's Name as a message key, writing
 * "[unassigned]" when no text is found.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Localization;
using VSDSupport;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using DalroTix.Properties;
using System.Globalization;

namespace DalroTix
{
    public class Utilities
    {
        /// <summary>
        /// Being const, the value is substituted into each use when the code is compiled, so it
        /// cannot change at run time.
        /// </summary>
        public const APPLICATION_VERSION version = APPLICATION_VERSION.PRO;

        /// <summary>
        /// Each filter string is made of "description|pattern" pairs separated by '|', with several
        /// patterns in one pair joined by ';', as FileDialog.Filter expects. When a string has
        /// several pairs, as the scene-and-project filter does, the dialog preselects the first
        /// pair.
        /// </summary>
        public const string creatorProjectFilter = "Visual Show Creator project filename (*.vsc)|*.vsc";
        public const string creatorSceneAndProjectFilter = "Visual Show Creator scene filename (*.vss)|*.vss|Visual Show Creator project filename (*.vsc)|*.vsc";
        public const string creatorModelFilter = "Google Sketchup models (*.skp)|*.skp|3DS Models (*.3ds)|*.3ds|Bitmaps (*.jpg;*.bmp)|*.jpg;*.bmp";
        public const string creatorMusicFilter = "Music Files (*.wav;*.mp3)|*.wav;*.mp3";
        public const string creatorEffectLibraryFilter = "Visual Show Director Effects Library (*.lib)|*.lib";
        public const string creatorEffectManagerFilter = "Visual Show Director Effect Manager File (*.efx)|*.efx";
        public const string creatorPictureFilter = "Bitmaps (*.jpg;*.bmp)|*.jpg;*.bmp";
        public const string creatorPOSFilter = "Visual Show Director Position files (*.pos)|*.pos";
        public const string creatorSCXFilter = "Visual Show Director Script files (*.scx)|*.scx";
        public const string creatorZIPFilter = "ZIP files (*.zip)|*.zip";
        public const string creatorLayoutFilter = "DalroTix Layout files (*.clayout)|*.clayout";
        public const string creatorAVIFilter = "AVI video format (*.avi)|*.avi";
        public const string creatorVFXFilter = "VSDPlayer files (*.vfx)|*.vfx";

        public const string creatorPYRFilter = "Visual Show Director project files (*.pyr)|*.pyr";
        public const string creatorCHRFilter = "Visual Show Director Viewer Script files (*.chr)|*.chr";
        public const string creatorXLSFilter = "Excel files (*.xls)|*.xls";

        /// <summary>
        /// Two of the filters below share the *.shw pattern and two share *.csv, so in those cases
        /// only the description tells them apart in a dialog.
        /// </summary>
        public const string creatorFIREONEFilter = "Fire One (*.fir)|*.fir";
        public const string creatorPyroledaFilter = "Pyroleda Script Files (*.shw)|*.shw";
        public const string creatorGalaxisFilter = "Galaxis Script Files (*.gs2)|*.gs2";
        public const string creatorExploFilter = "Explo Script Files (*.shw)|*.shw";
        public const string creatorCobraFilter = "Cobra 18r2 Script Files (*.csv)|*.csv";
        public const string creatorFireTEKFilter = "fireTEK Script File (*.csv)|*.csv";
        public const string creatorPyromacFilter = "Pyromac Script File (*.txt)|*.txt";


        /// <summary>
        /// Repositions of resizes the window
        /// </summary>
        /// <param name="hWnd">The window hanlde</param>
        /// <param name="hWndInsertAfter">Inserting after another window</param>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="cx">width</param>
        /// <param name="cy">height</param>
        /// <param name="uflags">Operating flags</param>
        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern void SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uflags);

        /// <summary>
        /// English hints used until InitializeGlobalMessages replaces entries one to seven with
        /// localized text. The array is static and mutable, so every reader sees those
        /// replacements. It has eight entries, so any TOOL_TYPES value used as an index must stay
        /// below eight.
        /// </summary>
        public static string[] toolDescription =
        {
            "",
            "Drag an area with the mouse on the screen to select one or more positions. You can select mutiple positions by clicking on them while pressing the  CTRL key",
            "Click one time with the left mouse button on the environment, then click a second time creating a segment and assign a measure in meters.",
            "Click with the left mouse button on the environment to place a position.",
            "Click with the left mouse button on a position to rename it.",
            "Click and move with the mouse on one of the three yellow vectors to move the selected positions along that selected vector.",
            "Click and move with the mouse left and right to rotate the position vectors clockwise or counter clockwise.",
            "Click and move the mouse over the purple outilnes to change the effect height or angle"
        };
        /// <summary>
        /// Null until InitializeGlobalMessages runs. Every Set...Messages helper calls getMessage
        /// on it, so calling one of them earlier throws NullReferenceException.
        /// </summary>
        public static SDLocalization.MsgTexts messages = null;

        /// <summary>
        /// Returns the chosen path, or oldFilename unchanged when the dialog is cancelled or
        /// closed, so callers can assign the result without checking.
        /// </summary>
        public static string SelectExistingFilename(string oldFilename,string filter)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Filter = filter;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return oldFilename;
        }

        /// <summary>
        /// Same contract with a save dialog, so the chosen file does not need to exist yet;
        /// cancelling returns oldFilename.
        /// </summary>
        public static string SelectNewFilename(string oldFilename, string filter)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();

            fileDialog.Filter = filter;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return oldFilename;
        }

        /// <summary>
        /// Overload that opens the dialog in startingDirectory and otherwise behaves the same,
        /// including returning oldFilename on cancel.
        /// </summary>
        public static string SelectExistingFilename(string oldFilename, string filter, string startingDirectory)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Filter = filter;
            fileDialog.InitialDirectory = startingDirectory;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return oldFilename;
        }

        /// <summary>
        /// Save-dialog overload with a starting folder; cancelling still returns oldFilename.
        /// </summary>
        public static string SelectNewFilename(string oldFilename, string filter, string startingDirectory)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();

            fileDialog.Filter = filter;
            fileDialog.InitialDirectory = startingDirectory;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return oldFilename;
        }

        /// <summary>
        /// Returns the selected folder, or oldDirectoryPath when cancelled. The caption becomes the
        /// description text shown above the folder tree.
        /// </summary>
        public static string SelectDirectory(string oldDirectoryPath, string caption)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            dialog.Description = caption;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.SelectedPath;
            }
            return oldDirectoryPath;
        }

        /// <summary>
        /// Keeps everything up to and including the last '\' or '/', so C:\shows\a.vsc gives
        /// C:\shows\ with its trailing separator. A name with no separator is returned whole, not
        /// as an empty directory.
        /// </summary>
        public static string GetPath(string filename)
        {
            int index = filename.LastIndexOfAny(new char[] { '\\', '/' });
            if(index>=0 && index<filename.Length)
                return filename.Substring(0,index+1);
            return filename;
        }

        /// <summary>
        /// Takes the text after the last '\' or '/'. C:\shows\a.vsc gives a.vsc, a path ending in a
        /// separator gives an empty string, and a string with no separator comes back unchanged.
        /// </summary>
        public static string GetFilename(string path)
        {      
            int index = path.LastIndexOfAny(new char[] { '\\', '/' });
            if (index >= 0 && index < path.Length)
                path = path.Substring(index + 1);
            return path;
        }

        /// <summary>
        /// The directory part is stripped first, so a dot in a folder name is never taken for an
        /// extension.
        /// </summary>
        public static string GetFilenameNoExtension(string path)
        {
            int index = path.LastIndexOfAny(new char[] { '\\', '/' });
            if (index >= 0 && index < path.Length)
                path = path.Substring(index + 1);
            // Cuts at the last dot, so dir.v2/show.final.vsc gives show.final. A name whose only
            // dot is at the start, such as .cfg, becomes empty, and a name without a dot is
            // returned as it is.
            index = path.LastIndexOf(".");
            if (index >= 0 && index < path.Length)
                return path.Substring(0, index);
            return path;
        }

        /// <summary>
        /// Splits a millisecond count into clock fields, with the sub-second part given as
        /// thirtieths (0 to 29) rather than milliseconds. For example, 3,723,500 ms gives hh 1, mm
        /// 2, ss 3 and ff 15, since 500 × 30 / 1000 = 15. Integer division truncates, so 33 ms
        /// gives ff 0.
        /// </summary>
        public static void GetHHMMSSFF(int timeMillis, out int hh, out int mm, out int ss, out int ff)
        {
            ff = (timeMillis % 1000)*30/1000;
            ss = (timeMillis / 1000) % 60;
            mm = (timeMillis / (1000 * 60)) % 60;
            // Hours wrap at 24, so a span of 25 hours reports hh 1.
            hh = (timeMillis / (1000 * 60 * 60)) %24;
        }

        /// <summary>
        /// Same split, but the remainder stays in milliseconds (0 to 999) and hours still wrap at
        /// 24. MStoCompressedString, MStoMinutesString and MStoString all build on this.
        /// </summary>
        public static void GetHHMMSSms(int timeMillis, out int hh, out int mm, out int ss, out int ms)
        {
            ms = (timeMillis % 1000);
            ss = (timeMillis / 1000) % 60;
            mm = (timeMillis / (1000 * 60)) % 60;
            hh = (timeMillis / (1000 * 60 * 60)) % 24;
        }

        /// <summary>
        /// Accepts hh:mm:ss:ff or mm:ss:ff, with the last field in thirtieths of a second. For
        /// example, 01:02:03:15 gives 3,723,500 and 02:03:15 gives 123,500. With fewer than three
        /// fields the reads run past the array, and a non-numeric field makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public static int GetMSfromHHMMSSFF(string time)
        {
            int h = 0,m,s,f;
            int index = 0;
            string[] value = time.Split(':');

            // Only a four-field string carries an hour field; index then moves on, so the minute
            // read starts at the second field.
            if (value.Length == 4)
            {
                h = Convert.ToInt32(value[index++]);
            }
            m = Convert.ToInt32(value[index++]);
            s = Convert.ToInt32(value[index++]);       
            f = Convert.ToInt32(value[index++]);
        
            // f × 1000 / 30 is evaluated left to right, so f = 1 gives 33 ms instead of collapsing
            // to 0.
            return (f * 1000 / 30) + (s * 1000) + (m * 60 * 1000) + (h * 60 * 60 * 1000);
        
        }

        /// <summary>
        /// Builds hhmmss followed by the sub-second digits, with no separators. msSize 1 keeps
        /// tenths, 2 keeps hundredths, and any other value keeps whole milliseconds padded to
        /// msSize digits. For example, 3,723,456 ms with msSize 2 gives 01020345.
        /// </summary>
        public static string MStoCompressedString(int totalMS,int msSize, bool stripLeadingZeros = false)
        {
            int hh, mm, ss, ms;
            int div;
            string result;

            GetHHMMSSms(totalMS, out hh, out mm, out ss, out ms);

            switch (msSize)
            {
                case 1:
                    div = 100;
                    break;
                case 2:
                    div = 10;
                    break;
                default:
                    div = 1;
                    break;
            }

            result = hh.ToString().PadLeft(2, '0');
            result += mm.ToString().PadLeft(2, '0');
            result += ss.ToString().PadLeft(2, '0');
            result += (ms/div).ToString().PadLeft(msSize,'0');
            
            // Parses the digit string back as a number so the leading hour zeros drop: 01020345
            // becomes 1020345. totalMS is reused as the parse target; if parsing fails, TryParse
            // sets it to 0 and the result is "0".
            if (stripLeadingZeros)
            {
                int.TryParse(result, out totalMS);
                result = totalMS.ToString();
            }

            return result;
        }

        /// <summary>
        /// Returns a string with the time saved from milliseconds
        /// </summary>
        /// <param name="totalMS">The value of the time expressed in milliseconds</param>
        /// <param name="msSize">Number of digits to represent milliseconds</param>
        /// <returns>A string expressed in format "mm:ss.ms"</returns>
        public static string MStoMinutesString(int totalMS, int msSize)
        {
            int hh, mm, ss, ms;
            int div;
            string result;

            GetHHMMSSms(totalMS, out hh, out mm, out ss, out ms);

            switch (msSize)
            {
                case 1:
                    div = 100;
                    break;
                case 2:
                    div = 10;
                    break;
                default:
                    div = 1;
                    break;
            }

            // Hours are not shown, so the minutes field wraps at 60: 3,723,456 ms with msSize 3
            // gives 02:03.456. msSize selects the divisor exactly as in MStoCompressedString.
            result = mm.ToString().PadLeft(2, '0') + ":" + ss.ToString().PadLeft(2, '0') + "." + (ms / div).ToString().PadLeft(msSize, '0') ;
            return result;
        }

        /// <summary>
        /// Returns the travel time in milliseconds from a time that is expressed in hh,mm,ss and milliseconds
        /// </summary>
        /// <param name="totalMS">The value of the time expressed in milliseconds</param>
        /// <param name="hh">A callback variable that returns the number of hours</param>
        /// <param name="mm">A callback variable that returns the number of minutes</param>
        /// <param name="ss">A callback variable that returns the number of seconds</param>
        /// <param name="MS">A callback variable that returns the number of milliseconds</param>
        public static void HMSmfromMS(long totalMS, out long hh, out long mm, out long ss, out long MS)
        {
            // Takes off hours, minutes and seconds in turn by subtracting each whole unit. Unlike
            // GetHHMMSSms, hours do not wrap at 24 and the long parameters allow spans beyond int
            // range. For example, 90,061,001 ms gives 25 h, 1 min, 1 s and 1 ms.
            hh = totalMS / 3600000;
            totalMS -= hh * 3600000;
            mm = totalMS / 60000;
            totalMS -= mm * 60000;
            ss = totalMS / 1000;
            totalMS -= ss * 1000;
            MS = totalMS;
        }

        /// <summary>
        /// Returns a string with the time saved from milliseconds
        /// </summary>
        /// <param name="totalMS">The value of the time expressed in milliseconds</param>
        /// <param name="msSize">Number of digits to represent milliseconds</param>
        /// <param name="sep">The character separator</param>
        /// <returns>A string expressed in format "hh:mm:ss.ms"</returns>
        public static string MStoString(int totalMS, int msSize = 3 , char sep = ':')
        {
            int hh, mm, ss, ms;
            int div;
            string result;

            GetHHMMSSms(totalMS, out hh, out mm, out ss, out ms);

            switch (msSize)
            {
                case 1:
                    div = 100;
                    break;
                case 2:
                    div = 10;
                    break;
                default:
                    div = 1;
                    break;
            }

            // sep goes between hours, minutes and seconds, while the sub-second part always
            // follows a '.'. For example, MStoString(3723456, 1, '-') gives 01-02-03.4, since 456
            // / 100 = 4.
            result = hh.ToString().PadLeft(2, '0') + sep + mm.ToString().PadLeft(2, '0')
                    + sep + ss.ToString().PadLeft(2, '0') + "." + (ms / div).ToString().PadLeft(msSize, '0');
            return result;
        }

        /// <summary>
        /// Packs the seconds field and frames as ss × 100 + ff. For example, 12,500 ms gives ss 12
        /// and ff 15, so 1215; the minute and hour fields do not enter the result.
        /// </summary>
        public static int GetScriptDurationFromMillis(int time)
        {
            int hh = 0, mm = 0, ss = 0, ff = 0;
            GetHHMMSSFF(time, out hh, out mm, out ss, out ff);
            return ff + ss * 100;
        }

        /// <summary>
        /// Inverse packing: the last two digits are thirtieths and the rest are seconds. For
        /// example, 1215 gives 15 × 1000 / 30 + 12 × 1000 = 12,500 ms.
        /// </summary>
        public static int GetMillisFromScriptDuration(int time)
        {
            return (time % 100) * 1000 / 30 + (time / 100) * 1000;
        }

        /// <summary>
        /// Any conversion failure, such as unparsable text or a value outside int range, returns 0,
        /// so callers cannot tell a failure from a real zero. Convert.ToInt32 rounds fractional
        /// numbers to the nearest integer, with ties going to the even one, rather than truncating.
        /// </summary>
        public static int ToInt32(object value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses with a format whose only change from the defaults is the decimal separator, so
        /// ToFloat("3,5", ",") gives 3.5. Any exception gives 0f.
        /// </summary>
        public static float ToFloat(object value, string commaDef)
        {
            try
            {
                NumberFormatInfo format = new NumberFormatInfo();
                format.NumberDecimalSeparator = commaDef;
                return Convert.ToSingle(value, format);
            }
            catch (Exception)
            {
                return 0f;
            }
        }

        /// <summary>
        /// Counterpart of ToFloat that writes commaDef as the decimal separator: 3.5f with ","
        /// gives "3,5".
        /// </summary>
        public static string FloatToString(float value, string commaDef)
        {
            NumberFormatInfo format = new NumberFormatInfo();
            format.NumberDecimalSeparator = commaDef;
            return Convert.ToString(value, format);
        }

        /// <summary>
        /// Pads each field to two digits and joins them with ':', so (2, 3, 15) gives 02:03:15.
        /// GetMMSSFFByString and GetMMSSFFTimeByString read fixed two-digit fields, so round trips
        /// need each value to stay below 100.
        /// </summary>
        public static string GetStringByMMSSFF(int mm, int ss, int ff)
        {
            string result = "";
            if (mm < 10)
                result += "0";
            result = result + mm.ToString() + ":";
            if (ss < 10)
                result += "0";
            result = result + ss.ToString() + ":";
            if (ff < 10)
                result += "0";
            result += ff.ToString();
            return result;
        }

        /// <summary>
        /// Reads fixed positions 0, 3 and 6 and never checks the separators. The string must be at
        /// least eight characters in mm?ss?ff layout, or Substring throws.
        /// </summary>
        public static void GetMMSSFFByString(string str, out int mm, out int ss, out int ff)
        {
            mm = Convert.ToInt32(str.Substring(0, 2));
            ss = Convert.ToInt32(str.Substring(3, 2));
            ff = Convert.ToInt32(str.Substring(6, 2));
        }

        /// <summary>
        /// Same fixed-position parse, converted to milliseconds with ff as thirtieths: 02:03:15
        /// gives 120,000 + 3,000 + 500 = 123,500.
        /// </summary>
        public static int GetMMSSFFTimeByString(string str)
        {
            int mm = Convert.ToInt32(str.Substring(0, 2));
            int ss = Convert.ToInt32(str.Substring(3, 2));
            int ff = Convert.ToInt32(str.Substring(6, 2));
            return (ff * 1000 / 30) + (ss * 1000) + (mm * 60 * 1000);
        }

        /// <summary>
        /// Scales each RGB channel by factor and truncates, so (200, 100, 50) with 0.5 gives (100,
        /// 50, 25). The result is fully opaque whatever the source alpha. A factor that pushes a
        /// channel above 255 or below 0 makes Color.FromArgb throw ArgumentException.
        /// </summary>
        public static Color GetLitColor(Color source, float factor)
        {
            int b = (int)(source.B * factor);
            int g = (int)(source.G * factor);
            int r = (int)(source.R * factor);
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Create an Asynchronous windows form showing a message
        /// </summary>
        /// <param name="message">The display text</param>
        /// <returns>The asynchronous message form</returns>
        public static MessageForm CreateAsyncMessageForm(string message)
        {
            MessageForm msgFrm = new MessageForm();
            Graphics graphics = msgFrm.CreateGraphics();
            // Measures the message in the form's own font so the form can be widened to fit it.
            int msgLength = (int)graphics.MeasureString(message, msgFrm.Font).Width;
            graphics.Dispose();
            msgFrm.label.Text = message;
            // Client width becomes the text width plus 100 pixels; the height keeps the form's
            // existing value.
            msgFrm.ClientSize = new Size(100 + msgLength, msgFrm.ClientSize.Height);
            // Centres the form using the primary screen's working-area size. The form is returned
            // without being shown, so the caller decides when to display it.
            msgFrm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - msgFrm.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - msgFrm.Size.Height) / 2);
            return msgFrm;
        }

        /// <summary>
        /// Create an Asynchronous windows form with a progress bar
        /// </summary>
        /// <param name="message">The display text</param>
        /// <returns>The asynchronous message form with progress bar</returns>
        public static ProgressMessageForm CreateAsyncProgressMessageForm(string message)
        {
            // Same measuring, widening and centring as CreateAsyncMessageForm, applied to the
            // progress form.
            ProgressMessageForm msgFrm = new ProgressMessageForm();
            Graphics graphics = msgFrm.CreateGraphics();
            int msgLength = (int)graphics.MeasureString(message, msgFrm.Font).Width;
            graphics.Dispose();
            msgFrm.label.Text = message;
            msgFrm.ClientSize = new Size(100 + msgLength, msgFrm.ClientSize.Height);
            msgFrm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - msgFrm.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - msgFrm.Size.Height) / 2);
            return msgFrm;
        }

        /// <summary>
        /// Create an Asynchronous windows form with a progress bar and a cancel button to skip the selected procedure
        /// </summary>
        /// <param name="message">The display text</param>
        /// <returns>The asynchronous message form with progress bar and cancel option</returns>
        public static ProgressCancelMessageForm CreateAsyncProgressCancelMessageForm(string message)
        {
            ProgressCancelMessageForm msgFrm = new ProgressCancelMessageForm();
            Graphics graphics = msgFrm.CreateGraphics();
            int msgLength = (int)graphics.MeasureString(message, msgFrm.Font).Width;
            graphics.Dispose();
            msgFrm.label.Text = message;
            msgFrm.ClientSize = new Size(100 + msgLength, msgFrm.ClientSize.Height);
            msgFrm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - msgFrm.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - msgFrm.Size.Height) / 2);
            // The width changed above, so the cancel button is recentred horizontally on the new
            // client width while keeping its Y position.
            msgFrm.cancel_button.Location = new Point((msgFrm.ClientSize.Width - msgFrm.cancel_button.Width) / 2, msgFrm.cancel_button.Location.Y);
            return msgFrm;
        }

        /// <summary>
        /// Initializes the language table and charge all the string messages.
        /// </summary>
        public static void InitializeGlobalMessages()
        {

            // The language name comes from visual.cfg in a subfolder of the folder named by the
            // APPDATA environment variable.
            VisualConfigFile machineCfg = new VisualConfigFile();
            string appPath = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
            machineCfg.Load(appPath+"\\visual.cfg");
            // Replaces the shared messages table, so a later call reloads it for the language
            // configured at that time.
            messages = new SDLocalization.MsgTexts();

            messages.messageFileName = "DalroTixMessages";
            messages.language(machineCfg.GetValue("language"));

            // Entries are indexed by TOOL_TYPES values. Slot 0, the camera tool, stays empty.
            toolDescription[(int)TOOL_TYPES.POSITIONS] = messages.getMessage("positionsSelection_toolDescription");
            toolDescription[(int)TOOL_TYPES.STAGE_SIZE] = messages.getMessage("setStageSize_toolDescription");
            toolDescription[(int)TOOL_TYPES.CREATE_POSITION] = messages.getMessage("createPosition_toolDescription");
            toolDescription[(int)TOOL_TYPES.RENAME_POSITION] = messages.getMessage("renamePosition_toolDescription");
            toolDescription[(int)TOOL_TYPES.MOVE_POSITIONS] = messages.getMessage("movePositions_toolDescription");
            toolDescription[(int)TOOL_TYPES.ROTATE_POSITIONS] = messages.getMessage("rotatePositions_toolDescription");
            toolDescription[(int)TOOL_TYPES.SHELL_PARAMETERS] = messages.getMessage("changeShellParameters_toolDescription");
        }

        /// <summary>
        /// Set the globalization messages to a toolstrip menu and its subitems
        /// </summary>
        /// <param name="item">The menu toolstrip item</param>
        public static void SetMenuItemMessages(ToolStripMenuItem item)
        {
            int n;

            // Compares exact types, so an item of a class derived from ToolStripMenuItem keeps its
            // own text, although its drop-down items are still visited. A null or empty lookup
            // sets "[unassigned]".
            if (item.GetType() == typeof(ToolStripMenuItem))
            {
                string s = messages.getMessage(item.Name);
                if (s != null && s.Length > 0)
                {
                    item.Text = s;
                }
                else 
                { 
                    item.Text = "[unassigned]";
                }
            }
            // Recurses only into children whose exact type is ToolStripMenuItem; separators, text
            // boxes and other drop-down item kinds are left as they are.
            for (n = 0; n < item.DropDownItems.Count; n++)
            {
                if (item.DropDownItems[n].GetType() == typeof(ToolStripMenuItem))
                {
                    SetMenuItemMessages((ToolStripMenuItem)item.DropDownItems[n]);
                }
            }
        }

        /// <summary>
        /// Set the globalization messages to a menu and its subitems
        /// </summary>
        /// <param name="menu">The menustrip</param>
        public static void SetMenuMessages(MenuStrip menu)
        {
            int n;
            for (n = 0; n < menu.Items.Count; n++)
            {
                // Casts each top-level item, so every item on the strip must be a
                // ToolStripMenuItem or a subclass; any other kind throws InvalidCastException.
                SetMenuItemMessages((ToolStripMenuItem)menu.Items[n]);
            }
        }

        /// <summary>
        /// Set the globalization messages to a toolbar group
        /// </summary>
        /// <param name="toolbar">The toolbar</param>
        public static void SetToolbarMessages(ToolStrip toolbar)
        {
            int controlCount = toolbar.Items.Count;

            for (int i = 0; i < controlCount; i++)
            {
                ToolStripItem control = toolbar.Items[i];
                // Only items whose exact type is ToolStripButton are translated, with the same
                // text going into both Text and ToolTipText. Separators, drop-downs and other
                // items keep their text.
                if (control.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton btn = (ToolStripButton)control;
                    string temp = messages.getMessage(btn.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        btn.Text = temp;
                        btn.ToolTipText = temp;
                    }
                    else
                    {
                        btn.Text = "[unassigned]";
                        btn.ToolTipText = "[unassigned]";
                    }
                }
            } 
        }

        /// <summary>
        /// Set the globalization messages to a collection of controls
        /// </summary>
        /// <param name="collection">The control collection</param>
        public static void SetControlsMessages(Control.ControlCollection collection)
        {
            // Translates the direct children of the collection, matched by exact type. Panels, tab
            // pages and other containers are not entered; only GroupBox contents are visited,
            // through recursion.
            int controlCount = collection.Count;
            string temp;

            for (int i = 0; i < controlCount; i++)
            {
                if (collection[i].GetType() == typeof(Label))
                {
                    Label lb = (Label)collection[i];
                    temp = messages.getMessage(lb.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        lb.Text = temp;
                    }
                    else 
                    { 
                        lb.Text = "[unassigned]";
                    }
                }
                // When no message is found, a button with an image keeps its current text, so
                // image-only buttons are not labelled "[unassigned]". The Infragistics button and
                // check editor check their Appearance image the same way.
                if (collection[i].GetType() == typeof(Button))
                {
                    Button btn = (Button)collection[i];
                    temp = messages.getMessage(btn.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        btn.Text = temp;
                    }
                    else if (btn.Image == null) 
                    { 
                        btn.Text = "[unassigned]";
                    }
                }
                if (collection[i].GetType() == typeof(RadioButton))
                {
                    RadioButton rbtn = (RadioButton)collection[i];
                    temp = messages.getMessage(rbtn.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        rbtn.Text = temp;
                    }
                    else 
                    { 
                        rbtn.Text = "[unassigned]";
                    }
                }
                // The Infragistics controls are matched by exact type as well, so types derived
                // from them are skipped.
                if (collection[i].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                {
                    Infragistics.Win.Misc.UltraLabel lb = (Infragistics.Win.Misc.UltraLabel)collection[i];
                    temp = messages.getMessage(lb.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        lb.Text = temp;
                    }
                    else 
                    { 
                        lb.Text = "[unassigned]";
                    }
                }
                if (collection[i].GetType() == typeof(Infragistics.Win.Misc.UltraButton))
                {
                    Infragistics.Win.Misc.UltraButton btn = (Infragistics.Win.Misc.UltraButton)collection[i];
                    temp = messages.getMessage(btn.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        btn.Text = temp;
                    }
                    else if (btn.Appearance.Image == null) 
                    { 
                        btn.Text = "[unassigned]";
                    }
                }
                if (collection[i].GetType() == typeof(CheckBox))
                {
                    CheckBox cb = (CheckBox)collection[i];
                    temp = messages.getMessage(cb.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        cb.Text = temp;
                    }
                    else 
                    { 
                        cb.Text = "[unassigned]";
                    }
                }
                if (collection[i].GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor))
                {
                    Infragistics.Win.UltraWinEditors.UltraCheckEditor cb = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)collection[i];
                    temp = messages.getMessage(cb.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        cb.Text = temp;
                    }
                    else if (cb.Appearance.Image == null) 
                    { 
                        cb.Text = "[unassigned]";
                    }
                }
                if (collection[i].GetType() == typeof(GroupBox))
                {
                    GroupBox gb = (GroupBox)collection[i];
                    temp = messages.getMessage(gb.Name);
                    if (temp != null && temp.Length > 0)
                    {
                        gb.Text = temp;
                    }
                    else 
                    { 
                        gb.Text = "[unassigned]";
                    }
                    // The group caption is set first, then the same rules are applied to the
                    // labels and buttons inside the group.
                    SetControlsMessages(gb.Controls);
                }
            }
        }

        /// <summary>
        /// Set the globalization messages to all form controls
        /// </summary>
        /// <param name="form">The form that holds the controls</param>
        public static void SetFormMessages(Form form)
        {
            // Reaches the form's own controls and, through recursion, the contents of GroupBoxes
            // only.
            SetControlsMessages(form.Controls);
        }

        /// <summary>
        /// Returns false for a missing file without creating a library; otherwise it returns
        /// whatever Load reports for this file. The loaded library is then dropped, so the call
        /// only tests that the file loads.
        /// </summary>
        public static bool CheckEffectLibrary(string filename)
        {
            if (File.Exists(filename))
            {
                EffectLibrary lib = new EffectLibrary();
                return lib.Load(filename);
            }
            return false;
        }

        /// <summary>
        /// Braks the color hex string in its R.G.B values
        /// </summary>
        /// <param name="colorString"> Hex string in the form of "xx-xx-xx"xx are hex values</param>
        /// <returns></returns>
        public static int[] GetColorArrayFromColorString(string colorString)
        {
            // Lowercasing lets A to F match the lowercase checks below.
            colorString = colorString.ToLower();
            // Splits on '-' and drops empty pieces, so "ff--80" gives two values. The array length
            // follows the number of pieces rather than being fixed at three.
            string[] val = colorString.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            // A string that is empty or contains only dashes yields no pieces, and the method
            // returns null.
            if (val != null && val.Length > 0)
            {
                int[] valFinal = new int[val.Length];
                for (int i = 0; i < val.Length; i++)
                {
                    valFinal[i] = 0;
                    for (int j = 0; j < val[i].Length; j++)
                    {
                        // Each character shifts the running value one hex digit left and then adds
                        // its digit value. For example, "0a" gives 0 and then 10, and "ff-80-0a"
                        // gives {255, 128, 10}. A character outside 0 to 9 and a to f adds nothing
                        // after the shift, so it acts like 0.
                        valFinal[i] = valFinal[i] << 4;
                        if(val[i].Substring(j,1).StartsWith("0")){
                            valFinal[i] += 0;
                        }
                        if(val[i].Substring(j,1).StartsWith("1")){
                            valFinal[i] += 1;
                        }
                        if(val[i].Substring(j,1).StartsWith("2")){
                            valFinal[i] += 2;
                        }
                        if(val[i].Substring(j,1).StartsWith("3")){
                            valFinal[i] += 3;
                        }
                        if(val[i].Substring(j,1).StartsWith("4")){
                            valFinal[i] += 4;
                        }
                        if(val[i].Substring(j,1).StartsWith("5")){
                            valFinal[i] += 5;
                        }
                        if(val[i].Substring(j,1).StartsWith("6")){
                            valFinal[i] += 6;
                        }
                        if(val[i].Substring(j,1).StartsWith("7")){
                            valFinal[i] += 7;
                        }
                        if(val[i].Substring(j,1).StartsWith("8")){
                            valFinal[i] += 8;
                        }
                        if(val[i].Substring(j,1).StartsWith("9")){
                            valFinal[i] += 9;
                        }
                        if(val[i].Substring(j,1).StartsWith("a")){
                            valFinal[i] += 10;
                        }
                        if(val[i].Substring(j,1).StartsWith("b")){
                            valFinal[i] += 11;
                        }
                        if(val[i].Substring(j,1).StartsWith("c")){
                            valFinal[i] += 12;
                        }
                        if(val[i].Substring(j,1).StartsWith("d")){
                            valFinal[i] += 13;
                        }
                        if(val[i].Substring(j,1).StartsWith("e")){
                            valFinal[i] += 14;
                        }
                        if(val[i].Substring(j,1).StartsWith("f")){
                            valFinal[i] += 15;
                        }
                        
                    }
                }
                return valFinal;
            }
            return null;
        }

        /// <summary>
        /// Get the substring until the max number of chars. If maxnum >= source length, it will gets the entire clone
        /// </summary>
        /// <param name="source">The source string</param>
        /// <param name="maxNum">The maximum number of chars to return</param>
        /// <returns>The substring </returns>
        public static string GetLimitedChars(string source, int maxNum)
        {
            // Returns source itself, not a copy, when it is already short enough. maxNum must not
            // be negative: a negative value passes the length test and Substring throws
            // ArgumentOutOfRangeException.
            if (source.Length > maxNum)
            {
                return source.Substring(0, maxNum);
            }
            return source;
        }

        /// <summary>
        /// Copies in 4096-byte blocks and overwrites any existing destination file. Both streams
        /// are closed, also when an exception is thrown.
        /// </summary>
        public static void CopyFile(string sourceFilename,string destFilename)
        {
            // The source is opened first, so a missing source throws FileNotFoundException before
            // any destination file is created.
            using (FileStream sourceStream = new FileStream(sourceFilename,FileMode.Open))
            using (FileStream destStream = new FileStream(destFilename, FileMode.Create))
            {
                byte[] buffer = new byte[4096];

                // Loops on position rather than on the read count, so an empty source leaves an
                // empty destination. Writing only bytesread bytes keeps the last, partial block
                // from carrying stale buffer contents.
                while(sourceStream.Position < sourceStream.Length)
                {
                    int bytesread = sourceStream.Read(buffer,0,buffer.Length);
                    destStream.Write(buffer,0,bytesread);
                }
                destStream.Flush();
            }
        }

    }
}
