/*
 * Makes a 208×30 button stacked as a header in FrmMain's button panel. btnHash maps each button to
 * its 1-based slot. Tag 1 means docked at top at (slot−1)·30, and Tag 0 means docked at the
 * bottom. A click records the text as the chosen group and moves later top buttons down or earlier
 * bottom buttons up. It then shows only the panelHash panel keyed by this text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    public class CustomButton : Button
    {
        private FrmMain instane = null;

        private int iButtonH = 30;

        public CustomButton(string text, FrmMain Instance, int index)
        {
            this.Font = new Font("Arial", 10f);
            this.BackColor = Color.Transparent;
            instane = Instance;
            this.Text = text;
            // Starts in the top-docked state, matching the top-based location set below.
            this.Tag = 1;
            this.Size = new Size(208, iButtonH);

            int left = 0;
            // Index is 1-based: index 3 places the button at top 60.
            int top = (index - 1) * iButtonH;

            this.BackgroundImageLayout = ImageLayout.Stretch;

            this.Location = new Point(left, top);

            this.Click += btnClick_Event;
        }

        private void btnClick_Event(object sender, System.EventArgs e)
        {
            instane.strCurrChooseACGroup = this.Text;

            int thisTop = (int)instane.btnHash[this];

            if (instane.btnHash.Count != 0)
            {
                foreach (var key in instane.btnHash)
                {
                    System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)key;
                    if ((int)this.Tag == 1)
                    {
                        if ((int)de.Value > thisTop && (int)(de.Key as Button).Tag == 1)
                        {
                            // Bottom placement counts back from the panel edge: height 300, 5
                            // buttons, slot 4 gives 300 − (5−4+1)·30 = 240, so slot 5 sits flush
                            // at 270.
                            int top = instane.ButtonPanel.ClientSize.Height - (instane.btnHash.Count - (int)de.Value + 1) * iButtonH;

                            (de.Key as Button).Location = new Point(0, top);
                            (de.Key as Button).Tag = 0;
                            (de.Key as Button).Anchor = AnchorStyles.Bottom;
                            this.Refresh();
                        }
                    }
                    else if ((int)this.Tag == 0)
                    {
                        // When this button is at the bottom, every earlier bottom button returns
                        // to its top slot; slot 2 goes to top 30.
                        if ((int)de.Value < thisTop && (int)(de.Key as Button).Tag == 0)
                        {
                            int top = ((int)de.Value - 1) * iButtonH;

                            (de.Key as Button).Location = new Point(0, top);
                            (de.Key as Button).Tag = 1;
                            (de.Key as Button).Anchor = AnchorStyles.Top;
                            this.Refresh();
                        }
                    }
                }
            }

            // Finally this button itself rises to its top slot if it was at the bottom.
            if ((int)this.Tag == 0)
            {
                int top = (thisTop - 1) * iButtonH;

                this.Location = new Point(0, top);
                this.Tag = 1;
                this.Anchor = AnchorStyles.Top;
            }

            foreach (var key in instane.panelHash)
            {
                System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)key;

                // Panels are matched by key against the button text, so the text must equal the
                // panelHash key. The match is shown and all others hidden.
                if ((string)de.Key == this.Text)
                {
                    (de.Value as Panel).Visible = true;
                }
                else
                {
                    (de.Value as Panel).Visible = false;
                }
            }
        }
    }
}
