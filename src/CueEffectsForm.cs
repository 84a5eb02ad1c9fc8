/*
 * Lists the effects of one cue in a four-column grid: effect, position, caliber and duration. The
 * main window calls UpdateEffects on each timeline refresh with the cue that GetCueByTime returns
 * for the playhead.
 */
using System.Drawing;
using System.Windows.Forms;
using VSDSupport.VisualCreator;

namespace DalroTix
{
    /// <summary>
    /// The effects of the cue at the playhead.
    /// </summary>
    public class CueEffectsForm : ToolWindowForm
    {
        public ListView effects_listView;

        public CueEffectsForm()
        {
            this.effects_listView = new ListView();
            this.effects_listView.Dock = DockStyle.Fill;
            this.effects_listView.View = View.Details;
            this.effects_listView.Columns.Add("Effect", 100);
            this.effects_listView.Columns.Add("Position", 70);
            this.effects_listView.Columns.Add("Caliber", 50);
            this.effects_listView.Columns.Add("Duration", 60);
            this.Controls.Add(this.effects_listView);
            this.ClientSize = new Size(300, 250);
            this.Text = "Cue Effects";
        }

        public void UpdateEffects(VisualScriptCue cue)
        {
            // The list is emptied first, so a null cue leaves the grid blank instead of showing
            // the previous cue's effects.
            this.effects_listView.Items.Clear();
            if (cue == null)
            {
                return;
            }
            foreach (VisualScriptCueEffect effect in cue.Effects)
            {
                this.effects_listView.Items.Add(new ListViewItem(new string[] { effect.EffectName, effect.PositionName, effect.Caliber.ToString(), effect.Duration.ToString() }));
            }
        }
    }
}
