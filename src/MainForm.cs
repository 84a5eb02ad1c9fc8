/*
 * Runs the show editor: it holds one project, a playhead time in milliseconds and the current
 * model index, and it routes every menu, toolbar and mouse action into changes to them. Each
 * editing command first stores the whole project as an XML string in the undo list, then changes
 * the project, then calls RefreshProject, which redraws the three timeline panels and the viewer
 * and updates the tool windows. Undo, redo, open and import replace the project object itself, so
 * code must always reach it through the field. Timeline drawing and clicks share one mapping
 * between milliseconds and pixels, based on TimelineLength. Playback moves the playhead from the
 * music player on each timer tick.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using log4net.Config;
using Microsoft.VisualBasic;
using VSDSupport;
using VSDSupport.VisualCreator;

namespace DalroTix
{
    /// <summary>
    /// The main window: the viewer, the three timeline panels, the menus and toolbars.
    /// </summary>
    public partial class MainForm : Form
    {
        public const string warehouseAddress = "https://3dwarehouse.sketchup.com/";

        /// <summary>
        /// Replaced as a whole by undo, redo, open, new and import. No other object should keep a
        /// reference to it across those calls.
        /// </summary>
        public VisualCreatorProject project = new VisualCreatorProject();
        /// <summary>
        /// An empty name means the project has never been saved. Save then goes through Save As,
        /// and export forces a Save As first.
        /// </summary>
        public string projectFilename = "";
        /// <summary>
        /// LoadEffectLibrary replaces this object and does not change it in place, so the effects
        /// window and SelectedShell always read it through this field.
        /// </summary>
        public EffectLibrary effectLibrary = new EffectLibrary();
        public ILog Log;
        public EffectsForm effectsForm;
        public CueEffectsForm cueEffectsForm;
        public ModelListForm modelListForm;
        public CueListForm cueListForm;
        public VisualViewer viewer = new VisualViewer();
        public MusicPlayer player = new MusicPlayer();
        /// <summary>
        /// LoadProjectFiles replaces it with an empty waveform when the project's music file does
        /// not exist. TimelineLength then falls back to cue times or one second.
        /// </summary>
        public Waveform waveform = new Waveform();
        /// <summary>The current time in ms.</summary>
        public int playhead;
        /// <summary>
        /// An index into project.Models, or -1 for none. RefreshProject lowers it when models
        /// disappear, and CurrentModel yields null for any value out of range.
        /// </summary>
        public int currentModel = -1;
        public TOOL_TYPES currentTool = TOOL_TYPES.CAMERA;

        /// <summary>
        /// Tracks the Ctrl key from key events. The positions tool reads it on mouse up to add to
        /// the selection instead of replacing it.
        /// </summary>
        private bool ctrlPressed;
        /// <summary>
        /// One flag is shared by the viewer and all three timeline panels. Each panel's mouse down
        /// sets it, and move handlers act only while it is set.
        /// </summary>
        private bool mouseIsDown;
        /// <summary>
        /// mouseStart anchors the selection rectangle for the whole drag. mouseLast is moved on
        /// every mouse move so each move applies only its own pixel change.
        /// </summary>
        private Point mouseStart, mouseLast;
        /// <summary>
        /// Null while the stage-size tool waits for its first click. SetTool clears it, so
        /// switching tools drops a half-made measurement.
        /// </summary>
        private Point? stageSizeFirstClick;
        /// <summary>
        /// The effect whose height and tilt a shell-parameters drag changes. It is cleared on each
        /// viewer mouse down.
        /// </summary>
        private VisualScriptCueEffect draggedEffect;
        /// <summary>
        /// Full XML copies of the project, newest last. Undo pops from this list and pushes the
        /// current state onto redoList; any new RecordUndo clears redoList.
        /// </summary>
        private List<string> undoList = new List<string>();
        private List<string> redoList = new List<string>();
        /// <summary>
        /// Deep copies made at copy time, so later edits to the source cue do not change what Paste
        /// inserts.
        /// </summary>
        private List<VisualScriptCueEffect> copiedEffects = new List<VisualScriptCueEffect>();
        /// <summary>
        /// toolbars and toolbarItems are parallel arrays: the same index names a toolbar and its
        /// View menu item. ToggleToolbar and LoadLayout depend on this.
        /// </summary>
        private ToolStrip[] toolbars;
        private ToolStripMenuItem[] toolbarItems;

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.MenuStrip mainMenu_menuStrip;
        internal System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem importProjectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportProjectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cameraToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem positionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem setStageSizeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem movePositionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem rotatePositionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem uniformVectorsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem modelsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addModelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem removeModelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem switchModelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem assignToCueToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem importPOSFileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportPOSFileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem getModelSketchupToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem scenesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addNewSceneSplitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem removeSceneSplitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem createSceneToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem importingSceneToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportingSceneToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem scriptToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem importZENTARELScriptToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportZENTARELScriptToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem projectPropertiesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator projectSeparator_toolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem importZENTARELProjectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportZENTARELProjectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem effectsLibraryWindowToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cueEffectsWindowToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem modelListWindowToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cueListWindowToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem panelsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem storyboardPanelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cuesPanelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem waveformPanelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolbarsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem generalToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mediaControlToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem windowControlToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem positionToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cameraToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem sceneCutToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem modelToolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem producerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem createPlayerFileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem createVideoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem loadLayoutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveLayoutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveLayoutAsDefaultToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem dalroTixHelpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem projectWizardToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal System.Windows.Forms.ToolStrip generalTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton cut_toolStripButton;
        internal System.Windows.Forms.ToolStripButton copy_toolStripButton;
        internal System.Windows.Forms.ToolStripButton paste_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStrip mediaControlTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton goToBegin_toolStripButton;
        internal System.Windows.Forms.ToolStripButton rewind_toolStripButton;
        internal System.Windows.Forms.ToolStripButton stop_toolStripButton;
        internal System.Windows.Forms.ToolStripButton pause_toolStripButton;
        internal System.Windows.Forms.ToolStripButton play_toolStripButton;
        internal System.Windows.Forms.ToolStripButton fastForward_toolStripButton;
        internal System.Windows.Forms.ToolStripButton markCue_toolStripButton;
        internal System.Windows.Forms.ToolStripButton markEmptyCue_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.SplitContainer splitContainer2;
        internal System.Windows.Forms.SplitContainer splitContainer3;
        internal System.Windows.Forms.Button button_restoreStoryboardPanel;
        internal System.Windows.Forms.Button button_restoreWaveformPanel;
        internal System.Windows.Forms.Button button_restoreCuesPanel;
        internal System.Windows.Forms.UserControl viewer_userControl;
        internal System.Windows.Forms.UserControl waveform_userControl;
        internal System.Windows.Forms.Timer timer;
        internal System.Windows.Forms.ImageList fixed_imageList;
        internal System.Windows.Forms.ToolStripContainer main_toolStripContainer;
        internal System.Windows.Forms.ToolStrip windowControlTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton bringCueEffectsFormToFront_toolStripButton;
        internal System.Windows.Forms.ToolStripButton bringEffectsFormToFront_toolStripButton;
        internal System.Windows.Forms.ToolStripButton bringModelListFormToFront_toolStripButton;
        internal System.Windows.Forms.ToolStripButton bringCueListFormToFront_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal System.Windows.Forms.ToolStrip cameraTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton captureCamera_toolStripButton;
        internal System.Windows.Forms.ToolStripButton removeCamera_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStrip positionTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton setStageSizeByMeasure_toolStripButton;
        internal System.Windows.Forms.ToolStripButton positionSelection_toolStripButton;
        internal System.Windows.Forms.ToolStripButton createPosition_toolStripButton;
        internal System.Windows.Forms.ToolStripButton renamePosition_toolStripButton;
        internal System.Windows.Forms.ToolStripButton removePosition_toolStripButton;
        internal System.Windows.Forms.ToolStripButton movePositions_toolStripButton;
        internal System.Windows.Forms.ToolStripButton rotatePositions_toolStripButton;
        internal System.Windows.Forms.ToolStripButton uniformVectors_toolStripButton;
        internal System.Windows.Forms.ToolStripButton showHidePositionNames_toolStripButton;
        internal System.Windows.Forms.ToolStripButton showHidePositions_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripButton changeShellParameters_toolStripButton;
        internal System.Windows.Forms.ToolStrip sceneCutTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton createSplit_toolStripButton;
        internal System.Windows.Forms.ToolStripButton removeSplit_toolStripButton;
        internal System.Windows.Forms.ToolStripButton createScene_toolStripButton;
        internal System.Windows.Forms.ToolStripButton importScene_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStrip modelTools_toolStrip;
        internal System.Windows.Forms.ToolStripButton cameraTool_toolStripButton;
        internal System.Windows.Forms.ToolStripButton frontView_toolStripButton;
        internal System.Windows.Forms.ToolStripButton leftView_toolStripButton;
        internal System.Windows.Forms.ToolStripButton topView_toolStripButton;
        internal System.Windows.Forms.ToolStripButton toggleSkyAndTerrain_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripButton assignToCue_toolStripButton;
        internal System.Windows.Forms.ToolStripButton addModel_toolStripButton;
        internal System.Windows.Forms.ToolStripButton switchToModel_toolStripButton;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripButton googleWarehouse_toolStripButton;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel currentSiteCaption_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel currentSite_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        internal System.Windows.Forms.ToolStripStatusLabel modelFilenameCaption_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel currentModelFilename_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        internal System.Windows.Forms.ToolStripStatusLabel gridSizeAssignmentCaption_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel currentModelStageSize_toolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        internal System.Windows.Forms.ToolStripStatusLabel toolDescription_toolStripStatusLabel;
        internal System.Windows.Forms.ContextMenuStrip toolbar_contextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        /// <summary>
        /// Its five items switch the marker rows of the waveform panel. They match, in order, the
        /// rows drawn in the waveform paint handler.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip filterWaveform_contextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem filterEffectsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem filterCameraToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem filterSceneCutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem filterModelChangeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem filterBeamToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem importExcelScriptToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportExcelScriptToolStripMenuItem;

        public MainForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The per-user folder for visual.cfg, default.clayout and the temporary files that the
        /// firing-system export and the player-file export zip up.
        /// </summary>
        public static string AppDataFolder
        {
            get { return Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector"; }
        }

        /// <summary>
        /// Reads the file again on every call, with no cached copy, so SetEffectLibrary's load, set
        /// and save sees the latest file.
        /// </summary>
        public static VisualConfigFile LoadMachineConfig()
        {
            VisualConfigFile cfg = new VisualConfigFile();
            cfg.Load(AppDataFolder + "\\visual.cfg");
            return cfg;
        }

        public VisualModel CurrentModel
        {
            // Null both for -1 and for an index left over after models were removed.
            get { return currentModel >= 0 && currentModel < project.Models.Count ? project.Models[currentModel] : null; }
        }

        /// <summary>
        /// The order matters. The tool windows must exist before LoadEffectLibrary, which fills the
        /// effects window. The toolbar arrays must be built before LoadLayout, which indexes them.
        /// NewProject runs last because ShowProject clears the cue list window and reloads the
        /// effect manager held by the effects window.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Utilities.InitializeGlobalMessages();
            BasicConfigurator.Configure();
            Log = LogManager.GetLogger(typeof(MainForm));

            effectsForm = new EffectsForm();
            cueEffectsForm = new CueEffectsForm();
            modelListForm = new ModelListForm();
            cueListForm = new CueListForm();
            effectsForm.menuItem = effectsLibraryWindowToolStripMenuItem;
            cueEffectsForm.menuItem = cueEffectsWindowToolStripMenuItem;
            modelListForm.menuItem = modelListWindowToolStripMenuItem;
            foreach (Form form in new Form[] { effectsForm, cueEffectsForm, modelListForm, cueListForm })
            {
                form.Owner = this;
            }
            // EffectsForm.SelectedShell reaches the library through this back-reference.
            effectsForm.mainForm = cueEffectsForm.mainForm = modelListForm.mainForm = cueListForm.mainForm = this;
            LoadEffectLibrary(LoadMachineConfig().GetValue("effectLibrary"));

            // The viewer's size has to match the control before the first paint. The size-changed
            // handlers keep them in step afterward.
            viewer.ViewSize = viewer_userControl.Size;
            toolbars = new ToolStrip[] { generalTools_toolStrip, mediaControlTools_toolStrip, windowControlTools_toolStrip, positionTools_toolStrip, cameraTools_toolStrip, sceneCutTools_toolStrip, modelTools_toolStrip };
            toolbarItems = new ToolStripMenuItem[] { generalToolsToolStripMenuItem, mediaControlToolsToolStripMenuItem, windowControlToolsToolStripMenuItem, positionToolsToolStripMenuItem, cameraToolsToolStripMenuItem, sceneCutToolsToolStripMenuItem, modelToolsToolStripMenuItem };
            foreach (ToolStrip toolbar in toolbars)
            {
                toolbar.ContextMenuStrip = toolbar_contextMenuStrip;
            }
            waveform_userControl.ContextMenuStrip = filterWaveform_contextMenuStrip;
            // The default layout is optional. Without it the designer's layout stays.
            if (File.Exists(AppDataFolder + "\\default.clayout"))
            {
                LoadLayout(AppDataFolder + "\\default.clayout");
            }
            NewProject();
        }

        /// <summary>
        /// Loads the library when Utilities.CheckEffectLibrary accepts it, else an empty one.
        /// </summary>
        public void LoadEffectLibrary(string filename)
        {
            // A new library is created first, so a file that fails the check leaves an empty
            // library rather than the previous one. The effects window list is rebuilt in both
            // cases.
            effectLibrary = new EffectLibrary();
            if (Utilities.CheckEffectLibrary(filename))
            {
                effectLibrary.Load(filename);
            }
            effectsForm.UpdateLibrary(effectLibrary);
        }

        public void UpdateScriptTable()
        {
            cueListForm.UpdateScript(project.Script, viewer.FieldOfView);
        }

        /// <summary>
        /// Shows the project everywhere: timelines, viewer, open windows, status strip.
        /// </summary>
        public void RefreshProject()
        {
            // Clamps after models are removed, for example by undo. If the index is 2 and one
            // model remains, it becomes 0; if no models remain, it becomes -1.
            if (currentModel >= project.Models.Count)
            {
                currentModel = project.Models.Count - 1;
            }
            // The cue table is rebuilt only while its window is visible. ToggleWindow rebuilds it
            // when the window is shown again.
            if (cueListForm.Visible)
            {
                UpdateScriptTable();
            }
            modelListForm.UpdateModels(project.Models, currentModel);
            UpdateStatus();
            RefreshTimelines();
        }

        /// <summary>
        /// Only repaints and refreshes the cue effects window, without rebuilding the model list or
        /// the status strip. This keeps it light enough for SetPlayhead to call on every playback
        /// tick and drag move.
        /// </summary>
        private void RefreshTimelines()
        {
            cueEffectsForm.UpdateEffects(project.Script.GetCueByTime(playhead));
            waveform_userControl.Invalidate();
            splitContainer1.Panel2.Invalidate();
            splitContainer3.Panel2.Invalidate();
            viewer_userControl.Invalidate();
        }

        private void UpdateStatus()
        {
            VisualModel model = CurrentModel;
            currentSite_toolStripStatusLabel.Text = model != null ? model.Name : "(none)";
            currentModelFilename_toolStripStatusLabel.Text = model != null ? model.Filename : "(none)";
            currentModelStageSize_toolStripStatusLabel.Text = model != null ? model.StageSize.ToString() : "(none)";
        }

        /// <summary>
        /// Keeps the project's state before a change, for Undo.
        /// </summary>
        public void RecordUndo()
        {
            // Must be called before the change it protects, because it stores the state as it is
            // now. Starting a new edit drops every redo step.
            undoList.Add(XmlFile.ToXml(project));
            redoList.Clear();
        }

        public void Undo()
        {
            MoveState(undoList, redoList);
        }

        public void Redo()
        {
            MoveState(redoList, undoList);
        }

        /// <summary>
        /// Saves the current state onto the opposite list, then restores the newest entry of from.
        /// For example, with undo [A, B] and current C, Undo leaves undo [A], redo [C] and project
        /// B.
        /// </summary>
        private void MoveState(List<string> from, List<string> to)
        {
            // An empty list makes Undo or Redo do nothing.
            if (from.Count == 0)
            {
                return;
            }
            to.Add(XmlFile.ToXml(project));
            project = XmlFile.FromXml<VisualCreatorProject>(from[from.Count - 1]);
            from.RemoveAt(from.Count - 1);
            // The restored project may name other music or effect manager files, so they are
            // loaded again before the refresh.
            LoadProjectFiles();
            RefreshProject();
        }

        public void NewProject()
        {
            ShowProject(new VisualCreatorProject(), "");
        }

        /// <summary>
        /// Shows a project from its start, with no undo steps, its first model current.
        /// </summary>
        private void ShowProject(VisualCreatorProject newProject, string filename)
        {
            // Sets every piece of per-project state together: file name, model index, undo and
            // redo lists, and playhead.
            project = newProject;
            projectFilename = filename;
            currentModel = project.Models.Count > 0 ? 0 : -1;
            undoList.Clear();
            redoList.Clear();
            playhead = 0;
            // Must run before RefreshProject, because the timelines scale by TimelineLength, which
            // reads the new waveform.
            LoadProjectFiles();
            cueListForm.ClearScript();
            RefreshProject();
        }

        /// <summary>
        /// Loads the project's music into the waveform and its effect manager.
        /// </summary>
        private void LoadProjectFiles()
        {
            // Starts from an empty waveform so a project without a readable music file does not
            // keep the previous project's waveform.
            waveform = new Waveform();
            if (File.Exists(project.MusicFilename))
            {
                waveform.Load(project.MusicFilename);
            }
            // A new effect manager is created even when its file is missing, so the previous
            // project's manager never carries over.
            effectsForm.effectManager = new CreatorEffectManager();
            if (File.Exists(project.EffectManagerFilename))
            {
                effectsForm.effectManager.Load(project.EffectManagerFilename);
            }
        }

        public void OpenProject(string filename)
        {
            ShowProject(VisualCreatorProject.Load(filename), filename);
        }

        public void SaveProject(string filename)
        {
            // Undo and redo lists are kept, so saving is not an undo step.
            project.Save(filename);
            projectFilename = filename;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file dialogs return an empty string on cancel, and each handler then does
            // nothing.
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorProjectFilter);
            if (filename.Length > 0)
            {
                OpenProject(filename);
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (projectFilename.Length > 0)
            {
                SaveProject(projectFilename);
            }
            else
            {
                // A project that was never saved is handed to Save As.
                saveAsToolStripMenuItem_Click(sender, e);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorProjectFilter);
            if (filename.Length > 0)
            {
                SaveProject(filename);
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves before closing, No closes without saving, and Cancel keeps the window open
            // by setting e.Cancel.
            DialogResult answer = MessageBox.Show("Save the project?", Text, MessageBoxButtons.YesNoCancel);
            if (answer == DialogResult.Yes)
            {
                saveToolStripMenuItem_Click(sender, e);
            }
            e.Cancel = answer == DialogResult.Cancel;
        }

        public static void CreateZIPFile(string zipFilename, List<ZIPEntryDescriptor> entries)
        {
            using (ZipFile zip = ZipFile.Create(zipFilename))
            {
                // BeginUpdate and CommitUpdate group all the additions into one write of the
                // archive. Each file is stored under its entryName.
                zip.BeginUpdate();
                foreach (ZIPEntryDescriptor entry in entries)
                {
                    zip.Add(entry.filename, entry.entryName);
                }
                zip.CommitUpdate();
            }
        }

        /// <summary>
        /// Unzips into the folder and returns the written files.
        /// </summary>
        public static List<string> ExtractZIPFile(string zipFilename, string folder)
        {
            List<string> files = new List<string>();
            using (ZipFile zip = new ZipFile(zipFilename))
            {
                foreach (ZipEntry entry in zip)
                {
                    // Each entry is written to the folder under its file name only, so any folders
                    // inside the archive are flattened. FileMode.Create replaces an existing file
                    // of that name.
                    string filename = Path.Combine(folder, Utilities.GetFilename(entry.Name));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = new FileStream(filename, FileMode.Create))
                    {
                        input.CopyTo(output);
                    }
                    files.Add(filename);
                }
            }
            return files;
        }

        private static ZIPEntryDescriptor ZIPEntry(string filename)
        {
            ZIPEntryDescriptor entry = new ZIPEntryDescriptor();
            entry.filename = filename;
            // The archive entry is the bare file name, with no folders. ExtractZIPFile and
            // ImportProject expect that flat layout.
            entry.entryName = Utilities.GetFilename(filename);
            return entry;
        }

        /// <summary>
        /// Zips the saved project with its music, model and effect manager files.
        /// </summary>
        public void ExportProject(string zipFilename)
        {
            List<string> files = new List<string> { projectFilename, project.MusicFilename, project.EffectManagerFilename };
            files.AddRange(project.Models.Select(m => m.Filename));
            // File.Exists drops empty and missing names. Distinct stores a file shared by several
            // models only once.
            CreateZIPFile(zipFilename, files.Where(File.Exists).Distinct().Select(ZIPEntry).ToList());
        }

        /// <summary>
        /// Unzips a project archive into the folder and opens its project with its file names
        /// pointed at that folder.
        /// </summary>
        public void ImportProject(string zipFilename, string folder)
        {
            // Takes the first extracted file ending in .vsc, in any letter case. First throws
            // InvalidOperationException when the archive has no such file.
            string projectFile = ExtractZIPFile(zipFilename, folder).First(f => f.ToLower().EndsWith(".vsc"));
            VisualCreatorProject imported = VisualCreatorProject.Load(projectFile);
            // Every path is pointed at the extraction folder, matching the flat layout that
            // ExportProject writes.
            imported.MusicFilename = MovedFilename(imported.MusicFilename, folder);
            imported.EffectManagerFilename = MovedFilename(imported.EffectManagerFilename, folder);
            foreach (VisualModel model in imported.Models)
            {
                model.Filename = MovedFilename(model.Filename, folder);
            }
            // The imported project opens with no undo steps, and its extracted project file
            // becomes the current file name.
            ShowProject(imported, projectFile);
        }

        private static string MovedFilename(string filename, string folder)
        {
            // An empty name stays empty, so an unset music or effect manager file does not become
            // the folder itself.
            return filename.Length > 0 ? Path.Combine(folder, Utilities.GetFilename(filename)) : filename;
        }

        private void exportProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A never-saved project goes through Save As first. If that is cancelled,
            // projectFilename stays empty and the export is skipped.
            if (projectFilename.Length == 0)
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
            string filename = Utilities.SelectNewFilename("", Utilities.creatorZIPFilter);
            if (projectFilename.Length > 0 && filename.Length > 0)
            {
                // The project is saved before zipping, so the archive holds its current state
                // instead of the last saved one.
                SaveProject(projectFilename);
                ExportProject(filename);
            }
        }

        private void importProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorZIPFilter);
            if (filename.Length > 0)
            {
                string folder = Utilities.SelectDirectory("", "Folder to unzip the project into");
                if (folder.Length > 0)
                {
                    ImportProject(filename, folder);
                }
            }
        }

        /// <summary>
        /// Sets the project's properties and reloads its waveform and effect manager.
        /// </summary>
        public void SetProjectProperties(string name, string musicFilename, string effectManagerFilename)
        {
            RecordUndo();
            project.Name = name;
            project.MusicFilename = musicFilename;
            project.EffectManagerFilename = effectManagerFilename;
            // The music or effect manager file may have changed, so both are reloaded before the
            // refresh.
            LoadProjectFiles();
            RefreshProject();
        }

        private void projectPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjectPropertiesForm form = new ProjectPropertiesForm(project);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                SetProjectProperties(form.name_textBox.Text, form.music_textBox.Text, form.effectManager_textBox.Text);
            }
        }

        /// <summary>
        /// Runs the steps in order: a fresh project, its properties dialog, then the model file
        /// dialog. Cancelling one step does not stop the next.
        /// </summary>
        private void projectWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
            projectPropertiesToolStripMenuItem_Click(sender, e);
            addModelToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Keeps the library in visual.cfg and reloads it; a file that
        /// Utilities.CheckEffectLibrary refuses is refused.
        /// </summary>
        public bool SetEffectLibrary(string filename)
        {
            // The check comes before visual.cfg is touched, so a refused file keeps both the
            // setting and the loaded library as they were.
            if (!Utilities.CheckEffectLibrary(filename))
            {
                MessageBox.Show("The file is not a valid effect library.", Text);
                return false;
            }
            VisualConfigFile cfg = LoadMachineConfig();
            cfg.SetValue("effectLibrary", filename);
            cfg.Save();
            LoadEffectLibrary(filename);
            return true;
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets this form and the current library path from visual.cfg. It can call
            // SetEffectLibrary to change the library.
            OptionsForm form = new OptionsForm(this, LoadMachineConfig().GetValue("effectLibrary"));
            form.ShowDialog(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Text + "\nVersion: " + Utilities.version, "About");
        }

        private void dalroTixHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Path.Combine(Application.StartupPath, "help.html"));
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// The cue at the playhead, created when missing.
        /// </summary>
        public VisualScriptCue GetOrInsertCue()
        {
            // Returns the cue that GetCueByTime finds for the playhead. If there is none, a new
            // cue is inserted at the playhead and returned.
            return project.Script.GetCueByTime(playhead) ?? project.Script.InsertCue(playhead);
        }

        /// <summary>
        /// The cue at the playhead, or null after telling the user there is none.
        /// </summary>
        private VisualScriptCue GetExistingCue()
        {
            // Used by commands that only change an existing cue, so they tell the user instead of
            // creating an empty cue.
            VisualScriptCue cue = project.Script.GetCueByTime(playhead);
            if (cue == null)
            {
                MessageBox.Show("No cue at the current time.", Text);
            }
            return cue;
        }

        private static List<VisualScriptCueEffect> CloneEffects(List<VisualScriptCueEffect> effects)
        {
            // An XML round trip gives a deep copy, so two pastes of the same clipboard never share
            // effect objects.
            return XmlFile.FromXml<List<VisualScriptCueEffect>>(XmlFile.ToXml(effects));
        }

        public void CopyEffects()
        {
            VisualScriptCue cue = GetExistingCue();
            if (cue != null)
            {
                copiedEffects = CloneEffects(cue.Effects);
            }
        }

        public void CutEffects()
        {
            VisualScriptCue cue = GetExistingCue();
            if (cue != null)
            {
                // The effects are cloned before undo is recorded and before the cue is cleared, so
                // the clipboard keeps them.
                copiedEffects = CloneEffects(cue.Effects);
                RecordUndo();
                cue.Effects.Clear();
                RefreshProject();
            }
        }

        public void PasteEffects()
        {
            // Undo is recorded even when the clipboard is empty. The cue at the playhead is
            // created if missing, so an empty paste can still add an empty cue.
            RecordUndo();
            GetOrInsertCue().Effects.AddRange(CloneEffects(copiedEffects));
            RefreshProject();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CutEffects();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyEffects();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteEffects();
        }

        private void cut_toolStripButton_Click(object sender, EventArgs e)
        {
            CutEffects();
        }

        private void copy_toolStripButton_Click(object sender, EventArgs e)
        {
            CopyEffects();
        }

        private void paste_toolStripButton_Click(object sender, EventArgs e)
        {
            PasteEffects();
        }

        public void ImportScript(string filename)
        {
            // The import adds to the current project instead of replacing it, so undo can remove
            // everything it brought in.
            RecordUndo();
            ScriptUtilities.ImportVSDScriptIntoProject(project, filename);
            RefreshProject();
        }

        public void ImportExcelScript(string filename)
        {
            RecordUndo();
            ScriptUtilities.ImportExcelScriptIntoProject(project, filename);
            RefreshProject();
        }

        private void importZENTARELScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorSCXFilter);
            if (filename.Length > 0)
            {
                ImportScript(filename);
            }
        }

        private void exportZENTARELScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorSCXFilter);
            if (filename.Length > 0)
            {
                // An export does not change the project, so it records no undo step.
                ScriptUtilities.ExportVSDScriptFromProject(Log, project, filename);
            }
        }

        private void importExcelScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorXLSFilter);
            if (filename.Length > 0)
            {
                ImportExcelScript(filename);
            }
        }

        private void exportExcelScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorXLSFilter);
            if (filename.Length > 0)
            {
                ScriptUtilities.ExportExcelScriptFromProject(Log, project, filename);
            }
        }

        /// <summary>
        /// Zips a script (.scx) of the project, the current model's positions (.pos) and the
        /// music for the firing system.
        /// </summary>
        public void ExportPyrProject(string filename)
        {
            // The temporary files go in AppDataFolder under the chosen name without its extension.
            // For example, a chosen file named show gives show.scx and show.pos there.
            string baseName = AppDataFolder + "\\" + Utilities.GetFilenameNoExtension(filename);
            List<string> files = new List<string> { baseName + ".scx" };
            ScriptUtilities.ExportVSDScriptFromProject(Log, project, files[0]);
            // The positions file is added only when there is a current model. The music is added
            // only when its file exists.
            if (CurrentModel != null)
            {
                CurrentModel.SavePositions(baseName + ".pos");
                files.Add(baseName + ".pos");
            }
            if (File.Exists(project.MusicFilename))
            {
                files.Add(project.MusicFilename);
            }
            // Each file is stored under its bare name, so ImportPyrProject can pick files by
            // extension after extracting them.
            CreateZIPFile(filename, files.Select(ZIPEntry).ToList());
        }

        /// <summary>
        /// Unzips a firing-system project beside it and takes its script, positions and music.
        /// </summary>
        public void ImportPyrProject(string filename)
        {
            // Undo is recorded once for the whole import. Files are extracted next to the archive,
            // overwriting files of the same names.
            RecordUndo();
            foreach (string file in ExtractZIPFile(filename, Utilities.GetPath(filename)))
            {
                string extension = Path.GetExtension(file).ToLower();
                if (extension == ".scx")
                {
                    ScriptUtilities.ImportVSDScriptIntoProject(project, file);
                }
                else if (extension == ".pos" && CurrentModel != null)
                {
                    CurrentModel.LoadPositions(file);
                }
                else if (extension == ".wav" || extension == ".mp3")
                {
                    project.MusicFilename = file;
                }
            }
            // Reloads the waveform in case the music file changed.
            LoadProjectFiles();
            RefreshProject();
        }

        private void importZENTARELProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorPYRFilter);
            if (filename.Length > 0)
            {
                ImportPyrProject(filename);
            }
        }

        private void exportZENTARELProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorPYRFilter);
            if (filename.Length > 0)
            {
                ExportPyrProject(filename);
            }
        }

        /// <summary>
        /// The music's length, or the last cue's time when later, at least one second.
        /// </summary>
        public int TimelineLength
        {
            get
            {
                // At least 1000 ms, so the pixel mapping never divides by zero. For example, 42 s
                // of music with a last cue at 45000 gives 45000; no music and no cues gives 1000.
                // The last cue is taken in list order.
                int length = Math.Max(1000, waveform.DurationMillis);
                return project.Script.CueCount > 0 ? Math.Max(length, project.Script.Cues[project.Script.CueCount - 1].Time) : length;
            }
        }

        public int TimeFromX(int x, int width)
        {
            // The multiplication is done in long to avoid int overflow, the result is clamped to
            // the timeline, and a zero width counts as 1. For example, x 250 of width 500 on a
            // 60000 ms timeline gives 30000.
            return Math.Max(0, Math.Min(TimelineLength, (int)((long)x * TimelineLength / Math.Max(1, width))));
        }

        public int XFromTime(int time, int width)
        {
            // No clamping, so times past TimelineLength map beyond the panel width. For example,
            // 15000 ms on a 60000 ms timeline and width 400 gives x 100.
            return (int)((long)time * width / TimelineLength);
        }

        public void SetPlayhead(int time)
        {
            // Clamped to the timeline, then pushed to the player, so seeking while playing moves
            // the music too.
            playhead = Math.Max(0, Math.Min(TimelineLength, time));
            // Only RefreshTimelines is called, not RefreshProject, because playback and scrubbing
            // call this many times a second.
            player.Position = playhead;
            RefreshTimelines();
        }

        private void goToBegin_toolStripButton_Click(object sender, EventArgs e)
        {
            SetPlayhead(0);
        }

        private void rewind_toolStripButton_Click(object sender, EventArgs e)
        {
            // Steps back 5000 ms. SetPlayhead stops the result at 0.
            SetPlayhead(playhead - 5000);
        }

        private void fastForward_toolStripButton_Click(object sender, EventArgs e)
        {
            SetPlayhead(playhead + 5000);
        }

        private void play_toolStripButton_Click(object sender, EventArgs e)
        {
            // The player is first moved to the playhead, so playback starts wherever the user last
            // seeked.
            player.Position = playhead;
            player.Play();
            timer.Start();
        }

        private void pause_toolStripButton_Click(object sender, EventArgs e)
        {
            player.Pause();
            timer.Stop();
        }

        private void stop_toolStripButton_Click(object sender, EventArgs e)
        {
            player.Stop();
            timer.Stop();
            SetPlayhead(0);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Playback pauses once the player reaches the end of the timeline. The playhead is
            // still set from the player's position after that.
            if (player.Position >= TimelineLength)
            {
                player.Pause();
                timer.Stop();
            }
            SetPlayhead(player.Position);
        }

        /// <summary>
        /// The effect copies the shell's values and takes the caliber as its starting height. It
        /// refers to the position by name only, so renaming a position must also update its
        /// effects, which RenamePosition does.
        /// </summary>
        private static VisualScriptCueEffect CreateEffect(Shell shell, string positionName)
        {
            VisualScriptCueEffect effect = new VisualScriptCueEffect();
            effect.EffectName = shell.Name;
            effect.Caliber = shell.Caliber;
            effect.Height = shell.Caliber;
            effect.Duration = shell.Duration;
            effect.ColorString = shell.ColorString;
            effect.EffectDescription = shell.Description;
            effect.PositionName = positionName;
            return effect;
        }

        /// <summary>
        /// One effect of the selected shell at each selected position of the current model.
        /// </summary>
        public void MarkCue()
        {
            Shell shell = effectsForm.SelectedShell;
            // Uses the current model's selected positions; there are none when there is no current
            // model.
            List<VisualModelPosition> positions = CurrentModel == null ? new List<VisualModelPosition>() : CurrentModel.Positions.FindAll(p => p.Selected);
            if (shell == null || positions.Count == 0)
            {
                // Names the first thing missing: the shell is checked before the positions.
                MessageBox.Show(shell == null ? "Select a shell in the effects library window." : "Select one or more positions.", Text);
                return;
            }
            // Undo is recorded only after both checks, so a refused command leaves no undo step.
            RecordUndo();
            VisualScriptCue cue = GetOrInsertCue();
            foreach (VisualModelPosition position in positions)
            {
                cue.Effects.Add(CreateEffect(shell, position.Name));
            }
            RefreshProject();
        }

        public void MarkEmptyCue()
        {
            // Undo is recorded even when a cue already exists at the playhead, in which case
            // nothing else changes.
            RecordUndo();
            GetOrInsertCue();
            RefreshProject();
        }

        private void markCue_toolStripButton_Click(object sender, EventArgs e)
        {
            MarkCue();
        }

        private void markEmptyCue_toolStripButton_Click(object sender, EventArgs e)
        {
            MarkEmptyCue();
        }

        private void waveform_userControl_DoubleClick(object sender, EventArgs e)
        {
            MarkEmptyCue();
        }

        private void DrawPlayhead(Graphics g, Control panel)
        {
            int x = XFromTime(playhead, panel.Width);
            // Shared by all three timeline panels, so the red line stays at the same time in each
            // of them.
            g.DrawLine(Pens.Red, x, 0, x, panel.Height);
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {
            Control panel = waveform_userControl;
            Graphics g = e.Graphics;
            g.Clear(Color.Black);
            // At least one channel, to avoid division by zero. Only the first channel's sample of
            // each frame is read, through i * channels.
            int channels = Math.Max(1, waveform.WaveformChannelCount);
            int frames = waveform.WaveformLength / channels;
            int middle = panel.Height / 2;
            for (int x = 0; x < panel.Width && frames > 0; x++)
            {
                // Each pixel column covers the sample frames between its start time and the next
                // column's start time. For example, at 44100 Hz with width 1000 on a 60000 ms
                // timeline, one column spans 60 ms, about 2646 frames.
                int first = (int)((long)TimeFromX(x, panel.Width) * waveform.WaveformFrequency / 1000);
                int last = Math.Min(frames, (int)((long)TimeFromX(x + 1, panel.Width) * waveform.WaveformFrequency / 1000));
                int min = 0, max = 0;
                // At most about 64 samples are read per column: the step is the span divided by
                // 64, at least 1. In the example above it is 41.
                for (int i = first; i < last; i += Math.Max(1, (last - first) / 64))
                {
                    min = Math.Min(min, waveform[i * channels]);
                    max = Math.Max(max, waveform[i * channels]);
                }
                // Samples are scaled as 16-bit values to half the panel height. Because min and
                // max start at 0, each line reaches the middle.
                g.DrawLine(Pens.LightGreen, x, middle - max * middle / 32768, x, middle - min * middle / 32768);
            }
            // One marker row per kind of cue content.
            ToolStripMenuItem[] filters = { filterEffectsToolStripMenuItem, filterCameraToolStripMenuItem, filterSceneCutToolStripMenuItem, filterModelChangeToolStripMenuItem, filterBeamToolStripMenuItem };
            Brush[] brushes = { Brushes.Yellow, Brushes.Cyan, Brushes.White, Brushes.Orange, Brushes.Magenta };
            // The panel is split into five equal rows, one per filter. Each marker is a 3-pixel
            // bar centred on the cue's time.
            int rowHeight = Math.Max(1, panel.Height / filters.Length);
            foreach (VisualScriptCue cue in project.Script.Cues)
            {
                // These kinds are in the same order as filters and brushes. A cue can light
                // several rows at once.
                bool[] kinds = { cue.Effects.Count > 0, cue.CameraSet, cue.NewScene, cue.ModelName.Length > 0, cue.Beams.Count > 0 };
                for (int k = 0; k < kinds.Length; k++)
                {
                    if (kinds[k] && filters[k].Checked)
                    {
                        g.FillRectangle(brushes[k], XFromTime(cue.Time, panel.Width) - 1, k * rowHeight, 3, rowHeight);
                    }
                }
            }
            DrawPlayhead(g, panel);
        }

        private void TimelineMouseMove(Control panel, MouseEventArgs e)
        {
            // While a button is held on a timeline panel, the playhead follows the pointer.
            if (mouseIsDown)
            {
                SetPlayhead(TimeFromX(e.X, panel.Width));
            }
        }

        private void TimelineMouseUp()
        {
            mouseIsDown = false;
            // On release the whole project is refreshed, because scrubbing only repainted the
            // timelines.
            RefreshProject();
        }

        private void splitContainer2_Panel2_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown = true;
            SetPlayhead(TimeFromX(e.X, waveform_userControl.Width));
        }

        private void splitContainer2_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            TimelineMouseMove(waveform_userControl, e);
        }

        private void splitContainer2_Panel2_MouseUp(object sender, MouseEventArgs e)
        {
            TimelineMouseUp();
        }

        private void splitContainer2_Panel2_SizeChanged(object sender, EventArgs e)
        {
            waveform_userControl.Invalidate();
        }

        private void filterWaveform_contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            // The menu items are checked and unchecked here by hand. The waveform paint handler
            // reads Checked to choose which rows to draw.
            item.Checked = !item.Checked;
            waveform_userControl.Invalidate();
        }

        private void ClearCueSelection()
        {
            foreach (VisualScriptCue cue in project.Script.Cues)
            {
                cue.IsSelected = false;
            }
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {
            Control panel = splitContainer1.Panel2;
            e.Graphics.Clear(Color.Blue);
            foreach (VisualScriptCue cue in project.Script.Cues)
            {
                // Selected cues are drawn yellow. Only the last click here or in the storyboard
                // selects cues.
                e.Graphics.FillRectangle(cue.IsSelected ? Brushes.Yellow : Brushes.White, XFromTime(cue.Time, panel.Width) - 1, 0, 3, panel.Height);
            }
            DrawPlayhead(e.Graphics, panel);
        }

        private void splitContainer1_Panel2_MouseDown(object sender, MouseEventArgs e)
        {
            Control panel = splitContainer1.Panel2;
            int time = TimeFromX(e.X, panel.Width);
            mouseIsDown = true;
            if (project.Script.CueCount == 0)
            {
                SetPlayhead(time);
                return;
            }
            // The cue nearest in time to the click. OrderBy keeps list order on ties, so of two
            // equally near cues the earlier in the list wins.
            VisualScriptCue nearest = project.Script.Cues.OrderBy(c => Math.Abs(c.Time - time)).First();
            ClearCueSelection();
            nearest.IsSelected = true;
            // The playhead jumps to the chosen cue's time, not to the clicked time, so a click
            // always lands exactly on a cue.
            SetPlayhead(nearest.Time);
        }

        private void splitContainer1_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            TimelineMouseMove(splitContainer1.Panel2, e);
        }

        private void splitContainer1_Panel2_MouseUp(object sender, MouseEventArgs e)
        {
            TimelineMouseUp();
        }

        private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Invalidate();
        }

        private Bitmap[] GetSnapshots()
        {
            return project.Models.Count == 0 ? null : project.Models.Select(m => viewer.Snapshot(64, 48)).ToArray();
        }

        private List<CreatorSceneDescriptor> GetScenes()
        {
            // Scenes are rebuilt from the script on every call, including every storyboard paint
            // and click.
            return ScriptUtilities.GetScenesFromScript(project.Script, project.Models, GetSnapshots());
        }

        private void splitContainer3_Panel2_Paint(object sender, PaintEventArgs e)
        {
            Control panel = splitContainer3.Panel2;
            e.Graphics.Clear(Color.Blue);
            foreach (CreatorSceneDescriptor scene in GetScenes())
            {
                // Each scene box is at least 20 px wide, so very short scenes stay visible and can
                // be clicked.
                Rectangle box = new Rectangle(XFromTime(scene.startTime, panel.Width), 2, Math.Max(20, XFromTime(scene.duration, panel.Width)), panel.Height - 4);
                e.Graphics.FillRectangle(scene.selected ? Brushes.LightYellow : Brushes.LightGray, box);
                e.Graphics.DrawRectangle(Pens.Black, box);
                if (scene.snapshot != null)
                {
                    // The snapshot is drawn below the name line.
                    e.Graphics.DrawImage(scene.snapshot, box.X + 2, box.Y + Font.Height + 4);
                }
                e.Graphics.DrawString(scene.name, Font, Brushes.Black, box.X + 2, box.Y + 2);
            }
            DrawPlayhead(e.Graphics, panel);
        }

        private void splitContainer3_Panel2_MouseDown(object sender, MouseEventArgs e)
        {
            int time = TimeFromX(e.X, splitContainer3.Panel2.Width);
            // The last scene starting at or before the clicked time, assuming scenes come in time
            // order. A click before the first scene just moves the playhead.
            CreatorSceneDescriptor scene = GetScenes().LastOrDefault(s => s.startTime <= time);
            mouseIsDown = true;
            if (scene == null)
            {
                SetPlayhead(time);
                return;
            }
            ClearCueSelection();
            // Only the scene's first cue is selected, and the playhead moves to the scene's start.
            project.Script.Cues[scene.cues[0].cueIndex].IsSelected = true;
            SetPlayhead(scene.startTime);
        }

        private void splitContainer3_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            TimelineMouseMove(splitContainer3.Panel2, e);
        }

        private void splitContainer3_Panel2_MouseUp(object sender, MouseEventArgs e)
        {
            TimelineMouseUp();
        }

        private void splitContainer3_Panel2_SizeChanged(object sender, EventArgs e)
        {
            splitContainer3.Panel2.Invalidate();
        }

        private void viewer_userControl_SizeChanged(object sender, EventArgs e)
        {
            // The viewer's size follows the control so projection and snapshots match what is
            // shown.
            viewer.ViewSize = viewer_userControl.Size;
            viewer_userControl.Invalidate();
        }

        private void splitContainer3_Panel1_SizeChanged(object sender, EventArgs e)
        {
            viewer_userControl_SizeChanged(sender, e);
        }

        private void cameraTool_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.CAMERA);
        }

        private void frontView_toolStripButton_Click(object sender, EventArgs e)
        {
            viewer.FrontView();
            viewer_userControl.Invalidate();
        }

        private void leftView_toolStripButton_Click(object sender, EventArgs e)
        {
            viewer.LeftView();
            viewer_userControl.Invalidate();
        }

        private void topView_toolStripButton_Click(object sender, EventArgs e)
        {
            viewer.TopView();
            viewer_userControl.Invalidate();
        }

        private void toggleSky_toolStripButton_Click(object sender, EventArgs e)
        {
            viewer.ShowSky = !viewer.ShowSky;
            toggleSkyAndTerrain_toolStripButton.Checked = viewer.ShowSky;
            viewer_userControl.Invalidate();
        }

        /// <summary>
        /// The cue at the playhead takes the viewer's camera.
        /// </summary>
        public void CaptureCamera(bool recordUndo = true)
        {
            // Scene creation passes false, so its split, model and camera changes form a single
            // undo step.
            if (recordUndo)
            {
                RecordUndo();
            }
            // Creates a cue at the playhead if needed, then copies the viewer's position and
            // rotation into it and marks the camera as set.
            VisualScriptCue cue = GetOrInsertCue();
            cue.CameraSet = true;
            cue.CameraX = viewer.CameraX;
            cue.CameraY = viewer.CameraY;
            cue.CameraZ = viewer.CameraZ;
            cue.CameraRX = viewer.CameraRX;
            cue.CameraRY = viewer.CameraRY;
            cue.CameraRZ = viewer.CameraRZ;
            RefreshProject();
        }

        public void RemoveCamera()
        {
            VisualScriptCue cue = GetExistingCue();
            if (cue != null)
            {
                RecordUndo();
                // Only the flag is cleared. The stored camera values stay in the cue.
                cue.CameraSet = false;
                RefreshProject();
            }
        }

        private void captureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CaptureCamera();
        }

        private void captureCamera_toolStripButton_Click(object sender, EventArgs e)
        {
            CaptureCamera();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveCamera();
        }

        private void removeCamera_toolStripButton_Click(object sender, EventArgs e)
        {
            RemoveCamera();
        }

        public void SetTool(TOOL_TYPES tool)
        {
            currentTool = tool;
            // Changing tool drops a stage-size measurement that has only its first click.
            stageSizeFirstClick = null;
            // The description array is indexed by the enum's integer value, so it must follow the
            // enum's order.
            toolDescription_toolStripStatusLabel.Text = Utilities.toolDescription[(int)tool];
        }

        private void positionSelection_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.POSITIONS);
        }

        private void setStageSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.STAGE_SIZE);
        }

        private void setStageSizeByMeasure_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.STAGE_SIZE);
        }

        private void addNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.CREATE_POSITION);
        }

        private void createPosition_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.CREATE_POSITION);
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.RENAME_POSITION);
        }

        private void renamePosition_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.RENAME_POSITION);
        }

        private void movePositionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.MOVE_POSITIONS);
        }

        private void movePositions_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.MOVE_POSITIONS);
        }

        private void rotatePositionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.ROTATE_POSITIONS);
        }

        private void rotatePositions_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.ROTATE_POSITIONS);
        }

        private void changeShellParameters_toolStripButton_Click(object sender, EventArgs e)
        {
            SetTool(TOOL_TYPES.SHELL_PARAMETERS);
        }

        /// <summary>
        /// The current model's position nearest to a point of the viewer, within 30 pixels.
        /// </summary>
        public VisualModelPosition NearestPosition(Point point)
        {
            if (CurrentModel == null)
            {
                return null;
            }
            VisualModelPosition nearest = null;
            // Only positions within 30 px of the point count. Using less-than-or-equal means that
            // at equal distance the later position in the list wins.
            double best = 30;
            foreach (VisualModelPosition position in CurrentModel.Positions)
            {
                // Positions live on the ground plane, so X and Z are projected to the screen.
                Point p = viewer.GroundToScreen(position.X, position.Z);
                double distance = Math.Sqrt((p.X - point.X) * (p.X - point.X) + (p.Y - point.Y) * (p.Y - point.Y));
                if (distance <= best)
                {
                    best = distance;
                    nearest = position;
                }
            }
            return nearest;
        }

        private void RenamePosition(VisualModelPosition position, string newName)
        {
            // Undo is recorded before any change. Every effect in every cue that uses the old name
            // is then pointed at the new one, before the position is renamed.
            RecordUndo();
            foreach (VisualScriptCue cue in project.Script.Cues)
            {
                foreach (VisualScriptCueEffect effect in cue.Effects.Where(f => f.PositionName == position.Name))
                {
                    effect.PositionName = newName;
                }
            }
            position.Name = newName;
        }

        private void splitContainer3_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown = true;
            mouseStart = mouseLast = e.Location;
            draggedEffect = null;
            VisualModel model = CurrentModel;
            // The camera and positions tools act only in the move and up handlers. Every tool
            // needs a current model.
            if (model == null || currentTool == TOOL_TYPES.CAMERA || currentTool == TOOL_TYPES.POSITIONS)
            {
                return;
            }
            PointF ground = viewer.ScreenToGround(e.Location);
            VisualModelPosition position = NearestPosition(e.Location);
            switch (currentTool)
            {
                // Takes two clicks. The first is stored; the second measures the ground distance
                // between them and asks for its length in metres.
                case TOOL_TYPES.STAGE_SIZE:
                    if (stageSizeFirstClick == null)
                    {
                        stageSizeFirstClick = e.Location;
                        break;
                    }
                    PointF first = viewer.ScreenToGround(stageSizeFirstClick.Value);
                    stageSizeFirstClick = null;
                    double units = Math.Sqrt((ground.X - first.X) * (ground.X - first.X) + (ground.Y - first.Y) * (ground.Y - first.Y));
                    float metres;
                    mouseIsDown = false; // the input box takes the button's release
                    // For example, clicks 25 ground units apart measured as 10 m give a stage size
                    // of 0.4 m per unit. A cancelled or unparsable entry, a value of zero or less,
                    // or a zero distance leaves the size unchanged and records no undo step.
                    if (float.TryParse(Interaction.InputBox("Measure of the segment in metres", Text, "10"), out metres) && metres > 0 && units > 0)
                    {
                        RecordUndo();
                        model.StageSize = (float)(metres / units);
                    }
                    break;
                case TOOL_TYPES.CREATE_POSITION:
                    RecordUndo();
                    // Takes the first unused name from P1 upward. For example, with P1 and P3
                    // present the new position is P2. The ground point's second coordinate becomes
                    // the position's Z.
                    int n = 1;
                    while (model.GetPosition("P" + n) != null)
                    {
                        n++;
                    }
                    model.Positions.Add(new VisualModelPosition { Name = "P" + n, X = ground.X, Z = ground.Y });
                    break;
                case TOOL_TYPES.RENAME_POSITION:
                    if (position != null)
                    {
                        mouseIsDown = false; // the input box takes the button's release
                        string newName = Interaction.InputBox("New name of the position", Text, position.Name);
                        // An empty entry, which is also what a cancel returns, or an unchanged
                        // name does nothing.
                        if (newName.Length > 0 && newName != position.Name)
                        {
                            RenamePosition(position, newName);
                        }
                    }
                    break;
                case TOOL_TYPES.SHELL_PARAMETERS:
                    VisualScriptCue cue = project.Script.GetCueByTime(playhead);
                    // Picks the first effect at the clicked position in the cue at the playhead.
                    // Undo is recorded only when such an effect exists, and the drag changes only
                    // that effect.
                    draggedEffect = position == null || cue == null ? null : cue.Effects.FirstOrDefault(f => f.PositionName == position.Name);
                    if (draggedEffect != null)
                    {
                        RecordUndo();
                    }
                    break;
                default:
                    // The move and rotate tools record undo on mouse down, so a whole drag undoes
                    // as one step.
                    RecordUndo();
                    break;
            }
            RefreshProject();
        }

        private void splitContainer3_Panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseIsDown)
            {
                return;
            }
            // The change since the previous move event, in pixels. mouseLast is updated right away
            // so the next event sees only its own change.
            int dx = e.X - mouseLast.X, dy = e.Y - mouseLast.Y;
            mouseLast = e.Location;
            List<VisualModelPosition> selected = CurrentModel == null ? new List<VisualModelPosition>() : CurrentModel.Positions.FindAll(p => p.Selected);
            switch (currentTool)
            {
                case TOOL_TYPES.CAMERA:
                    // Pans the camera against the drag. viewer.Scale converts pixels to world
                    // units.
                    viewer.CameraX -= dx * viewer.Scale;
                    viewer.CameraZ -= dy * viewer.Scale;
                    break;
                case TOOL_TYPES.MOVE_POSITIONS:
                    // Selected positions move with the pointer, the screen's vertical change going
                    // to Z.
                    selected.ForEach(p => { p.X += dx * viewer.Scale; p.Z += dy * viewer.Scale; });
                    break;
                case TOOL_TYPES.ROTATE_POSITIONS:
                    // Rotation changes by one unit per horizontal pixel.
                    selected.ForEach(p => p.Rotation += dx);
                    break;
                case TOOL_TYPES.SHELL_PARAMETERS:
                    if (draggedEffect != null)
                    {
                        // Dragging up raises the effect and dragging sideways tilts it. An effect
                        // with no angles gets one at (0, 0) first, so Angles[0] always exists.
                        draggedEffect.Height -= dy;
                        if (draggedEffect.AngleCount == 0)
                        {
                            draggedEffect.AddAngles(0, 0);
                        }
                        draggedEffect.Angles[0].Tilt += dx;
                    }
                    break;
            }
            // During a drag only the viewer is repainted. The full refresh happens on mouse up.
            viewer_userControl.Invalidate();
        }

        private void splitContainer3_Panel1_MouseUp(object sender, MouseEventArgs e)
        {
            mouseIsDown = false;
            if (currentTool == TOOL_TYPES.POSITIONS && CurrentModel != null)
            {
                // Without Ctrl the selection is replaced; with Ctrl it is added to.
                if (!ctrlPressed)
                {
                    CurrentModel.Positions.ForEach(p => p.Selected = false);
                }
                Rectangle area = Rectangle.FromLTRB(Math.Min(mouseStart.X, e.X), Math.Min(mouseStart.Y, e.Y), Math.Max(mouseStart.X, e.X), Math.Max(mouseStart.Y, e.Y));
                VisualModelPosition clicked = NearestPosition(e.Location);
                // A drag under 3 px in both directions counts as a click and selects the nearest
                // position within 30 px. A larger drag selects every position whose screen point
                // lies inside the rectangle.
                if (area.Width < 3 && area.Height < 3)
                {
                    if (clicked != null)
                    {
                        clicked.Selected = true;
                    }
                }
                else
                {
                    CurrentModel.Positions.FindAll(p => area.Contains(viewer.GroundToScreen(p.X, p.Z))).ForEach(p => p.Selected = true);
                }
            }
            RefreshProject();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // All three key events update the flag from the event's Control state, so it follows
            // presses and releases alike.
            ctrlPressed = e.Control;
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            ctrlPressed = e.Control;
        }

        private void MainForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ctrlPressed = e.Control;
        }

        public void DeleteSelectedPositions()
        {
            if (CurrentModel != null)
            {
                RecordUndo();
                // Undo is recorded even when no position is selected.
                CurrentModel.Positions.RemoveAll(p => p.Selected);
                RefreshProject();
            }
        }

        public void UniformVectors()
        {
            List<VisualModelPosition> selected = CurrentModel == null ? new List<VisualModelPosition>() : CurrentModel.Positions.FindAll(p => p.Selected);
            if (selected.Count > 0)
            {
                RecordUndo();
                // Every selected position takes the rotation of the first selected one in list
                // order.
                selected.ForEach(p => p.Rotation = selected[0].Rotation);
                RefreshProject();
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedPositions();
        }

        private void removePosition_toolStripButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedPositions();
        }

        private void uniformVectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UniformVectors();
        }

        private void uniformVectors_toolStripButton_Click(object sender, EventArgs e)
        {
            UniformVectors();
        }

        private void showHidePositions_toolStripButton_Click(object sender, EventArgs e)
        {
            viewer.ShowPositions = !viewer.ShowPositions;
            showHidePositions_toolStripButton.Checked = viewer.ShowPositions;
            viewer_userControl.Invalidate();
        }

        private void showHidePositionNames_toolStripButton_Click(object sender, EventArgs e)
        {
            viewer.ShowPositionNames = !viewer.ShowPositionNames;
            showHidePositionNames_toolStripButton.Checked = viewer.ShowPositionNames;
            viewer_userControl.Invalidate();
        }

        private void viewer_userControl_DragEnter(object sender, DragEventArgs e)
        {
            // Only text data is accepted, which is how the effects window sends a shell's name.
            e.Effect = e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// A shell dropped near a position becomes its effect in the cue at the playhead.
        /// </summary>
        private void viewer_userControl_DragDrop(object sender, DragEventArgs e)
        {
            Shell shell = effectLibrary.ShellLibrary.GetShell((string)e.Data.GetData(DataFormats.Text));
            // Drop coordinates are in screen space and are converted to the viewer's client space
            // before the 30 px search.
            VisualModelPosition position = NearestPosition(viewer_userControl.PointToClient(new Point(e.X, e.Y)));
            // An unknown shell name or no position near the drop point does nothing and records no
            // undo step.
            if (shell != null && position != null)
            {
                RecordUndo();
                GetOrInsertCue().Effects.Add(CreateEffect(shell, position.Name));
                RefreshProject();
            }
        }

        public void ShowModel(int index)
        {
            // No range check is done here. CurrentModel returns null for a bad index, and
            // RefreshProject lowers a too-high one.
            currentModel = index;
            RefreshProject();
        }

        /// <summary>
        /// Adds and shows a model named after its file.
        /// </summary>
        public void AddModel(string filename)
        {
            RecordUndo();
            VisualModel model = new VisualModel();
            model.Name = Utilities.GetFilenameNoExtension(filename);
            model.Filename = filename;
            // The new model becomes the current one. Its name is the file name without extension,
            // so two files with the same base name give two models with the same name.
            project.Models.Add(model);
            ShowModel(project.Models.Count - 1);
        }

        private void addModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorModelFilter);
            if (filename.Length > 0)
            {
                AddModel(filename);
            }
        }

        private void addModel_toolStripButton_Click(object sender, EventArgs e)
        {
            addModelToolStripMenuItem_Click(sender, e);
        }

        private void removeModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentModel != null)
            {
                RecordUndo();
                project.Models.RemoveAt(currentModel);
                // Stays at the same index when possible. For example, removing index 2 of three
                // models shows index 1; removing the only model leaves -1.
                ShowModel(Math.Min(currentModel, project.Models.Count - 1));
            }
        }

        public void SwitchModel()
        {
            if (project.Models.Count > 0)
            {
                // Cycles through the models. Index 2 of three wraps to 0, and -1 goes to 0.
                ShowModel((currentModel + 1) % project.Models.Count);
            }
        }

        private void switchModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SwitchModel();
        }

        private void switchToModel_toolStripButton_Click(object sender, EventArgs e)
        {
            SwitchModel();
        }

        public void AssignModelToCue(bool recordUndo = true)
        {
            if (CurrentModel != null)
            {
                if (recordUndo)
                {
                    RecordUndo();
                }
                // Cues refer to the model by name, so scene export and other name lookups depend
                // on model names.
                GetOrInsertCue().ModelName = CurrentModel.Name;
                RefreshProject();
            }
        }

        private void assignToCueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignModelToCue();
        }

        private void assignToCue_toolStripButton_Click(object sender, EventArgs e)
        {
            AssignModelToCue();
        }

        private void importPOSFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorPOSFilter);
            // The file is ignored when there is no current model, and no undo step is recorded.
            if (filename.Length > 0 && CurrentModel != null)
            {
                RecordUndo();
                CurrentModel.LoadPositions(filename);
                RefreshProject();
            }
        }

        private void exportPOSFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorPOSFilter);
            if (filename.Length > 0 && CurrentModel != null)
            {
                CurrentModel.SavePositions(filename);
            }
        }

        private void getModelSketchupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(warehouseAddress);
        }

        private void googleWarehouse_toolStripButton_Click(object sender, EventArgs e)
        {
            Process.Start(warehouseAddress);
        }

        /// <summary>
        /// The cue at the playhead starts a scene of the given name.
        /// </summary>
        public void AddSceneSplit(string name)
        {
            RecordUndo();
            VisualScriptCue cue = GetOrInsertCue();
            // Creates a cue at the playhead if needed, then marks it as the start of a named
            // scene.
            cue.NewScene = true;
            cue.NewSceneName = name;
            RefreshProject();
        }

        private string AskSceneName()
        {
            // The suggested name numbers the new scene after the scenes that already exist. For
            // example, with two scenes it is Scene 3.
            return Interaction.InputBox("Name of the scene", Text, "Scene " + (GetScenes().Count + 1));
        }

        private void addNewSceneSplitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = AskSceneName();
            if (name.Length > 0)
            {
                AddSceneSplit(name);
            }
        }

        private void createSplit_toolStripButton_Click(object sender, EventArgs e)
        {
            addNewSceneSplitToolStripMenuItem_Click(sender, e);
        }

        private void removeSceneSplitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VisualScriptCue cue = GetExistingCue();
            if (cue != null)
            {
                RecordUndo();
                // Only the flag is cleared; the scene name stays in the cue.
                cue.NewScene = false;
                RefreshProject();
            }
        }

        private void removeSplit_toolStripButton_Click(object sender, EventArgs e)
        {
            removeSceneSplitToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// One command, one undo step: a split, the current model and the camera at the playhead.
        /// </summary>
        private void createScene_toolStripButton_Click(object sender, EventArgs e)
        {
            string name = AskSceneName();
            if (name.Length > 0)
            {
                // AddSceneSplit records the only undo step; the other two calls pass false so they
                // do not add more.
                AddSceneSplit(name);
                AssignModelToCue(false);
                CaptureCamera(false);
            }
        }

        /// <summary>
        /// Writes the selected scene, else the one holding the playhead, as a project holding
        /// its cues from time 0 and its model.
        /// </summary>
        public void ExportScene(string filename)
        {
            List<CreatorSceneDescriptor> scenes = GetScenes();
            // A selected scene comes first; otherwise the last scene starting at or before the
            // playhead is used.
            CreatorSceneDescriptor scene = scenes.FirstOrDefault(s => s.selected) ?? scenes.LastOrDefault(s => s.startTime <= playhead);
            if (scene == null)
            {
                MessageBox.Show("No scene at the current time.", Text);
                return;
            }
            // Works on a deep copy, so shifting cue times never changes the open project.
            VisualCreatorProject copy = XmlFile.FromXml<VisualCreatorProject>(XmlFile.ToXml(project));
            VisualCreatorProject sceneProject = new VisualCreatorProject();
            sceneProject.Name = scene.name;
            // The scene's model is the last non-empty ModelName among the cues up to and including
            // the scene's first cue. For example, if cue 3 names Park and the scene starts at cue
            // 5 with none naming a model, Park is used.
            string world = copy.Script.Cues.Take(scene.cues[0].cueIndex + 1).Select(c => c.ModelName).LastOrDefault(n => n.Length > 0);
            foreach (CreatorSceneCueDescriptor sceneCue in scene.cues)
            {
                VisualScriptCue cue = copy.Script.Cues[sceneCue.cueIndex];
                // Times become relative to the scene's start. For example, a cue at 65000 in a
                // scene starting at 60000 becomes 5000.
                cue.Time -= scene.startTime;
                sceneProject.Script.Cues.Add(cue);
            }
            sceneProject.Models.AddRange(copy.Models.Where(m => m.Name == world));
            sceneProject.Save(filename);
        }

        /// <summary>
        /// Inserts the cues of a scene (.vss) or project (.vsc) at the playhead and adds the
        /// models that the project lacks.
        /// </summary>
        public void ImportScene(string filename)
        {
            // The file is loaded before undo is recorded, so a failed load leaves no undo step.
            VisualCreatorProject scene = VisualCreatorProject.Load(filename);
            RecordUndo();
            foreach (VisualScriptCue cue in scene.Script.Cues)
            {
                cue.Time += playhead;
                // Each cue is inserted after the last cue with an equal or earlier time, keeping
                // the list in time order. Equal times go after the existing cues. For example,
                // cues at 0 and 8000 with a new one at 5000 give 0, 5000, 8000.
                project.Script.Cues.Insert(project.Script.Cues.FindLastIndex(c => c.Time <= cue.Time) + 1, cue);
            }
            // Only models whose names are not already in the project are added. An existing model
            // with the same name is kept as it is.
            project.Models.AddRange(scene.Models.Where(m => project.Models.GetModelIndex(m.Name) < 0));
            RefreshProject();
        }

        private void exportingSceneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorSceneAndProjectFilter);
            if (filename.Length > 0)
            {
                ExportScene(filename);
            }
        }

        private void importingSceneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorSceneAndProjectFilter);
            if (filename.Length > 0)
            {
                ImportScene(filename);
            }
        }

        private void importScene_toolStripButton_Click(object sender, EventArgs e)
        {
            importingSceneToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Zips the project file, the music as WAV and the model files.
        /// </summary>
        public void CreatePlayerFile(string filename)
        {
            // The project and a WAV of the loaded waveform are first written to AppDataFolder
            // under the chosen name without its extension, then zipped with the existing model
            // files.
            string baseName = AppDataFolder + "\\" + Utilities.GetFilenameNoExtension(filename);
            project.Save(baseName + ".vsc");
            WAVUtilities.SaveWAVFile(waveform, baseName + ".wav");
            List<string> files = new List<string> { baseName + ".vsc", baseName + ".wav" };
            files.AddRange(project.Models.Select(m => m.Filename).Where(File.Exists));
            CreateZIPFile(filename, files.Select(ZIPEntry).ToList());
        }

        /// <summary>
        /// One viewer snapshot every 1/30 s over the timeline into an uncompressed AVI.
        /// </summary>
        public void CreateVideo(string filename)
        {
            // 30 frames per second over the whole timeline. For example, 60000 ms gives 1800
            // frames, and frame i is taken at i * 1000 / 30 ms, so frame 1 is at 33 ms.
            int frames = TimelineLength * 30 / 1000;
            int start = playhead;
            ProgressCancelMessageForm progress = Utilities.CreateAsyncProgressCancelMessageForm("Creating the video...");
            progress.progressBar.Maximum = frames;
            progress.Show(this);
            // The frame size is the viewer's size when the video starts, and every snapshot is
            // taken at that same size.
            AVIUtilities avi = new AVIUtilities(filename, viewer.ViewSize.Width, viewer.ViewSize.Height, 30);
            for (int i = 0; i < frames && !progress.cancelled; i++)
            {
                SetPlayhead(i * 1000 / 30);
                using (Bitmap frame = viewer.Snapshot(viewer.ViewSize.Width, viewer.ViewSize.Height))
                {
                    avi.AddFrame(frame);
                }
                progress.progressBar.Value = i + 1;
                // Processing pending window events lets the progress window's cancel button set
                // cancelled between frames.
                Application.DoEvents();
            }
            // The file is closed after the loop even when cancelled, so a partial video still gets
            // its sizes and index.
            avi.Close();
            progress.Close();
            // The playhead goes back to where it was before the video.
            SetPlayhead(start);
        }

        private void createPlayerFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorVFXFilter);
            if (filename.Length > 0)
            {
                CreatePlayerFile(filename);
            }
        }

        private void createVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorAVIFilter);
            if (filename.Length > 0)
            {
                CreateVideo(filename);
            }
        }

        private void SetWindowVisible(Form form, ToolStripMenuItem item, bool visible)
        {
            form.Visible = visible;
            // The menu item's check mark is kept in step with the window, because ToggleWindow
            // reads the check mark as the window's state.
            item.Checked = visible;
        }

        private void ToggleWindow(Form form, ToolStripMenuItem item)
        {
            SetWindowVisible(form, item, !item.Checked);
            // RefreshProject skips the cue table while its window is hidden, so showing the window
            // rebuilds the table.
            if (form == cueListForm && form.Visible)
            {
                UpdateScriptTable();
            }
        }

        private void effectsLibraryWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleWindow(effectsForm, effectsLibraryWindowToolStripMenuItem);
        }

        private void cueEffectsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleWindow(cueEffectsForm, cueEffectsWindowToolStripMenuItem);
        }

        private void modelListWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleWindow(modelListForm, modelListWindowToolStripMenuItem);
        }

        private void cueListWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleWindow(cueListForm, cueListWindowToolStripMenuItem);
        }

        private void bringEffectsFormToFront_toolStripButton_Click(object sender, EventArgs e)
        {
            effectsLibraryWindowToolStripMenuItem_Click(sender, e);
        }

        private void bringCueEffectsFormToFront_toolStripButton_Click(object sender, EventArgs e)
        {
            cueEffectsWindowToolStripMenuItem_Click(sender, e);
        }

        private void bringModelListFormToFront_toolStripButton_Click(object sender, EventArgs e)
        {
            modelListWindowToolStripMenuItem_Click(sender, e);
        }

        private void bringCueListFormToFront_toolStripButton_Click(object sender, EventArgs e)
        {
            cueListWindowToolStripMenuItem_Click(sender, e);
        }

        private void SetPanelCollapsed(SplitContainer container, ToolStripMenuItem item, Button restoreButton, bool collapsed)
        {
            container.Panel2Collapsed = collapsed;
            item.Checked = !collapsed;
            restoreButton.Visible = collapsed;
            // Mono does not move a hidden anchored button with the viewer: place it in the
            // viewer's bottom-right corner, in the designer's order.
            int slot = Array.IndexOf(new[] { button_restoreStoryboardPanel, button_restoreWaveformPanel, button_restoreCuesPanel }, restoreButton);
            // Slots 0, 1 and 2 are placed 34, 64 and 94 px from the right edge, all 27 px above
            // the bottom edge.
            restoreButton.Location = new Point(restoreButton.Parent.ClientSize.Width - 34 - 30 * slot, restoreButton.Parent.ClientSize.Height - 27);
        }

        private void storyboardPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A checked item means the panel is shown, so passing the check state collapses a
            // shown panel and restores a collapsed one.
            SetPanelCollapsed(splitContainer3, storyboardPanelToolStripMenuItem, button_restoreStoryboardPanel, storyboardPanelToolStripMenuItem.Checked);
        }

        private void cuesPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPanelCollapsed(splitContainer1, cuesPanelToolStripMenuItem, button_restoreCuesPanel, cuesPanelToolStripMenuItem.Checked);
        }

        private void waveformPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPanelCollapsed(splitContainer2, waveformPanelToolStripMenuItem, button_restoreWaveformPanel, waveformPanelToolStripMenuItem.Checked);
        }

        private void button_restoreStoryboardPanel_Click(object sender, EventArgs e)
        {
            SetPanelCollapsed(splitContainer3, storyboardPanelToolStripMenuItem, button_restoreStoryboardPanel, false);
        }

        private void button_restoreCuesPanel_Click(object sender, EventArgs e)
        {
            SetPanelCollapsed(splitContainer1, cuesPanelToolStripMenuItem, button_restoreCuesPanel, false);
        }

        private void button_restoreWaveformPanel_Click(object sender, EventArgs e)
        {
            SetPanelCollapsed(splitContainer2, waveformPanelToolStripMenuItem, button_restoreWaveformPanel, false);
        }

        private void SetToolbarVisible(int index, bool visible)
        {
            toolbars[index].Visible = visible;
            toolbarItems[index].Checked = visible;
        }

        private void ToggleToolbar(object item)
        {
            // The sender must be one of the View menu's toolbar items, whose index also picks the
            // toolbar.
            int index = Array.IndexOf(toolbarItems, item);
            SetToolbarVisible(index, !toolbarItems[index].Checked);
        }

        private void generalToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void mediaControlToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void windowControlToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void positionToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void cameraToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void sceneCutToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void modelToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleToolbar(sender);
        }

        private void toolbar_contextMenuStrip_Click(object sender, EventArgs e)
        {
            // SourceControl is the toolbar that was right-clicked, so Hide hides that toolbar and
            // unchecks its menu item.
            SetToolbarVisible(Array.IndexOf(toolbars, toolbar_contextMenuStrip.SourceControl), false);
        }

        /// <summary>
        /// Writes the toolbar, panel and window visibility and the three splitter distances.
        /// </summary>
        public void SaveLayout(string filename)
        {
            VisualConfigFile layout = new VisualConfigFile();
            foreach (ToolStripMenuItem item in toolbarItems.Concat(LayoutItems))
            {
                // Keys are the menu items' control names and values are True or False. Panels and
                // windows are saved from their menu check marks.
                layout.SetValue(item.Name, item.Checked.ToString());
            }
            foreach (SplitContainer container in new SplitContainer[] { splitContainer1, splitContainer2, splitContainer3 })
            {
                // Splitter distances are stored under each container's control name.
                layout.SetValue(container.Name, container.SplitterDistance.ToString());
            }
            layout.Save(filename);
        }

        private ToolStripMenuItem[] LayoutItems
        {
            get { return new ToolStripMenuItem[] { storyboardPanelToolStripMenuItem, cuesPanelToolStripMenuItem, waveformPanelToolStripMenuItem, effectsLibraryWindowToolStripMenuItem, cueEffectsWindowToolStripMenuItem, modelListWindowToolStripMenuItem, cueListWindowToolStripMenuItem }; }
        }

        public void LoadLayout(string filename)
        {
            VisualConfigFile layout = new VisualConfigFile();
            layout.Load(filename);
            // Anything other than exactly False, including a missing key, counts as shown, so an
            // older or partial layout shows everything it does not mention.
            Func<ToolStripMenuItem, bool> shown = item => layout.GetValue(item.Name) != "False";
            for (int i = 0; i < toolbars.Length; i++)
            {
                SetToolbarVisible(i, shown(toolbarItems[i]));
            }
            SetPanelCollapsed(splitContainer3, storyboardPanelToolStripMenuItem, button_restoreStoryboardPanel, !shown(storyboardPanelToolStripMenuItem));
            SetPanelCollapsed(splitContainer1, cuesPanelToolStripMenuItem, button_restoreCuesPanel, !shown(cuesPanelToolStripMenuItem));
            SetPanelCollapsed(splitContainer2, waveformPanelToolStripMenuItem, button_restoreWaveformPanel, !shown(waveformPanelToolStripMenuItem));
            SetWindowVisible(effectsForm, effectsLibraryWindowToolStripMenuItem, shown(effectsLibraryWindowToolStripMenuItem));
            SetWindowVisible(cueEffectsForm, cueEffectsWindowToolStripMenuItem, shown(cueEffectsWindowToolStripMenuItem));
            SetWindowVisible(modelListForm, modelListWindowToolStripMenuItem, shown(modelListWindowToolStripMenuItem));
            SetWindowVisible(cueListForm, cueListWindowToolStripMenuItem, shown(cueListWindowToolStripMenuItem));
            foreach (SplitContainer container in new SplitContainer[] { splitContainer1, splitContainer2, splitContainer3 })
            {
                int distance = General.ToInt32(layout.GetValue(container.Name));
                // A value not above zero leaves the container's current splitter distance.
                if (distance > 0)
                {
                    container.SplitterDistance = distance;
                }
            }
        }

        private void loadLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectExistingFilename("", Utilities.creatorLayoutFilter);
            if (filename.Length > 0)
            {
                LoadLayout(filename);
            }
        }

        private void saveLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = Utilities.SelectNewFilename("", Utilities.creatorLayoutFilter);
            if (filename.Length > 0)
            {
                SaveLayout(filename);
            }
        }

        private void saveLayoutAsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves to the file that the window loads at startup.
            SaveLayout(AppDataFolder + "\\default.clayout");
        }
    }
}
