/*
 * Lets the user choose metric or imperial units for six quantities: temperature, length,
 * dimensions, capacity, weight and pressure. On load, the master Metric/Imperial button is set
 * from the project, then the project's six flags are copied into the static UnitConversion and
 * back into the radio pairs. OK copies the pairs into UnitConversion and the project, saves them
 * through SetUserInfo and refreshes the piping data source. The static UnitConversion flags and
 * View_Common.CurProjectInfo are shared with the rest of the program, and both are written on open
 * and on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Dialog for choosing metric or imperial display units, one choice for each of six quantities,
    /// held in the project and in the static UnitConversion flags.
    /// </summary>
    public class FrmUnitSetting : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// The project whose unit choices are shown. Load reads it and OK writes back to it.
        /// </summary>
        private VALVAFEN.Project.ProjectInfo currProject = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbTemperatureC;
        private System.Windows.Forms.RadioButton rbtF;
        private System.Windows.Forms.RadioButton rbtC;
        private System.Windows.Forms.GroupBox gbLengthM;
        private System.Windows.Forms.GroupBox gbDimensions;
        private System.Windows.Forms.GroupBox gbCapacity;
        private System.Windows.Forms.GroupBox gbWeight;
        private System.Windows.Forms.RadioButton rbtFT;
        private System.Windows.Forms.RadioButton rbtM;
        private System.Windows.Forms.RadioButton rbtKbtu;
        private System.Windows.Forms.RadioButton rbtKW;
        private System.Windows.Forms.RadioButton rbtinch;
        private System.Windows.Forms.RadioButton rbtmm;
        private System.Windows.Forms.RadioButton rbtlbs;
        private System.Windows.Forms.RadioButton rbtkg;
        private System.Windows.Forms.RadioButton rbtMetric;
        private System.Windows.Forms.RadioButton rbtImperialUnit;
        private System.Windows.Forms.GroupBox gbpa;
        private System.Windows.Forms.RadioButton rbtinwg;
        private System.Windows.Forms.RadioButton rbtpa;

        /// <summary>
        /// A null project leaves the dialog showing the designer defaults, because Load skips all
        /// its work when currProject is null.
        /// </summary>
        public FrmUnitSetting(VALVAFEN.Project.ProjectInfo proj)
        {
            this.InitializeComponent();
            currProject = proj;
            // Load is wired here rather than in InitializeComponent.
            Load += new EventHandler(FrmUnitSetting_Load);
        }

        void FrmUnitSetting_Load(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                // Checking a master button runs SetUnit through its handler and resets all six
                // unit groups. The per-quantity flags applied below then override that with the
                // project's saved choices, so this step must come first.
                if(currProject.IsMetric)
                {
                    // The designer already checks rbtMetric, and setting Checked to the value it
                    // already has raises no CheckedChanged. So SetUnit does not run in the metric
                    // case, and the flags below set every pair anyway.
                    rbtMetric.Checked = currProject.IsMetric;
                }
                else
                {
                    // Checking Imperial clears Metric. rbtMetric_CheckedChanged fires but ignores
                    // the unchecked state, and rbtImperialUnit_CheckedChanged calls
                    // SetUnit(false).
                    rbtImperialUnit.Checked = true;
                }
                // Pushes the project's flags into the static UnitConversion on open. This global
                // state is not restored if the dialog is cancelled.
                VALVAFEN.ModelView.View_Common.CurProjectInfo = currProject;
                UnitConversion.m_bCapacityKw = currProject.m_bCapacityKw;
                UnitConversion.m_bDimensionsMm = currProject.m_bDimensionsMm;
                UnitConversion.m_bLengthM = currProject.m_bLengthM;
                UnitConversion.m_bTemperatureC = currProject.m_bTemperatureC;
                UnitConversion.m_bWeightKg = currProject.m_bWeightKg;
                UnitConversion.m_bPressurePa = currProject.m_bPressurePa;

                // Each quantity is a pair of radio buttons, so setting one side clears the other.
                if (UnitConversion.m_bCapacityKw) rbtKW.Checked = true; else rbtKbtu.Checked = true;
                // Each line checks only one side of its pair, so after these six lines every group
                // has exactly one button checked.
                if (UnitConversion.m_bDimensionsMm) rbtmm.Checked = true; else rbtinch.Checked = true;
                if (UnitConversion.m_bLengthM) rbtM.Checked = true; else rbtFT.Checked = true;
                if (UnitConversion.m_bTemperatureC) rbtC.Checked = true; else rbtF.Checked = true;
                if (UnitConversion.m_bWeightKg) rbtkg.Checked = true; else rbtlbs.Checked = true;
                if (UnitConversion.m_bPressurePa) rbtpa.Checked = true; else rbtinwg.Checked = true;
            }
        }

        /// <summary>
        /// Wired to the jq button. Only OK reads the radio buttons, so choices made before
        /// cancelling never reach the project or UnitConversion.
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies UI state to UnitConversion and then to the project. IsMetric is stored separately
        /// from the six flags, so a mix of units can be saved under either master choice.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // UnitConversion is filled from the buttons first, and the project is then copied from
            // UnitConversion, so both end up holding the same six values.
            UnitConversion.m_bCapacityKw = rbtKW.Checked;
            UnitConversion.m_bDimensionsMm = rbtmm.Checked;
            UnitConversion.m_bLengthM = rbtM.Checked;
            UnitConversion.m_bTemperatureC = rbtC.Checked;
            UnitConversion.m_bWeightKg = rbtkg.Checked;
            UnitConversion.m_bPressurePa = rbtpa.Checked;
            currProject.IsMetric = rbtMetric.Checked;
            currProject.m_bCapacityKw = UnitConversion.m_bCapacityKw;
            currProject.m_bDimensionsMm = UnitConversion.m_bDimensionsMm;
            currProject.m_bLengthM = UnitConversion.m_bLengthM;
            currProject.m_bPressurePa = UnitConversion.m_bPressurePa;
            currProject.m_bTemperatureC = UnitConversion.m_bTemperatureC;
            currProject.m_bWeightKg = UnitConversion.m_bWeightKg;

            // Assigned again so that shared code sees the project that now holds the updated
            // flags.
            VALVAFEN.ModelView.View_Common.CurProjectInfo = currProject;

            // Settings persisted through SetUserInfo. "type" is 4 for metric and 5 for imperial.
            // Values are the "True"/"False" strings from Convert.ToString. Keys, including the
            // "Capaticy" spelling, must match whatever reads them back.
            Dictionary<string, string> colorDic = new Dictionary<string, string>();
            colorDic.Clear();
            if (rbtMetric.Checked)
            {
                colorDic.Add("type", "4");
            }
            else 
            {
                colorDic.Add("type", "5");
            }
            colorDic.Add("Metric", Convert.ToString(rbtMetric.Checked));
            colorDic.Add("Temperature", Convert.ToString(rbtC.Checked));
            colorDic.Add("Capaticy", Convert.ToString(rbtKW.Checked));
            colorDic.Add("Weight", Convert.ToString(rbtkg.Checked));
            colorDic.Add("Length", Convert.ToString(rbtM.Checked));
            colorDic.Add("Dimensions", Convert.ToString(rbtmm.Checked));
            colorDic.Add("PressurePa", Convert.ToString(rbtpa.Checked));

            // Receives eight entries: "type" plus one True/False string for the master choice and
            // for each of the six quantities. A mixed selection, for example metric with
            // Fahrenheit, saves "type"=4, "Metric"="True" and "Temperature"="False".
            ReserveInfo.ConfigHelperManager.SetUserInfo(colorDic);
            if (currProject != null)
            {
                // Runs only after the project's unit flags have been updated.
                GarsaLin.Common.PipingHelper.RefleshDataSource(currProject);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Acts only on the button being checked, because clearing the other button raises this
        /// event too.
        /// </summary>
        private void rbtMetric_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtMetric.Checked)
            {
                SetUnit(true);
            }
        }

        /// <summary>
        /// True selects all metric units and false all imperial ones. The user can still change
        /// single quantities afterwards.
        /// </summary>
        private void SetUnit(bool b)
        {
            // The per-quantity buttons have no CheckedChanged handlers, so these assignments raise
            // no further events. Only the opposite button in each group is cleared.
            if (b)
            {
                rbtC.Checked = true;
                rbtM.Checked = true;
                rbtKW.Checked = true;
                rbtmm.Checked = true;
                rbtkg.Checked = true;
                rbtpa.Checked = true;
            }
            else 
            {
                rbtF.Checked = true;
                rbtFT.Checked = true;
                rbtKbtu.Checked = true;
                rbtinch.Checked = true;
                rbtlbs.Checked = true;
                rbtinwg.Checked = true;
            }
        }

        /// <summary>
        /// Mirrors rbtMetric_CheckedChanged and acts only when the imperial button becomes checked.
        /// </summary>
        private void rbtImperialUnit_CheckedChanged(object sender, EventArgs e)
        {
            if(rbtImperialUnit.Checked)
            {
                SetUnit(false);
            }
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
        /// The designer checks the metric side of every pair and the Metric master button, and Load
        /// overrides these when a project is supplied. The two master buttons sit directly on the
        /// form rather than in a group box, so they form their own exclusive pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTemperatureC = new System.Windows.Forms.GroupBox();
            this.rbtF = new System.Windows.Forms.RadioButton();
            this.rbtC = new System.Windows.Forms.RadioButton();
            this.gbLengthM = new System.Windows.Forms.GroupBox();
            this.rbtFT = new System.Windows.Forms.RadioButton();
            this.rbtM = new System.Windows.Forms.RadioButton();
            this.gbDimensions = new System.Windows.Forms.GroupBox();
            this.rbtinch = new System.Windows.Forms.RadioButton();
            this.rbtmm = new System.Windows.Forms.RadioButton();
            this.gbCapacity = new System.Windows.Forms.GroupBox();
            this.rbtKbtu = new System.Windows.Forms.RadioButton();
            this.rbtKW = new System.Windows.Forms.RadioButton();
            this.gbWeight = new System.Windows.Forms.GroupBox();
            this.rbtlbs = new System.Windows.Forms.RadioButton();
            this.rbtkg = new System.Windows.Forms.RadioButton();
            this.rbtMetric = new System.Windows.Forms.RadioButton();
            this.rbtImperialUnit = new System.Windows.Forms.RadioButton();
            this.gbpa = new System.Windows.Forms.GroupBox();
            this.rbtinwg = new System.Windows.Forms.RadioButton();
            this.rbtpa = new System.Windows.Forms.RadioButton();
            this.gbTemperatureC.SuspendLayout();
            this.gbLengthM.SuspendLayout();
            this.gbDimensions.SuspendLayout();
            this.gbCapacity.SuspendLayout();
            this.gbWeight.SuspendLayout();
            this.gbpa.SuspendLayout();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Image = GarsaLin.Properties.Resources.button;
            this.jq.Location = new System.Drawing.Point(358, 282);
            this.jq.TabIndex = 2;
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(237, 282);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(33, 7);
            // 
            // gbTemperatureC
            // 
            this.gbTemperatureC.Controls.Add(this.rbtF);
            this.gbTemperatureC.Controls.Add(this.rbtC);
            this.gbTemperatureC.Location = new System.Drawing.Point(36, 81);
            this.gbTemperatureC.Name = "gbTemperatureC";
            this.gbTemperatureC.Size = new System.Drawing.Size(200, 54);
            this.gbTemperatureC.TabIndex = 18;
            this.gbTemperatureC.TabStop = false;
            this.gbTemperatureC.Text = "温度";
            // 
            // rbtF
            // 
            this.rbtF.AutoSize = true;
            this.rbtF.Location = new System.Drawing.Point(87, 20);
            this.rbtF.Name = "rbtF";
            this.rbtF.Size = new System.Drawing.Size(35, 17);
            this.rbtF.TabIndex = 2;
            this.rbtF.Text = "℉";
            this.rbtF.UseVisualStyleBackColor = true;
            // 
            // rbtC
            // 
            this.rbtC.AutoSize = true;
            this.rbtC.Checked = true;
            this.rbtC.Location = new System.Drawing.Point(15, 22);
            this.rbtC.Name = "rbtC";
            this.rbtC.Size = new System.Drawing.Size(36, 17);
            this.rbtC.TabIndex = 1;
            this.rbtC.TabStop = true;
            this.rbtC.Text = "℃";
            this.rbtC.UseVisualStyleBackColor = true;
            // 
            // gbLengthM
            // 
            this.gbLengthM.Controls.Add(this.rbtFT);
            this.gbLengthM.Controls.Add(this.rbtM);
            this.gbLengthM.Location = new System.Drawing.Point(253, 81);
            this.gbLengthM.Name = "gbLengthM";
            this.gbLengthM.Size = new System.Drawing.Size(200, 54);
            this.gbLengthM.TabIndex = 19;
            this.gbLengthM.TabStop = false;
            this.gbLengthM.Text = "长度";
            // 
            // rbtFT
            // 
            this.rbtFT.AutoSize = true;
            this.rbtFT.Location = new System.Drawing.Point(90, 22);
            this.rbtFT.Name = "rbtFT";
            this.rbtFT.Size = new System.Drawing.Size(38, 17);
            this.rbtFT.TabIndex = 4;
            this.rbtFT.Text = "FT";
            this.rbtFT.UseVisualStyleBackColor = true;
            // 
            // rbtM
            // 
            this.rbtM.AutoSize = true;
            this.rbtM.Checked = true;
            this.rbtM.Location = new System.Drawing.Point(17, 22);
            this.rbtM.Name = "rbtM";
            this.rbtM.Size = new System.Drawing.Size(34, 17);
            this.rbtM.TabIndex = 3;
            this.rbtM.TabStop = true;
            this.rbtM.Text = "M";
            this.rbtM.UseVisualStyleBackColor = true;
            // 
            // gbDimensions
            // 
            this.gbDimensions.Controls.Add(this.rbtinch);
            this.gbDimensions.Controls.Add(this.rbtmm);
            this.gbDimensions.Location = new System.Drawing.Point(253, 146);
            this.gbDimensions.Name = "gbDimensions";
            this.gbDimensions.Size = new System.Drawing.Size(200, 50);
            this.gbDimensions.TabIndex = 21;
            this.gbDimensions.TabStop = false;
            this.gbDimensions.Text = "管径";
            // 
            // rbtinch
            // 
            this.rbtinch.AutoSize = true;
            this.rbtinch.Location = new System.Drawing.Point(90, 22);
            this.rbtinch.Name = "rbtinch";
            this.rbtinch.Size = new System.Drawing.Size(45, 17);
            this.rbtinch.TabIndex = 8;
            this.rbtinch.Text = "inch";
            this.rbtinch.UseVisualStyleBackColor = true;
            // 
            // rbtmm
            // 
            this.rbtmm.AutoSize = true;
            this.rbtmm.Checked = true;
            this.rbtmm.Location = new System.Drawing.Point(17, 22);
            this.rbtmm.Name = "rbtmm";
            this.rbtmm.Size = new System.Drawing.Size(41, 17);
            this.rbtmm.TabIndex = 7;
            this.rbtmm.TabStop = true;
            this.rbtmm.Text = "mm";
            this.rbtmm.UseVisualStyleBackColor = true;
            // 
            // gbCapacity
            // 
            this.gbCapacity.Controls.Add(this.rbtKbtu);
            this.gbCapacity.Controls.Add(this.rbtKW);
            this.gbCapacity.Location = new System.Drawing.Point(36, 146);
            this.gbCapacity.Name = "gbCapacity";
            this.gbCapacity.Size = new System.Drawing.Size(200, 50);
            this.gbCapacity.TabIndex = 20;
            this.gbCapacity.TabStop = false;
            this.gbCapacity.Text = "能力";
            // 
            // rbtKbtu
            // 
            this.rbtKbtu.AutoSize = true;
            this.rbtKbtu.Location = new System.Drawing.Point(87, 27);
            this.rbtKbtu.Name = "rbtKbtu";
            this.rbtKbtu.Size = new System.Drawing.Size(59, 17);
            this.rbtKbtu.TabIndex = 6;
            this.rbtKbtu.Text = "KBtu/h";
            this.rbtKbtu.UseVisualStyleBackColor = true;
            // 
            // rbtKW
            // 
            this.rbtKW.AutoSize = true;
            this.rbtKW.Checked = true;
            this.rbtKW.Location = new System.Drawing.Point(15, 20);
            this.rbtKW.Name = "rbtKW";
            this.rbtKW.Size = new System.Drawing.Size(43, 17);
            this.rbtKW.TabIndex = 5;
            this.rbtKW.TabStop = true;
            this.rbtKW.Text = "KW";
            this.rbtKW.UseVisualStyleBackColor = true;
            // 
            // gbWeight
            // 
            this.gbWeight.Controls.Add(this.rbtlbs);
            this.gbWeight.Controls.Add(this.rbtkg);
            this.gbWeight.Location = new System.Drawing.Point(36, 213);
            this.gbWeight.Name = "gbWeight";
            this.gbWeight.Size = new System.Drawing.Size(200, 48);
            this.gbWeight.TabIndex = 22;
            this.gbWeight.TabStop = false;
            this.gbWeight.Text = "重量";
            // 
            // rbtlbs
            // 
            this.rbtlbs.AutoSize = true;
            this.rbtlbs.Location = new System.Drawing.Point(87, 22);
            this.rbtlbs.Name = "rbtlbs";
            this.rbtlbs.Size = new System.Drawing.Size(45, 17);
            this.rbtlbs.TabIndex = 8;
            this.rbtlbs.Text = "Lbs.";
            this.rbtlbs.UseVisualStyleBackColor = true;
            // 
            // rbtkg
            // 
            this.rbtkg.AutoSize = true;
            this.rbtkg.Checked = true;
            this.rbtkg.Location = new System.Drawing.Point(15, 22);
            this.rbtkg.Name = "rbtkg";
            this.rbtkg.Size = new System.Drawing.Size(37, 17);
            this.rbtkg.TabIndex = 7;
            this.rbtkg.TabStop = true;
            this.rbtkg.Text = "kg";
            this.rbtkg.UseVisualStyleBackColor = true;
            // 
            // rbtMetric
            // 
            this.rbtMetric.AutoSize = true;
            this.rbtMetric.Checked = true;
            this.rbtMetric.Location = new System.Drawing.Point(51, 37);
            this.rbtMetric.Name = "rbtMetric";
            this.rbtMetric.Size = new System.Drawing.Size(49, 17);
            this.rbtMetric.TabIndex = 23;
            this.rbtMetric.TabStop = true;
            this.rbtMetric.Text = "公制";
            this.rbtMetric.UseVisualStyleBackColor = true;
            this.rbtMetric.CheckedChanged += new System.EventHandler(this.rbtMetric_CheckedChanged);
            // 
            // rbtImperialUnit
            // 
            this.rbtImperialUnit.AutoSize = true;
            this.rbtImperialUnit.Location = new System.Drawing.Point(123, 37);
            this.rbtImperialUnit.Name = "rbtImperialUnit";
            this.rbtImperialUnit.Size = new System.Drawing.Size(49, 17);
            this.rbtImperialUnit.TabIndex = 24;
            this.rbtImperialUnit.Text = "英制";
            this.rbtImperialUnit.UseVisualStyleBackColor = true;
            this.rbtImperialUnit.CheckedChanged += new System.EventHandler(this.rbtImperialUnit_CheckedChanged);
            // 
            // gbpa
            // 
            this.gbpa.Controls.Add(this.rbtinwg);
            this.gbpa.Controls.Add(this.rbtpa);
            this.gbpa.Location = new System.Drawing.Point(253, 213);
            this.gbpa.Name = "gbpa";
            this.gbpa.Size = new System.Drawing.Size(200, 48);
            this.gbpa.TabIndex = 25;
            this.gbpa.TabStop = false;
            this.gbpa.Text = "压强";
            // 
            // rbtinwg
            // 
            this.rbtinwg.AutoSize = true;
            this.rbtinwg.Location = new System.Drawing.Point(87, 22);
            this.rbtinwg.Name = "rbtinwg";
            this.rbtinwg.Size = new System.Drawing.Size(52, 17);
            this.rbtinwg.TabIndex = 8;
            this.rbtinwg.Text = "inWG";
            this.rbtinwg.UseVisualStyleBackColor = true;
            // 
            // rbtpa
            // 
            this.rbtpa.AutoSize = true;
            this.rbtpa.Checked = true;
            this.rbtpa.Location = new System.Drawing.Point(15, 22);
            this.rbtpa.Name = "rbtpa";
            this.rbtpa.Size = new System.Drawing.Size(38, 17);
            this.rbtpa.TabIndex = 7;
            this.rbtpa.TabStop = true;
            this.rbtpa.Text = "Pa";
            this.rbtpa.UseVisualStyleBackColor = true;
            // 
            // FrmUnitSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 349);
            this.Controls.Add(this.gbpa);
            this.Controls.Add(this.rbtImperialUnit);
            this.Controls.Add(this.rbtMetric);
            this.Controls.Add(this.gbWeight);
            this.Controls.Add(this.gbDimensions);
            this.Controls.Add(this.gbCapacity);
            this.Controls.Add(this.gbLengthM);
            this.Controls.Add(this.gbTemperatureC);
            this.Name = "FrmUnitSetting";
            this.Text = "FrmExportOption";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.gbTemperatureC, 0);
            this.Controls.SetChildIndex(this.gbLengthM, 0);
            this.Controls.SetChildIndex(this.gbCapacity, 0);
            this.Controls.SetChildIndex(this.gbDimensions, 0);
            this.Controls.SetChildIndex(this.gbWeight, 0);
            this.Controls.SetChildIndex(this.rbtMetric, 0);
            this.Controls.SetChildIndex(this.rbtImperialUnit, 0);
            this.Controls.SetChildIndex(this.gbpa, 0);
            this.gbTemperatureC.ResumeLayout(false);
            this.gbTemperatureC.PerformLayout();
            this.gbLengthM.ResumeLayout(false);
            this.gbLengthM.PerformLayout();
            this.gbDimensions.ResumeLayout(false);
            this.gbDimensions.PerformLayout();
            this.gbCapacity.ResumeLayout(false);
            this.gbCapacity.PerformLayout();
            this.gbWeight.ResumeLayout(false);
            this.gbWeight.PerformLayout();
            this.gbpa.ResumeLayout(false);
            this.gbpa.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
