namespace VALVAFEN.Forms
{
    partial class FrmTempForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbGroupInf = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.treeGroup = new System.Windows.Forms.TreeView();
            this.treeIdus = new System.Windows.Forms.TreeView();
            this.butAdd = new System.Windows.Forms.Button();
            this.butRemove = new System.Windows.Forms.Button();
            this.cbosystem = new System.Windows.Forms.ComboBox();
            this.btnAddroup = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(485, 417);
            this.jq.Size = new System.Drawing.Size(99, 42);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(370, 417);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "集中控制方案";
            // 
            // lbGroupInf
            // 
            this.lbGroupInf.Location = new System.Drawing.Point(12, 37);
            this.lbGroupInf.Name = "lbGroupInf";
            this.lbGroupInf.Size = new System.Drawing.Size(97, 23);
            this.lbGroupInf.TabIndex = 4;
            this.lbGroupInf.Text = "分组信息:";
            this.lbGroupInf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSystem
            // 
            this.lblSystem.Location = new System.Drawing.Point(236, 37);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(92, 23);
            this.lblSystem.TabIndex = 4;
            this.lblSystem.Text = "系统：";
            this.lblSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // treeGroup
            // 
            this.treeGroup.CheckBoxes = true;
            this.treeGroup.Location = new System.Drawing.Point(2, 76);
            this.treeGroup.Name = "treeGroup";
            this.treeGroup.Size = new System.Drawing.Size(230, 327);
            this.treeGroup.TabIndex = 6;
            this.treeGroup.DoubleClick += new System.EventHandler(this.treeGroup_DoubleClick);
            this.treeGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeGroup_MouseDown_1);
            this.treeGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeGroup_NodeMouseClick);
            // 
            // treeIdus
            // 
            this.treeIdus.CheckBoxes = true;
            this.treeIdus.Location = new System.Drawing.Point(326, 76);
            this.treeIdus.Name = "treeIdus";
            this.treeIdus.Size = new System.Drawing.Size(253, 327);
            this.treeIdus.TabIndex = 40;
            this.treeIdus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeIdus_MouseDown_1);
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(250, 112);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(61, 25);
            this.butAdd.TabIndex = 5;
            this.butAdd.Text = "<<";
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // butRemove
            // 
            this.butRemove.Location = new System.Drawing.Point(250, 352);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(61, 25);
            this.butRemove.TabIndex = 5;
            this.butRemove.Text = ">>";
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // cbosystem
            // 
            this.cbosystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosystem.DropDownWidth = 150;
            this.cbosystem.Location = new System.Drawing.Point(334, 37);
            this.cbosystem.Name = "cbosystem";
            this.cbosystem.Size = new System.Drawing.Size(119, 21);
            this.cbosystem.TabIndex = 31;
            this.cbosystem.SelectedIndexChanged += new System.EventHandler(this.cbosystem_SelectedIndexChanged);
            // 
            // btnAddroup
            // 
            this.btnAddroup.Location = new System.Drawing.Point(21, 425);
            this.btnAddroup.Name = "btnAddroup";
            this.btnAddroup.Size = new System.Drawing.Size(70, 27);
            this.btnAddroup.TabIndex = 39;
            this.btnAddroup.Text = "新增分组";
            this.btnAddroup.Click += new System.EventHandler(this.btnAddroup_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(133, 425);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 27);
            this.btnDelete.TabIndex = 41;
            this.btnDelete.Text = "删除分组";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmTempForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 481);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAddroup);
            this.Controls.Add(this.cbosystem);
            this.Controls.Add(this.treeIdus);
            this.Controls.Add(this.treeGroup);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.lbGroupInf);
            this.Name = "FrmTempForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集中控制方案（操作方便即可）";
            this.Load += new System.EventHandler(this.TempForm_Load);
            this.Controls.SetChildIndex(this.lbGroupInf, 0);
            this.Controls.SetChildIndex(this.lblSystem, 0);
            this.Controls.SetChildIndex(this.butAdd, 0);
            this.Controls.SetChildIndex(this.butRemove, 0);
            this.Controls.SetChildIndex(this.treeGroup, 0);
            this.Controls.SetChildIndex(this.treeIdus, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.cbosystem, 0);
            this.Controls.SetChildIndex(this.btnAddroup, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbGroupInf;
        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.TreeView treeGroup;
        private System.Windows.Forms.TreeView treeIdus;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butRemove;
        private System.Windows.Forms.ComboBox cbosystem;
        private System.Windows.Forms.Button btnAddroup;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip toolTipControl;
    }
}
