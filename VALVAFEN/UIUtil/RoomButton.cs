/*
 * Stacks room-group buttons in a single column inside the main form's room panel, like an
 * accordion. The button order comes from FrmMain.btnHashRoom, which maps each button to its
 * 1-based index. Clicking a button moves the buttons below it to the panel's bottom edge, or moves
 * the buttons above it back to the top. It then shows only the panel in panelHashRoom whose key
 * equals the button's text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace VALVAFEN.UIUtil
{
    public class RoomButton:Button
    {
        FrmMain instane = null;
        /// <summary>
        /// Button height, which is also the vertical step between stacked buttons.
        /// </summary>
        int iButtonH = 30;
        public RoomButton(string text,FrmMain Instance,int index)
        {
            this.Font = new Font("Arial", 10f);
            this.BackColor = Color.Transparent;

            instane = Instance;
            this.Text = text;
            // A Tag of 1 means the button is stacked at the top; a Tag of 0 means it is pinned to
            // the bottom.
            this.Tag = 1;
            this.Size = new Size(208, iButtonH);

            int x = 0;
            // For example, index 1 sits at y=0 and index 3 at y=60.
            int y = (index - 1) * iButtonH;
            this.Location = new Point(x, y);

            this.Click += new EventHandler(btnClick_Event);
        }


        private void btnClick_Event(object sender,EventArgs e)
        {
             
            instane.strCurrChooseRoomGroup = this.Text;

            // The unboxing cast requires that this button is already registered in btnHashRoom
            // with an int index.
            int index = (int)instane.btnHashRoom[this];


            if (instane.btnHashRoom.Count != 0)
            {

                foreach (DictionaryEntry de in instane.btnHashRoom)
                {
                    //对布局的按钮重新排序，放到处子菜单到位置之上
                    if ((int)this.Tag == 1)
                    {
                        if ((int)de.Value > index && (int)(de.Key as Button).Tag == 1)
                        {
                            // The button is counted up from the bottom edge: with a height of 300,
                            // 4 buttons and an index of 3, y = 300 - 2*30 = 240.
                            int y = instane.RoomPanel.ClientSize.Height - (instane.btnHashRoom.Count - (int)de.Value + 1) * iButtonH;
                            (de.Key as Button).Location = new Point(0, y);

                            (de.Key as Button).Tag = 0;
                            (de.Key as Button).Anchor = (AnchorStyles.Bottom);
                            this.Refresh();
                        }
                    }
                    else if ((int)this.Tag == 0)
                    {
                        if ((int)de.Value < index && (int)(de.Key as Button).Tag == 0)
                        {
                            // The button goes back to its top slot, which is based only on its own
                            // index.
                            int m = ((int)de.Value - 1) * iButtonH;
                            (de.Key as Button).Location = new Point(0, m);
                            (de.Key as Button).Tag = 1;
                            (de.Key as Button).Anchor = (AnchorStyles.Top);
                            this.Refresh();
                        }


                    }

                }
            }

            //将布局按钮置回位置，放到主菜单位置之下
            if ((int)this.Tag == 0)
            {
                // If the clicked button sat at the bottom, it returns to its top slot as well.
                int x = (index - 1) * iButtonH;
                this.Location = new Point(0, x);

                this.Tag = 1;
                this.Anchor = (AnchorStyles.Top);

            }

            //根据选择的布局选择显示的panel
            foreach (DictionaryEntry de in instane.panelHashRoom)
            {
                // The match is an exact string comparison, and every other panel is hidden.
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
