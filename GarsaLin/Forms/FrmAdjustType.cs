/*
 * Lets the user choose manual or automatic checking and one of two adjust types, writing each
 * radio change straight into the shared project. Load snapshots both values and hooks FormClosed
 * to restore them unless DialogResult is OK. It then sets the radios from the project, which fires
 * the handlers. OK validates every floor, recalculates and refreshes, and only then sets
 * DialogResult so the edits are kept.
 */
using System;
using System.Windows.Forms;

using VALVAFEN.Comm;

using GarsaLin.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// Dialog that edits the project's CheckingMethod and AdjustType in place. The radio handlers
    /// write to the project as soon as a button toggles, so values change before OK is pressed.
    /// Closing without OK restores the values the project held when the dialog loaded.
    /// </summary>
    public class FrmAdjustType : VALVAFEN.UIUtil.MyForm
    {

        /// <summary>
        /// Only the project constructor sets this; Load, the handlers and OK all read it.
        /// </summary>
        private VALVAFEN.Project.ProjectInfo currProject = null;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbChange;
        private System.Windows.Forms.RadioButton rbtAdjustType2;
        private System.Windows.Forms.RadioButton rbtAdjustType1;
        private System.Windows.Forms.GroupBox gbchecking;
        private System.Windows.Forms.RadioButton rbt_Auto;
        private System.Windows.Forms.RadioButton rbt_Manual;

        public FrmAdjustType()
        {
            InitializeComponent();
        }

        public FrmAdjustType(VALVAFEN.Project.ProjectInfo project)
            : base()
        {
            InitializeComponent();
            currProject = project;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbChange = new System.Windows.Forms.GroupBox();
            this.rbtAdjustType2 = new System.Windows.Forms.RadioButton();
            this.rbtAdjustType1 = new System.Windows.Forms.RadioButton();
            this.gbchecking = new System.Windows.Forms.GroupBox();
            this.rbt_Auto = new System.Windows.Forms.RadioButton();
            this.rbt_Manual = new System.Windows.Forms.RadioButton();
            this.gbChange.SuspendLayout();
            this.gbchecking.SuspendLayout();
            this.SuspendLayout();

            //
            //jq
            //
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(222, 288);
            //
            //kbOK
            //
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(96, 288);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            //
            //lblFormText
            //
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "校核方式";
            //
            //gbChange
            // 
            this.gbChange.Controls.Add(this.rbtAdjustType2);
            this.gbChange.Controls.Add(this.rbtAdjustType1);
            this.gbChange.Location = new System.Drawing.Point(19, 53);
            this.gbChange.Name = "gbChange";
            this.gbChange.Size = new System.Drawing.Size(201, 131);
            this.gbChange.TabIndex = 51;
            this.gbChange.TabStop = false;
            this.gbChange.Text = "调整方式";
            // 
            // rbtAdjustType2
            // 
            this.rbtAdjustType2.AutoSize = true;
            this.rbtAdjustType2.Location = new System.Drawing.Point(17, 90);
            this.rbtAdjustType2.Name = "rbtAdjustType2";
            this.rbtAdjustType2.Size = new System.Drawing.Size(83, 16);
            this.rbtAdjustType2.TabIndex = 2;
            this.rbtAdjustType2.TabStop = true;
            this.rbtAdjustType2.Tag = "1";
            this.rbtAdjustType2.Text = "调整方式二";
            this.rbtAdjustType2.UseVisualStyleBackColor = true;
            this.rbtAdjustType2.CheckedChanged += new System.EventHandler(this.rbtAdjustType1_CheckedChanged);
            // 
            // rbtAdjustType1
            // 
            this.rbtAdjustType1.AutoSize = true;
            this.rbtAdjustType1.Location = new System.Drawing.Point(17, 39);
            this.rbtAdjustType1.Name = "rbtAdjustType1";
            this.rbtAdjustType1.Size = new System.Drawing.Size(83, 16);
            this.rbtAdjustType1.TabIndex = 1;
            this.rbtAdjustType1.TabStop = true;
            this.rbtAdjustType1.Tag = "0";
            this.rbtAdjustType1.Text = "调整方式一";
            this.rbtAdjustType1.UseVisualStyleBackColor = true;
            this.rbtAdjustType1.CheckedChanged += new System.EventHandler(this.rbtAdjustType1_CheckedChanged);
            // 
            // gbchecking
            // 
            this.gbchecking.Controls.Add(this.gbChange);
            this.gbchecking.Controls.Add(this.rbt_Auto);
            this.gbchecking.Controls.Add(this.rbt_Manual);
            this.gbchecking.Location = new System.Drawing.Point(66, 56);
            this.gbchecking.Name = "gbchecking";
            this.gbchecking.Size = new System.Drawing.Size(293, 202);
            this.gbchecking.TabIndex = 50;
            this.gbchecking.TabStop = false;
            this.gbchecking.Text = "校核方式";
            // 
            // rbt_Auto
            // 
            this.rbt_Auto.AutoSize = true;
            this.rbt_Auto.Checked = true;
            this.rbt_Auto.Location = new System.Drawing.Point(17, 20);
            this.rbt_Auto.Name = "rbt_Auto";
            this.rbt_Auto.Size = new System.Drawing.Size(47, 16);
            this.rbt_Auto.TabIndex = 0;
            this.rbt_Auto.TabStop = true;
            this.rbt_Auto.Text = "自动";
            this.rbt_Auto.UseVisualStyleBackColor = true;
            this.rbt_Auto.CheckedChanged += new System.EventHandler(this.rbt_Manual_CheckedChanged);
            // 
            // rbt_Manual
            // 
            this.rbt_Manual.AutoSize = true;
            this.rbt_Manual.Location = new System.Drawing.Point(85, 20);
            this.rbt_Manual.Name = "rbt_Manual";
            this.rbt_Manual.Size = new System.Drawing.Size(47, 16);
            this.rbt_Manual.TabIndex = 0;
            this.rbt_Manual.Text = "手动";
            this.rbt_Manual.UseVisualStyleBackColor = true;
            this.rbt_Manual.CheckedChanged += new System.EventHandler(this.rbt_Manual_CheckedChanged);

            // 
            // FrmAdjustType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 361);
            this.Controls.Add(this.gbchecking);
            this.Name = "FrmAdjustType";
            this.Load += new System.EventHandler(this.FrmAdjustType_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.gbchecking, 0);
            this.gbChange.ResumeLayout(false);
            this.gbChange.PerformLayout();
            this.gbchecking.ResumeLayout(false);
            this.gbchecking.PerformLayout();
            this.ResumeLayout(false);

        }

        private void FrmAdjustType_Load(object sender, EventArgs e)
        {
            var origCheckingMethod = currProject.CheckingMethod;
            var origAdjustType = currProject.AdjustType;
            // The closure keeps the values from before any radio below is set, so any close
            // without OK undoes what the handlers have written.
            this.FormClosed += delegate
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    currProject.CheckingMethod = origCheckingMethod;
                    currProject.AdjustType = origAdjustType;
                }
            };
            // Checking a radio here can raise CheckedChanged, which writes back to the project.
            // Through the handlers and the call below, a nonzero CheckingMethod or AdjustType such
            // as 2 is stored as 1.
            if (currProject.CheckingMethod == 0)
            {
                rbt_Manual.Checked = true;
                rbt_Auto.Checked = false;

            }
            else
            {
                rbt_Manual.Checked = false;
                rbt_Auto.Checked = true;
            }

            if (currProject.AdjustType == 0)
            {
                rbtAdjustType1.Checked = true;
                rbtAdjustType2.Checked = false;

            }
            else
            {
                rbtAdjustType1.Checked = false;
                rbtAdjustType2.Checked = true;
            }
            // Called explicitly because rbt_Auto starts checked from the designer. When the
            // project is already automatic, no CheckedChanged fires, and the group's Enabled state
            // would otherwise go unset.
            CheckAdjustTypeShow();
        }

        /// <summary>
        /// Automatic maps to CheckingMethod 1 and enables the adjust-type group; manual maps to 0
        /// and disables it, leaving AdjustType unchanged.
        /// </summary>
        private void CheckAdjustTypeShow()
        {
            if (rbt_Auto.Checked)
            {
                gbChange.Enabled = true;
                currProject.CheckingMethod = 1;
            }
            else
            {
                gbChange.Enabled = false;
                currProject.CheckingMethod = 0;
            }
        }

        /// <summary>
        /// Both checking radios share this handler, so it runs for the radio losing its check and
        /// again for the one gaining it, with the same result.
        /// </summary>
        private void rbt_Manual_CheckedChanged(object sender, EventArgs e)
        {
            CheckAdjustTypeShow();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // The first floor failing either check shows its message and returns before
            // DialogResult is set. The dialog stays open with the edits still in the project.
            foreach (VALVAFEN.Room.Floor f in currProject.AllFloor)
            {
                VALVAFEN.Room.Floor mDataFloor = f;
                if (!GarsaLin.Common.CheckVolidHelper.CheckAllUnitModel(mDataFloor, true, true, true))
                {
                    MessageBox.Show(Localization.GetShonMsg("22034"));
                    return;
                }

                if (!GarsaLin.Common.CheckVolidHelper.CheckAllUnitPoint(mDataFloor, true, true, true))
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("22035"));
                    return;
                }
            }
            FloorCalculator.SelectorCalc();
            if (currProject != null)
            {
                GarsaLin.Common.PipingHelper.RefleshDataSource(currProject);
                foreach (VALVAFEN.Room.Floor f in currProject.AllFloor)
                {
                    VALVAFEN.Room.Floor mDataFloor = f;
                    GarsaLin.Common.LocationHelper.RefleshLayout(currProject, mDataFloor);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shared by both adjust-type radios: 0 when the first is checked, otherwise 1.
        /// </summary>
        private void rbtAdjustType1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtAdjustType1.Checked)
            {
                currProject.AdjustType = 0;
            }
            else
            {
                currProject.AdjustType = 1;
            }
        }


    }
}
