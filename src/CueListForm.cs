/*
 * Shows the project's visual script as a read-only grid in a tool window and exports it to the
 * file formats offered in a save dialog. UpdateScript walks each cue of a VisualScript and adds
 * rows through CreateRowTemplate, which fills the timing columns and defaults; effect rows then
 * pull values from the effect, the shell library and, when its file exists, the effect manager.
 * The mainForm field must be set by the owner before UpdateScript or either button runs, since all
 * of them read the project and libraries through it. Closing the window only hides it, so the same
 * instance and grid persist between showings.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using VSDSupport;
using VSDSupport.VisualCreator;


namespace DalroTix
{
	public class CueListForm : Form
	{
		/// <summary>
		/// Owning main window; assigned from outside after construction and dereferenced without a
		/// null check in UpdateScript, the button handlers and FormClosing.
		/// </summary>
		public MainForm mainForm;

		private IContainer components;

		private DataGridView script_dataGridView;

		/// <summary>
		/// Cells are looked up by each column's Name string, so the names set in
		/// InitializeComponent must stay identical to the keys used in CreateRowTemplate and
		/// UpdateScript.
		/// </summary>
		private DataGridViewTextBoxColumn CUE_field;

		private DataGridViewTextBoxColumn TIME_field;

		private DataGridViewTextBoxColumn HH_field;

		private DataGridViewTextBoxColumn MM_field;

		private DataGridViewTextBoxColumn SS_field;

		private DataGridViewTextBoxColumn FF_field;

		private DataGridViewTextBoxColumn NEXT_field;

		private DataGridViewTextBoxColumn EventDescription_field;

		private DataGridViewTextBoxColumn PFT_field;

		private DataGridViewTextBoxColumn ADDR_field;

		private DataGridViewTextBoxColumn CGHZ_field;

		private DataGridViewTextBoxColumn POS_field;

		private DataGridViewTextBoxColumn ANGLE_field;

		private DataGridViewTextBoxColumn QTY_field;

		private DataGridViewTextBoxColumn CAL_field;

		private DataGridViewTextBoxColumn TYPE_field;

		private DataGridViewTextBoxColumn DUR_field;

		private DataGridViewTextBoxColumn EffectDescription_field;

		private DataGridViewTextBoxColumn REF_field;

		private DataGridViewTextBoxColumn MFG_field;

		private DataGridViewTextBoxColumn MAGAZINE_field;

		private DataGridViewTextBoxColumn PRICE1_field;

		private DataGridViewTextBoxColumn PRICE2_field;

		private DataGridViewTextBoxColumn PRICE3_field;

		private DataGridViewTextBoxColumn CUSTOM1_field;

		private DataGridViewTextBoxColumn CUSTOM2_field;

		private DataGridViewTextBoxColumn PAN_field;

		private DataGridViewTextBoxColumn TILT_field;

		private DataGridViewTextBoxColumn CAMERA_field;

		private DataGridViewTextBoxColumn VISUALREFERENCE_field;

		private DataGridViewTextBoxColumn BEAM_field;

		private DataGridViewTextBoxColumn WORLD_field;

		private DataGridViewTextBoxColumn OBJECT_field;

		private Button refresh_button;

		private Button export_button;
		
		
		public CueListForm()
		{
			this.InitializeComponent();
			
			// Runs after InitializeComponent so the form it receives already has all its controls.
			Utilities.SetFormMessages(this);
		}

		/// <summary>
		/// Writes the cue number, time, gap to the next cue and default values into every column of
		/// a new row; UpdateScript then overwrites the columns specific to that row's kind.
		/// </summary>
		private void CreateRowTemplate(DataGridViewRow row, VisualScript script, int index)
		{
			VisualScriptCue cue = script.Cues[index];
			Utilities.GetHHMMSSFF(cue.Time, out int hours, out int minutes, out int seconds, out int frames);

			// Gap to the following cue, or zero for the last cue so the index + 1 lookup never
			// runs past the end.
			Utilities.GetHHMMSSFF(index != script.CueCount - 1 ? script.Cues[index + 1].Time - cue.Time : 0, out int nextHours, out int nextMinutes, out int nextSeconds, out int nextFrames);

			row.Cells["CUE_field"].Value = index.ToString();
			// Packs the time into one integer, one byte per part: 1 h 2 m 3 s 4 f gives 4 + 3·256
			// + 2·65536 + 1·16777216 = 16909060.
			row.Cells["TIME_field"].Value = (frames + (seconds << 8) + (minutes << 16) + (hours << 24)).ToString();
			row.Cells["HH_field"].Value = hours.ToString("D2");
			row.Cells["MM_field"].Value = minutes.ToString("D2");
			row.Cells["SS_field"].Value = seconds.ToString("D2");
			row.Cells["FF_field"].Value = frames.ToString("D2");
			// Frames are left out here, so the gap is shown only to the second.
			row.Cells["NEXT_field"].Value = nextHours.ToString("D2") + ":" + nextMinutes.ToString("D2") + ":" + nextSeconds.ToString("D2");
			row.Cells["EventDescription_field"].Value = "";
			row.Cells["PFT_field"].Value = "0";
			row.Cells["ADDR_field"].Value = "0";
			row.Cells["CGHZ_field"].Value = "0";
			row.Cells["POS_field"].Value = "";
			row.Cells["ANGLE_field"].Value = "";
			row.Cells["QTY_field"].Value = "1";
			row.Cells["CAL_field"].Value = "";
			row.Cells["TYPE_field"].Value = "";
			row.Cells["DUR_field"].Value = "0000";
			row.Cells["EffectDescription_field"].Value = "";
			row.Cells["REF_field"].Value = "";
			row.Cells["MFG_field"].Value = "";
			row.Cells["MAGAZINE_field"].Value = "";
			row.Cells["PRICE1_field"].Value = "";
			row.Cells["PRICE2_field"].Value = "";
			row.Cells["PRICE3_field"].Value = "";
			row.Cells["CUSTOM1_field"].Value = "";
			row.Cells["CUSTOM2_field"].Value = "";
			row.Cells["PAN_field"].Value = "";
			row.Cells["TILT_field"].Value = "";
			row.Cells["CAMERA_field"].Value = "";
			row.Cells["VISUALREFERENCE_field"].Value = "";
			row.Cells["BEAM_field"].Value = "";
			row.Cells["WORLD_field"].Value = "";
			row.Cells["OBJECT_field"].Value = "";
		}

		public void ClearScript()
		{
			//Clears the current script and refreshes the contents of the view
			script_dataGridView.Rows.Clear();
			script_dataGridView.Refresh();
		}

		/// <summary>
		/// Rebuilds the grid from scratch; a cue adds one row for a world change, one for camera
		/// settings and one per effect, so a cue can fill several rows sharing the same CUE number,
		/// or none at all.
		/// </summary>
		public void UpdateScript(VisualScript script, int fov)
		{
			//Empties the script panel, fills it with the current script data and refreshes the view
			script_dataGridView.Rows.Clear();
			script_dataGridView.SuspendLayout();
			CreatorEffectManager effectManager = null;
			// The effect manager is consulted only when its file exists on disk; otherwise effect
			// rows keep values from the cue data alone.
			if(File.Exists(mainForm.project.EffectManagerFilename))
			{
				effectManager = mainForm.effectsForm.effectManager;
			}

			for (int i = 0; i < script.CueCount; i++)
			{
				VisualScriptCue cue = script.Cues[i];
				//If the current cue has got a specific world to load, use it in the script
				if (cue.ModelName.Length > 0)
				{
					int index = script_dataGridView.Rows.Add();
					DataGridViewRow row = script_dataGridView.Rows[index];
					this.CreateRowTemplate(row, script, i);
					
					row.Cells["WORLD_field"].Value = cue.ModelName;
				}
				//If the current cue has specific camera settings, use them in the script
				if (cue.CameraSet)
				{
					int index = script_dataGridView.Rows.Add();
					DataGridViewRow row = script_dataGridView.Rows[index];
					this.CreateRowTemplate(row, script, i);

					// The field of view comes from the fov parameter, not from the cue, so every
					// camera row in one update shows the same value.
					row.Cells["CAMERA_field"].Value = "camera(" + Utilities.FloatToString(cue.CameraX, ".") + "*" + Utilities.FloatToString(cue.CameraY, ".") + "*" + Utilities.FloatToString(cue.CameraZ, ".") + "*" + Utilities.FloatToString(cue.CameraRX, ".") + "*" + Utilities.FloatToString(cue.CameraRY, ".") + "*" + Utilities.FloatToString(cue.CameraRZ, ".") + "*" + fov + "*" + cue.CameraTransitionTime + ")";
				}
				//Loops through all the requested effects
				for (int i2 = 0; i2 < cue.Effects.Count; i2++)
				{
					VisualScriptCueEffect effect = cue.Effects[i2];
					int index = script_dataGridView.Rows.Add();
					DataGridViewRow row = script_dataGridView.Rows[index];
					this.CreateRowTemplate(row, script, i);

				    Shell shell = mainForm.effectLibrary.ShellLibrary.GetShell(effect.EffectName);
					
					//PFT or caliber, duration, position, h, pan and tilt:
					row.Cells["POS_field"].Value = effect.PositionName;
					row.Cells["CAL_field"].Value = effect.Caliber.ToString();
				    row.Cells["DUR_field"].Value = Utilities.GetScriptDurationFromMillis(effect.Duration).ToString();

					string stringPan = "";
					string stringTilt = "";
					// Joins all angles with "-", keeping pan and tilt in matching order: angles
					// (10, 20) and (30, 40) give PAN "10-30" and TILT "20-40"; an effect with no
					// angles leaves both empty.
					for (int i3 = 0; i3 < effect.AngleCount; i3++)
					{
						stringPan += effect.Angles[i3].Pan;
						stringTilt += effect.Angles[i3].Tilt;

						if (i3 != effect.AngleCount - 1)
						{
							stringPan += "-";
							stringTilt += "-";
						}
					}
					row.Cells["PAN_field"].Value = stringPan;
					row.Cells["TILT_field"].Value = stringTilt;

					//Effect description:
					row.Cells["VISUALREFERENCE_field"].Value = "shoot(" + effect.EffectName + "*" + effect.ColorString + "*" + effect.Caliber.ToString() + "*" + effect.Height.ToString() + ")";
					row.Cells["TYPE_field"].Value = effect.EffectName;

					//Additional fields:
					row.Cells["REF_field"].Value = effect.AdditionalFields["ref"];
					row.Cells["PFT_field"].Value = effect.AdditionalFields["pft"];
					row.Cells["CUSTOM1_field"].Value = effect.AdditionalFields["custom1"];
					row.Cells["CUSTOM2_field"].Value = effect.AdditionalFields["custom2"];
				    // The shell library's description takes precedence over the one stored with
				    // the effect.
				    if (shell != null)
				    {
				        row.Cells["EffectDescription_field"].Value = shell.Description;
				    }
				    else
				    {
				        row.Cells["EffectDescription_field"].Value = effect.AdditionalFields["effectdescription"];
				    }

					row.Cells["ADDR_field"].Value = effect.AdditionalFields["addr"];
					row.Cells["CGHZ_field"].Value = effect.AdditionalFields["cghz"];
					row.Cells["ANGLE_field"].Value = effect.AdditionalFields["angle"];
					row.Cells["QTY_field"].Value = effect.AdditionalFields["qty"];
					row.Cells["MFG_field"].Value = effect.AdditionalFields["mfg"];
					row.Cells["MAGAZINE_field"].Value = effect.AdditionalFields["magazine"];
					row.Cells["PRICE1_field"].Value = effect.AdditionalFields["price1"];
					row.Cells["PRICE2_field"].Value = effect.AdditionalFields["price2"];
					row.Cells["PRICE3_field"].Value = effect.AdditionalFields["price3"];
					row.Cells["BEAM_field"].Value = effect.AdditionalFields["beam"];
					row.Cells["OBJECT_field"].Value = effect.AdditionalFields["object"];

					//if the effect is in the effect manager, and the effect was in the cue file, update the values from the effect manager
					if (effectManager != null)
					{
						CreatorEffectDescriptor descriptor = effectManager.GetDescriptorFromEffectName(effect.EffectName);
						
						//if the effect was in the cue file, and was found in the effect manager, take the values from the effect manager. Else keep it from the cue file
						if (descriptor != null)
						{
							row.Cells["REF_field"].Value = descriptor.effectRef;
							row.Cells["PFT_field"].Value = descriptor.effectPft;
							row.Cells["CUSTOM1_field"].Value = descriptor.custom1;
							row.Cells["CUSTOM2_field"].Value = descriptor.custom2;
							row.Cells["EffectDescription_field"].Value = descriptor.effectDescription;
						}
					}
				}
			}
			// Pairs with the SuspendLayout above; Rows.Clear ran before it, outside the suspended
			// block.
			script_dataGridView.ResumeLayout(false);
			script_dataGridView.Refresh();
		}
		
		private void CueListForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Toggles rather than clears the menu check, so it stays correct only if the item was
			// checked while the window was visible.
			this.mainForm.cueListWindowToolStripMenuItem.Checked = !this.mainForm.cueListWindowToolStripMenuItem.Checked;
			this.Hide();
			e.Cancel = true; //this cancels the close event, so that we don't kill the script form when closing
		}
		
		private void refresh_button_Click(object sender, EventArgs e)
		{
			// Rebuilding is left to the main form, which holds the current script and field of
			// view needed by UpdateScript.
			mainForm.UpdateScriptTable();
		}
		
		private void export_button_Click(object sender, EventArgs e)
		{
			// The order in which filters are appended sets the 1-based FilterIndex values tested
			// below, so adding or reordering a filter requires renumbering the cases.
			string filter = Utilities.creatorCHRFilter;
			filter = filter + "|" + Utilities.creatorXLSFilter;
			filter = filter + "|" + Utilities.creatorFIREONEFilter;
			filter = filter + "|" + Utilities.creatorPyroledaFilter;
			filter = filter + "|" + Utilities.creatorGalaxisFilter;
			filter = filter + "|" + Utilities.creatorExploFilter;
			filter = filter + "|" + Utilities.creatorCobraFilter;
			filter = filter + "|" + Utilities.creatorFireTEKFilter;
			filter = filter + "|" + Utilities.creatorPyromacFilter;

			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.Filter = filter;
			if(saveDialog.ShowDialog() == DialogResult.OK)
			{
				string filename = saveDialog.FileName;
				switch(saveDialog.FilterIndex)
				{
					case 1:
						ScriptUtilities.ExportCHRScriptFromProject(mainForm.project, filename);
						break;
					case 2:
                        // Only the XLS exporter also receives the main form's log.
                        ScriptUtilities.ExportXLSScriptFromProject(mainForm.Log, mainForm.project, filename);
                        break;
					case 3:
						ScriptUtilities.ExportFireOneScriptFromProject(mainForm.project, filename);
						break;
					case 4:
						ScriptUtilities.ExportPyroledaScriptFromProject(mainForm.project, filename);
						break;
					case 5:
						ScriptUtilities.ExportGalaxisScriptFromProject(mainForm.project, filename);
						break;
					case 6:
						ScriptUtilities.ExportExploScriptFromProject(mainForm.project, filename);
						break;
					case 7:
						ScriptUtilities.ExportCobraScriptFromProject(mainForm.project, filename);
						break;
					case 8:
						ScriptUtilities.ExportFireTEKScriptFromProject(mainForm.project, filename);
						break;
					case 9:
						ScriptUtilities.ExportPyromacScriptFromProject(mainForm.project, filename);
						break;
				}
				// Shown after any confirmed save, including a FilterIndex that matches no case.
				MessageBox.Show(Utilities.messages.getMessage("conversionCompleted"));
			}
		}




		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid with fixed columns, no user row adding or deleting, and whole-row
		/// selection, plus the two buttons anchored below it.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CueListForm));
			this.script_dataGridView = new DataGridView();
			this.CUE_field = new DataGridViewTextBoxColumn();
			this.TIME_field = new DataGridViewTextBoxColumn();
			this.HH_field = new DataGridViewTextBoxColumn();
			this.MM_field = new DataGridViewTextBoxColumn();
			this.SS_field = new DataGridViewTextBoxColumn();
			this.FF_field = new DataGridViewTextBoxColumn();
			this.NEXT_field = new DataGridViewTextBoxColumn();
			this.EventDescription_field = new DataGridViewTextBoxColumn();
			this.PFT_field = new DataGridViewTextBoxColumn();
			this.ADDR_field = new DataGridViewTextBoxColumn();
			this.CGHZ_field = new DataGridViewTextBoxColumn();
			this.POS_field = new DataGridViewTextBoxColumn();
			this.ANGLE_field = new DataGridViewTextBoxColumn();
			this.QTY_field = new DataGridViewTextBoxColumn();
			this.CAL_field = new DataGridViewTextBoxColumn();
			this.TYPE_field = new DataGridViewTextBoxColumn();
			this.DUR_field = new DataGridViewTextBoxColumn();
			this.EffectDescription_field = new DataGridViewTextBoxColumn();
			this.REF_field = new DataGridViewTextBoxColumn();
			this.MFG_field = new DataGridViewTextBoxColumn();
			this.MAGAZINE_field = new DataGridViewTextBoxColumn();
			this.PRICE1_field = new DataGridViewTextBoxColumn();
			this.PRICE2_field = new DataGridViewTextBoxColumn();
			this.PRICE3_field = new DataGridViewTextBoxColumn();
			this.CUSTOM1_field = new DataGridViewTextBoxColumn();
			this.CUSTOM2_field = new DataGridViewTextBoxColumn();
			this.PAN_field = new DataGridViewTextBoxColumn();
			this.TILT_field = new DataGridViewTextBoxColumn();
			this.CAMERA_field = new DataGridViewTextBoxColumn();
			this.VISUALREFERENCE_field = new DataGridViewTextBoxColumn();
			this.BEAM_field = new DataGridViewTextBoxColumn();
			this.WORLD_field = new DataGridViewTextBoxColumn();
			this.OBJECT_field = new DataGridViewTextBoxColumn();
			this.refresh_button = new Button();
			this.export_button = new Button();
			((System.ComponentModel.ISupportInitialize)(this.script_dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// script_dataGridView
			// 
			this.script_dataGridView.AllowUserToAddRows = false;
			this.script_dataGridView.AllowUserToDeleteRows = false;
			this.script_dataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
																| AnchorStyles.Left) 
															| AnchorStyles.Right)));
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
			this.script_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.script_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.script_dataGridView.Columns.AddRange(((DataGridViewColumn[])(new DataGridViewColumn[] {
			this.CUE_field,
			this.TIME_field,
			this.HH_field,
			this.MM_field,
			this.SS_field,
			this.FF_field,
			this.NEXT_field,
			this.EventDescription_field,
			this.PFT_field,
			this.ADDR_field,
			this.CGHZ_field,
			this.POS_field,
			this.ANGLE_field,
			this.QTY_field,
			this.CAL_field,
			this.TYPE_field,
			this.DUR_field,
			this.EffectDescription_field,
			this.REF_field,
			this.MFG_field,
			this.MAGAZINE_field,
			this.PRICE1_field,
			this.PRICE2_field,
			this.PRICE3_field,
			this.CUSTOM1_field,
			this.CUSTOM2_field,
			this.PAN_field,
			this.TILT_field,
			this.CAMERA_field,
			this.VISUALREFERENCE_field,
			this.BEAM_field,
			this.WORLD_field,
			this.OBJECT_field})));
			this.script_dataGridView.Location = new System.Drawing.Point(0, 0);
			this.script_dataGridView.Name = "script_dataGridView";
			this.script_dataGridView.ReadOnly = true;
			this.script_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.script_dataGridView.Size = new System.Drawing.Size(540, 385);
			this.script_dataGridView.TabIndex = 0;
			// 
			// CUE_field
			// 
			this.CUE_field.HeaderText = "CUE";
			this.CUE_field.Name = "CUE_field";
			this.CUE_field.ReadOnly = true;
			this.CUE_field.Width = 55;
			// 
			// TIME_field
			// 
			this.TIME_field.HeaderText = "TIME";
			this.TIME_field.Name = "TIME_field";
			this.TIME_field.ReadOnly = true;
			this.TIME_field.Width = 58;
			// 
			// HH_field
			// 
			this.HH_field.HeaderText = "HH";
			this.HH_field.Name = "HH_field";
			this.HH_field.ReadOnly = true;
			this.HH_field.Width = 48;
			// 
			// MM_field
			// 
			this.MM_field.HeaderText = "MM";
			this.MM_field.Name = "MM_field";
			this.MM_field.ReadOnly = true;
			this.MM_field.Width = 50;
			// 
			// SS_field
			// 
			this.SS_field.HeaderText = "SS";
			this.SS_field.Name = "SS_field";
			this.SS_field.ReadOnly = true;
			this.SS_field.Width = 46;
			// 
			// FF_field
			// 
			this.FF_field.HeaderText = "FF";
			this.FF_field.Name = "FF_field";
			this.FF_field.ReadOnly = true;
			this.FF_field.Width = 46;
			// 
			// NEXT_field
			// 
			this.NEXT_field.HeaderText = "NEXT";
			this.NEXT_field.Name = "NEXT_field";
			this.NEXT_field.ReadOnly = true;
			this.NEXT_field.Width = 61;
			// 
			// EventDescription_field
			// 
			this.EventDescription_field.HeaderText = "Event Description";
			this.EventDescription_field.Name = "EventDescription_field";
			this.EventDescription_field.ReadOnly = true;
			this.EventDescription_field.Width = 118;
			// 
			// PFT_field
			// 
			this.PFT_field.HeaderText = "PFT";
			this.PFT_field.Name = "PFT_field";
			this.PFT_field.ReadOnly = true;
			this.PFT_field.Width = 53;
			// 
			// ADDR_field
			// 
			this.ADDR_field.HeaderText = "ADDR";
			this.ADDR_field.Name = "ADDR_field";
			this.ADDR_field.ReadOnly = true;
			this.ADDR_field.Width = 63;
			// 
			// CGHZ_field
			// 
			this.CGHZ_field.HeaderText = "CGHZ";
			this.CGHZ_field.Name = "CGHZ_field";
			this.CGHZ_field.ReadOnly = true;
			this.CGHZ_field.Width = 64;
			// 
			// POS_field
			// 
			this.POS_field.HeaderText = "POS";
			this.POS_field.Name = "POS_field";
			this.POS_field.ReadOnly = true;
			this.POS_field.Width = 55;
			// 
			// ANGLE_field
			// 
			this.ANGLE_field.HeaderText = "ANGLE";
			this.ANGLE_field.Name = "ANGLE_field";
			this.ANGLE_field.ReadOnly = true;
			this.ANGLE_field.Width = 69;
			// 
			// QTY_field
			// 
			this.QTY_field.HeaderText = "QTY";
			this.QTY_field.Name = "QTY_field";
			this.QTY_field.ReadOnly = true;
			this.QTY_field.Width = 55;
			// 
			// CAL_field
			// 
			this.CAL_field.HeaderText = "CAL";
			this.CAL_field.Name = "CAL_field";
			this.CAL_field.ReadOnly = true;
			this.CAL_field.Width = 53;
			// 
			// TYPE_field
			// 
			this.TYPE_field.HeaderText = "TYPE";
			this.TYPE_field.Name = "TYPE_field";
			this.TYPE_field.ReadOnly = true;
			this.TYPE_field.Width = 60;
			// 
			// DUR_field
			// 
			this.DUR_field.HeaderText = "DUR";
			this.DUR_field.Name = "DUR_field";
			this.DUR_field.ReadOnly = true;
			this.DUR_field.Width = 56;
			// 
			// EffectDescription_field
			// 
			this.EffectDescription_field.HeaderText = "Effect Description";
			this.EffectDescription_field.Name = "EffectDescription_field";
			this.EffectDescription_field.ReadOnly = true;
			this.EffectDescription_field.Width = 118;
			// 
			// REF_field
			// 
			this.REF_field.HeaderText = "REF";
			this.REF_field.Name = "REF_field";
			this.REF_field.ReadOnly = true;
			this.REF_field.Width = 54;
			// 
			// MFG_field
			// 
			this.MFG_field.HeaderText = "MFG";
			this.MFG_field.Name = "MFG_field";
			this.MFG_field.ReadOnly = true;
			this.MFG_field.Width = 57;
			// 
			// MAGAZINE_field
			// 
			this.MAGAZINE_field.HeaderText = "MAGAZINE";
			this.MAGAZINE_field.Name = "MAGAZINE_field";
			this.MAGAZINE_field.ReadOnly = true;
			this.MAGAZINE_field.Width = 89;
			// 
			// PRICE1_field
			// 
			this.PRICE1_field.HeaderText = "PRICE1";
			this.PRICE1_field.Name = "PRICE1_field";
			this.PRICE1_field.ReadOnly = true;
			this.PRICE1_field.Width = 71;
			// 
			// PRICE2_field
			// 
			this.PRICE2_field.HeaderText = "PRICE2";
			this.PRICE2_field.Name = "PRICE2_field";
			this.PRICE2_field.ReadOnly = true;
			this.PRICE2_field.Width = 71;
			// 
			// PRICE3_field
			// 
			this.PRICE3_field.HeaderText = "PRICE3";
			this.PRICE3_field.Name = "PRICE3_field";
			this.PRICE3_field.ReadOnly = true;
			this.PRICE3_field.Width = 71;
			// 
			// CUSTOM1_field
			// 
			this.CUSTOM1_field.HeaderText = "CUSTOM1";
			this.CUSTOM1_field.Name = "CUSTOM1_field";
			this.CUSTOM1_field.ReadOnly = true;
			this.CUSTOM1_field.Width = 86;
			// 
			// CUSTOM2_field
			// 
			this.CUSTOM2_field.HeaderText = "CUSTOM2";
			this.CUSTOM2_field.Name = "CUSTOM2_field";
			this.CUSTOM2_field.ReadOnly = true;
			this.CUSTOM2_field.Width = 86;
			// 
			// PAN_field
			// 
			this.PAN_field.HeaderText = "PAN";
			this.PAN_field.Name = "PAN_field";
			this.PAN_field.ReadOnly = true;
			this.PAN_field.Width = 54;
			// 
			// TILT_field
			// 
			this.TILT_field.HeaderText = "TILT";
			this.TILT_field.Name = "TILT_field";
			this.TILT_field.ReadOnly = true;
			this.TILT_field.Width = 55;
			// 
			// CAMERA_field
			// 
			this.CAMERA_field.HeaderText = "CAMERA";
			this.CAMERA_field.Name = "CAMERA_field";
			this.CAMERA_field.ReadOnly = true;
			this.CAMERA_field.Width = 78;
			// 
			// VISUALREFERENCE_field
			// 
			this.VISUALREFERENCE_field.HeaderText = "VISUALREFERENCE";
			this.VISUALREFERENCE_field.Name = "VISUALREFERENCE_field";
			this.VISUALREFERENCE_field.ReadOnly = true;
			this.VISUALREFERENCE_field.Width = 137;
			// 
			// BEAM_field
			// 
			this.BEAM_field.HeaderText = "BEAM";
			this.BEAM_field.Name = "BEAM_field";
			this.BEAM_field.ReadOnly = true;
			this.BEAM_field.Width = 62;
			// 
			// WORLD_field
			// 
			this.WORLD_field.HeaderText = "WORLD";
			this.WORLD_field.Name = "WORLD_field";
			this.WORLD_field.ReadOnly = true;
			this.WORLD_field.Width = 73;
			// 
			// OBJECT_field
			// 
			this.OBJECT_field.HeaderText = "OBJECT";
			this.OBJECT_field.Name = "OBJECT_field";
			this.OBJECT_field.ReadOnly = true;
			this.OBJECT_field.Width = 76;
			// 
			// refresh_button
			// 
			this.refresh_button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.refresh_button.Location = new System.Drawing.Point(0, 385);
			this.refresh_button.Name = "refresh_button";
			this.refresh_button.Size = new System.Drawing.Size(103, 27);
			this.refresh_button.TabIndex = 1;
			this.refresh_button.Text = "Refresh";
			this.refresh_button.UseVisualStyleBackColor = true;
			this.refresh_button.Click += new System.EventHandler(this.refresh_button_Click);
			// 
			// export_button
			// 
			this.export_button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.export_button.Location = new System.Drawing.Point(109, 385);
			this.export_button.Name = "export_button";
			this.export_button.Size = new System.Drawing.Size(124, 27);
			this.export_button.TabIndex = 2;
			this.export_button.Text = "Export Script";
			this.export_button.UseVisualStyleBackColor = true;
			this.export_button.Click += new System.EventHandler(this.export_button_Click);
			// 
			// CueListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(540, 411);
			this.Controls.Add(this.export_button);
			this.Controls.Add(this.refresh_button);
			this.Controls.Add(this.script_dataGridView);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "CueListForm";
			this.ShowInTaskbar = false;
			this.Text = "Script";
			this.FormClosing += new FormClosingEventHandler(this.CueListForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.script_dataGridView)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
