namespace VALVAFEN.Forms
{
    partial class FrmFastSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.Floorkcb = new System.Windows.Forms.ComboBox();
            this.lblFloor = new System.Windows.Forms.Label();
            this.FasttabCtrl = new System.Windows.Forms.TabControl();
            this.PageAdd = new System.Windows.Forms.TabPage();
            this.CoolUnitklb = new System.Windows.Forms.Label();
            this.miklb = new System.Windows.Forms.Label();
            this.AddRoomkbtn = new System.Windows.Forms.Button();
            this.AIdacTypekcbx = new System.Windows.Forms.ComboBox();
            this.AIdacTypekbl = new System.Windows.Forms.Label();
            this.APerCoolkcbx = new System.Windows.Forms.ComboBox();
            this.APerCoolkbl = new System.Windows.Forms.Label();
            this.ARAreakcbx = new System.Windows.Forms.ComboBox();
            this.ARAreakbl = new System.Windows.Forms.Label();
            this.ARTypekcbx = new System.Windows.Forms.ComboBox();
            this.AddRmNanekbl = new System.Windows.Forms.Label();
            this.PageModify = new System.Windows.Forms.TabPage();
            this.mcpUnitklb = new System.Windows.Forms.Label();
            this.mMiklb = new System.Windows.Forms.Label();
            this.DeleteRoomkbtn = new System.Windows.Forms.Button();
            this.ModifyRoomkbtn = new System.Windows.Forms.Button();
            this.mRSysNumkcbx = new System.Windows.Forms.ComboBox();
            this.mRIdacTypekcbx = new System.Windows.Forms.ComboBox();
            this.mRSysNumkbl = new System.Windows.Forms.Label();
            this.mRIdacTypekbl = new System.Windows.Forms.Label();
            this.mRPerCoolkcbx = new System.Windows.Forms.ComboBox();
            this.mRPerCoolkbl = new System.Windows.Forms.Label();
            this.mRAreakcbx = new System.Windows.Forms.ComboBox();
            this.mRAreakbl = new System.Windows.Forms.Label();
            this.mRTypekcbx = new System.Windows.Forms.ComboBox();
            this.mRNamekbl = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DeleteAllkbtn = new System.Windows.Forms.Button();
            this.CalSelectkBtn = new System.Windows.Forms.Button();
            this.ACInfokdgView = new System.Windows.Forms.DataGridView();
            this.autoACNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACRoomType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACRoomArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoolCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACSysNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomListkdgView = new System.Windows.Forms.DataGridView();
            this.lblArea = new System.Windows.Forms.Label();
            this.Areaktbx = new System.Windows.Forms.TextBox();
            this.Noteklb = new System.Windows.Forms.Label();
            this.dcAutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcRoomType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcRoomArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPerCool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcIDACType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcIDACNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSysNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FasttabCtrl.SuspendLayout();
            this.PageAdd.SuspendLayout();
            this.PageModify.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ACInfokdgView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoomListkdgView)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(884, 661);
            this.jq.TabIndex = 2;
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(769, 661);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click_1);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(27, 5);
            // 
            // Floorkcb
            // 
            this.Floorkcb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Floorkcb.DropDownWidth = 121;
            this.Floorkcb.Location = new System.Drawing.Point(93, 51);
            this.Floorkcb.Name = "Floorkcb";
            this.Floorkcb.Size = new System.Drawing.Size(85, 21);
            this.Floorkcb.TabIndex = 0;
            this.Floorkcb.DropDown += new System.EventHandler(this.Floorkcb_DropDown);
            this.Floorkcb.SelectedIndexChanged += new System.EventHandler(this.Floorkcb_SelectedIndexChanged);
            // 
            // lblFloor
            // 
            this.lblFloor.Location = new System.Drawing.Point(23, 49);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(60, 20);
            this.lblFloor.TabIndex = 14;
            this.lblFloor.Text = "选择系统";
            // 
            // FasttabCtrl
            // 
            this.FasttabCtrl.Controls.Add(this.PageAdd);
            this.FasttabCtrl.Controls.Add(this.PageModify);
            this.FasttabCtrl.Controls.Add(this.tabPage3);
            this.FasttabCtrl.Location = new System.Drawing.Point(732, 82);
            this.FasttabCtrl.Name = "FasttabCtrl";
            this.FasttabCtrl.SelectedIndex = 0;
            this.FasttabCtrl.Size = new System.Drawing.Size(312, 354);
            this.FasttabCtrl.TabIndex = 17;
            this.FasttabCtrl.SelectedIndexChanged += new System.EventHandler(this.FasttabCtrl_SelectedIndexChanged);
            // 
            // PageAdd
            // 
            this.PageAdd.BackColor = System.Drawing.Color.White;
            this.PageAdd.Controls.Add(this.CoolUnitklb);
            this.PageAdd.Controls.Add(this.miklb);
            this.PageAdd.Controls.Add(this.AddRoomkbtn);
            this.PageAdd.Controls.Add(this.AIdacTypekcbx);
            this.PageAdd.Controls.Add(this.AIdacTypekbl);
            this.PageAdd.Controls.Add(this.APerCoolkcbx);
            this.PageAdd.Controls.Add(this.APerCoolkbl);
            this.PageAdd.Controls.Add(this.ARAreakcbx);
            this.PageAdd.Controls.Add(this.ARAreakbl);
            this.PageAdd.Controls.Add(this.ARTypekcbx);
            this.PageAdd.Controls.Add(this.AddRmNanekbl);
            this.PageAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PageAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PageAdd.Location = new System.Drawing.Point(4, 22);
            this.PageAdd.Name = "PageAdd";
            this.PageAdd.Padding = new System.Windows.Forms.Padding(3);
            this.PageAdd.Size = new System.Drawing.Size(304, 328);
            this.PageAdd.TabIndex = 0;
            this.PageAdd.Text = "添加房间";
            // 
            // CoolUnitklb
            // 
            this.CoolUnitklb.Location = new System.Drawing.Point(217, 107);
            this.CoolUnitklb.Name = "CoolUnitklb";
            this.CoolUnitklb.Size = new System.Drawing.Size(41, 20);
            this.CoolUnitklb.TabIndex = 23;
            this.CoolUnitklb.Text = "W/㎡";
            // 
            // miklb
            // 
            this.miklb.Location = new System.Drawing.Point(217, 62);
            this.miklb.Name = "miklb";
            this.miklb.Size = new System.Drawing.Size(23, 20);
            this.miklb.TabIndex = 23;
            this.miklb.Text = "㎡";
            // 
            // AddRoomkbtn
            // 
            this.AddRoomkbtn.Location = new System.Drawing.Point(121, 221);
            this.AddRoomkbtn.Name = "AddRoomkbtn";
            this.AddRoomkbtn.Size = new System.Drawing.Size(65, 28);
            this.AddRoomkbtn.TabIndex = 11;
            this.AddRoomkbtn.Text = "添加";
            this.AddRoomkbtn.Click += new System.EventHandler(this.AddRoomkbtn_Click);
            // 
            // AIdacTypekcbx
            // 
            this.AIdacTypekcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AIdacTypekcbx.DropDownWidth = 76;
            this.AIdacTypekcbx.Location = new System.Drawing.Point(121, 153);
            this.AIdacTypekcbx.Name = "AIdacTypekcbx";
            this.AIdacTypekcbx.Size = new System.Drawing.Size(122, 25);
            this.AIdacTypekcbx.TabIndex = 9;
            // 
            // AIdacTypekbl
            // 
            this.AIdacTypekbl.Location = new System.Drawing.Point(12, 156);
            this.AIdacTypekbl.Name = "AIdacTypekbl";
            this.AIdacTypekbl.Size = new System.Drawing.Size(98, 20);
            this.AIdacTypekbl.TabIndex = 6;
            this.AIdacTypekbl.Text = "内机类型";
            this.AIdacTypekbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // APerCoolkcbx
            // 
            this.APerCoolkcbx.DropDownWidth = 76;
            this.APerCoolkcbx.Location = new System.Drawing.Point(121, 107);
            this.APerCoolkcbx.Name = "APerCoolkcbx";
            this.APerCoolkcbx.Size = new System.Drawing.Size(76, 25);
            this.APerCoolkcbx.TabIndex = 5;
            // 
            // APerCoolkbl
            // 
            this.APerCoolkbl.Location = new System.Drawing.Point(9, 109);
            this.APerCoolkbl.Name = "APerCoolkbl";
            this.APerCoolkbl.Size = new System.Drawing.Size(101, 20);
            this.APerCoolkbl.TabIndex = 4;
            this.APerCoolkbl.Text = "单位面积冷量";
            this.APerCoolkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ARAreakcbx
            // 
            this.ARAreakcbx.DropDownWidth = 76;
            this.ARAreakcbx.Location = new System.Drawing.Point(121, 62);
            this.ARAreakcbx.Name = "ARAreakcbx";
            this.ARAreakcbx.Size = new System.Drawing.Size(76, 25);
            this.ARAreakcbx.TabIndex = 3;
            // 
            // ARAreakbl
            // 
            this.ARAreakbl.Location = new System.Drawing.Point(9, 63);
            this.ARAreakbl.Name = "ARAreakbl";
            this.ARAreakbl.Size = new System.Drawing.Size(101, 20);
            this.ARAreakbl.TabIndex = 2;
            this.ARAreakbl.Text = "房间面积";
            this.ARAreakbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ARTypekcbx
            // 
            this.ARTypekcbx.DropDownWidth = 76;
            this.ARTypekcbx.Location = new System.Drawing.Point(121, 16);
            this.ARTypekcbx.Name = "ARTypekcbx";
            this.ARTypekcbx.Size = new System.Drawing.Size(76, 25);
            this.ARTypekcbx.TabIndex = 1;
            this.ARTypekcbx.SelectedIndexChanged += new System.EventHandler(this.ARTypekcbx_SelectedIndexChanged);
            // 
            // AddRmNanekbl
            // 
            this.AddRmNanekbl.Location = new System.Drawing.Point(6, 16);
            this.AddRmNanekbl.Name = "AddRmNanekbl";
            this.AddRmNanekbl.Size = new System.Drawing.Size(104, 20);
            this.AddRmNanekbl.TabIndex = 0;
            this.AddRmNanekbl.Text = "房间类型";
            this.AddRmNanekbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PageModify
            // 
            this.PageModify.BackColor = System.Drawing.Color.White;
            this.PageModify.Controls.Add(this.mcpUnitklb);
            this.PageModify.Controls.Add(this.mMiklb);
            this.PageModify.Controls.Add(this.DeleteRoomkbtn);
            this.PageModify.Controls.Add(this.ModifyRoomkbtn);
            this.PageModify.Controls.Add(this.mRSysNumkcbx);
            this.PageModify.Controls.Add(this.mRIdacTypekcbx);
            this.PageModify.Controls.Add(this.mRSysNumkbl);
            this.PageModify.Controls.Add(this.mRIdacTypekbl);
            this.PageModify.Controls.Add(this.mRPerCoolkcbx);
            this.PageModify.Controls.Add(this.mRPerCoolkbl);
            this.PageModify.Controls.Add(this.mRAreakcbx);
            this.PageModify.Controls.Add(this.mRAreakbl);
            this.PageModify.Controls.Add(this.mRTypekcbx);
            this.PageModify.Controls.Add(this.mRNamekbl);
            this.PageModify.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PageModify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PageModify.Location = new System.Drawing.Point(4, 22);
            this.PageModify.Name = "PageModify";
            this.PageModify.Padding = new System.Windows.Forms.Padding(3);
            this.PageModify.Size = new System.Drawing.Size(304, 328);
            this.PageModify.TabIndex = 1;
            this.PageModify.Text = "修改房间";
            // 
            // mcpUnitklb
            // 
            this.mcpUnitklb.Location = new System.Drawing.Point(203, 109);
            this.mcpUnitklb.Name = "mcpUnitklb";
            this.mcpUnitklb.Size = new System.Drawing.Size(41, 20);
            this.mcpUnitklb.TabIndex = 23;
            this.mcpUnitklb.Text = "W/㎡";
            // 
            // mMiklb
            // 
            this.mMiklb.Location = new System.Drawing.Point(203, 63);
            this.mMiklb.Name = "mMiklb";
            this.mMiklb.Size = new System.Drawing.Size(23, 20);
            this.mMiklb.TabIndex = 23;
            this.mMiklb.Text = "㎡";
            // 
            // DeleteRoomkbtn
            // 
            this.DeleteRoomkbtn.Location = new System.Drawing.Point(132, 265);
            this.DeleteRoomkbtn.Name = "DeleteRoomkbtn";
            this.DeleteRoomkbtn.Size = new System.Drawing.Size(65, 28);
            this.DeleteRoomkbtn.TabIndex = 23;
            this.DeleteRoomkbtn.Text = "删除";
            this.DeleteRoomkbtn.Click += new System.EventHandler(this.DeleteRoomkbtn_Click);
            // 
            // ModifyRoomkbtn
            // 
            this.ModifyRoomkbtn.Location = new System.Drawing.Point(45, 265);
            this.ModifyRoomkbtn.Name = "ModifyRoomkbtn";
            this.ModifyRoomkbtn.Size = new System.Drawing.Size(65, 28);
            this.ModifyRoomkbtn.TabIndex = 22;
            this.ModifyRoomkbtn.Text = "修改";
            this.ModifyRoomkbtn.Click += new System.EventHandler(this.ModifyRoomkbtn_Click);
            // 
            // mRSysNumkcbx
            // 
            this.mRSysNumkcbx.DropDownWidth = 76;
            this.mRSysNumkcbx.Location = new System.Drawing.Point(121, 198);
            this.mRSysNumkcbx.Name = "mRSysNumkcbx";
            this.mRSysNumkcbx.Size = new System.Drawing.Size(76, 25);
            this.mRSysNumkcbx.TabIndex = 21;
            // 
            // mRIdacTypekcbx
            // 
            this.mRIdacTypekcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mRIdacTypekcbx.DropDownWidth = 76;
            this.mRIdacTypekcbx.Location = new System.Drawing.Point(121, 153);
            this.mRIdacTypekcbx.Name = "mRIdacTypekcbx";
            this.mRIdacTypekcbx.Size = new System.Drawing.Size(122, 25);
            this.mRIdacTypekcbx.TabIndex = 20;
            // 
            // mRSysNumkbl
            // 
            this.mRSysNumkbl.Location = new System.Drawing.Point(12, 203);
            this.mRSysNumkbl.Name = "mRSysNumkbl";
            this.mRSysNumkbl.Size = new System.Drawing.Size(98, 20);
            this.mRSysNumkbl.TabIndex = 19;
            this.mRSysNumkbl.Text = "指定系统";
            this.mRSysNumkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mRIdacTypekbl
            // 
            this.mRIdacTypekbl.Location = new System.Drawing.Point(9, 156);
            this.mRIdacTypekbl.Name = "mRIdacTypekbl";
            this.mRIdacTypekbl.Size = new System.Drawing.Size(101, 20);
            this.mRIdacTypekbl.TabIndex = 18;
            this.mRIdacTypekbl.Text = "内机类型";
            this.mRIdacTypekbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mRPerCoolkcbx
            // 
            this.mRPerCoolkcbx.DropDownWidth = 76;
            this.mRPerCoolkcbx.Location = new System.Drawing.Point(121, 107);
            this.mRPerCoolkcbx.Name = "mRPerCoolkcbx";
            this.mRPerCoolkcbx.Size = new System.Drawing.Size(76, 25);
            this.mRPerCoolkcbx.TabIndex = 17;
            // 
            // mRPerCoolkbl
            // 
            this.mRPerCoolkbl.Location = new System.Drawing.Point(6, 109);
            this.mRPerCoolkbl.Name = "mRPerCoolkbl";
            this.mRPerCoolkbl.Size = new System.Drawing.Size(104, 20);
            this.mRPerCoolkbl.TabIndex = 16;
            this.mRPerCoolkbl.Text = "单位面积冷量";
            this.mRPerCoolkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mRAreakcbx
            // 
            this.mRAreakcbx.DropDownWidth = 76;
            this.mRAreakcbx.Location = new System.Drawing.Point(121, 62);
            this.mRAreakcbx.Name = "mRAreakcbx";
            this.mRAreakcbx.Size = new System.Drawing.Size(76, 25);
            this.mRAreakcbx.TabIndex = 15;
            // 
            // mRAreakbl
            // 
            this.mRAreakbl.Location = new System.Drawing.Point(9, 63);
            this.mRAreakbl.Name = "mRAreakbl";
            this.mRAreakbl.Size = new System.Drawing.Size(101, 20);
            this.mRAreakbl.TabIndex = 14;
            this.mRAreakbl.Text = "房间面积";
            this.mRAreakbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mRTypekcbx
            // 
            this.mRTypekcbx.DropDownWidth = 76;
            this.mRTypekcbx.Location = new System.Drawing.Point(121, 16);
            this.mRTypekcbx.Name = "mRTypekcbx";
            this.mRTypekcbx.Size = new System.Drawing.Size(76, 25);
            this.mRTypekcbx.TabIndex = 13;
            this.mRTypekcbx.SelectedIndexChanged += new System.EventHandler(this.mRTypekcbx_SelectedIndexChanged);
            // 
            // mRNamekbl
            // 
            this.mRNamekbl.Location = new System.Drawing.Point(9, 16);
            this.mRNamekbl.Name = "mRNamekbl";
            this.mRNamekbl.Size = new System.Drawing.Size(101, 20);
            this.mRNamekbl.TabIndex = 12;
            this.mRNamekbl.Text = "房间类型";
            this.mRNamekbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.DeleteAllkbtn);
            this.tabPage3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(304, 328);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "删除所有房间";
            // 
            // DeleteAllkbtn
            // 
            this.DeleteAllkbtn.Location = new System.Drawing.Point(97, 115);
            this.DeleteAllkbtn.Name = "DeleteAllkbtn";
            this.DeleteAllkbtn.Size = new System.Drawing.Size(107, 30);
            this.DeleteAllkbtn.TabIndex = 0;
            this.DeleteAllkbtn.Text = "删除所有房间";
            this.DeleteAllkbtn.Click += new System.EventHandler(this.DeleteAllkbtn_Click);
            // 
            // CalSelectkBtn
            // 
            this.CalSelectkBtn.Location = new System.Drawing.Point(732, 480);
            this.CalSelectkBtn.Name = "CalSelectkBtn";
            this.CalSelectkBtn.Size = new System.Drawing.Size(77, 29);
            this.CalSelectkBtn.TabIndex = 18;
            this.CalSelectkBtn.Text = "计算选型";
            this.CalSelectkBtn.Click += new System.EventHandler(this.CalSelectkBtn_Click);
            // 
            // ACInfokdgView
            // 
            this.ACInfokdgView.AllowUserToAddRows = false;
            this.ACInfokdgView.AllowUserToDeleteRows = false;
            this.ACInfokdgView.ColumnHeadersHeight = 28;
            this.ACInfokdgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.autoACNum,
            this.ACRoomType,
            this.ACRoomArea,
            this.CoolCap,
            this.ACModel,
            this.ACType,
            this.ACCount,
            this.ACSysNum});
            this.ACInfokdgView.Location = new System.Drawing.Point(23, 401);
            this.ACInfokdgView.Name = "ACInfokdgView";
            this.ACInfokdgView.ReadOnly = true;
            this.ACInfokdgView.RowHeadersVisible = false;
            this.ACInfokdgView.RowHeadersWidth = 25;
            this.ACInfokdgView.RowTemplate.Height = 23;
            this.ACInfokdgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ACInfokdgView.Size = new System.Drawing.Size(686, 330);
            this.ACInfokdgView.TabIndex = 19;
            // 
            // autoACNum
            // 
            this.autoACNum.HeaderText = "序号";
            this.autoACNum.Name = "autoACNum";
            this.autoACNum.ReadOnly = true;
            this.autoACNum.Width = 40;
            // 
            // ACRoomType
            // 
            this.ACRoomType.HeaderText = "房间类型";
            this.ACRoomType.Name = "ACRoomType";
            this.ACRoomType.ReadOnly = true;
            this.ACRoomType.Width = 70;
            // 
            // ACRoomArea
            // 
            this.ACRoomArea.HeaderText = "房间面积(㎡)";
            this.ACRoomArea.Name = "ACRoomArea";
            this.ACRoomArea.ReadOnly = true;
            this.ACRoomArea.Width = 80;
            // 
            // CoolCap
            // 
            this.CoolCap.HeaderText = "房间负荷(W)";
            this.CoolCap.Name = "CoolCap";
            this.CoolCap.ReadOnly = true;
            this.CoolCap.Width = 80;
            // 
            // ACModel
            // 
            this.ACModel.HeaderText = "设备型号";
            this.ACModel.Name = "ACModel";
            this.ACModel.ReadOnly = true;
            this.ACModel.Width = 160;
            // 
            // ACType
            // 
            this.ACType.HeaderText = "设备类型";
            this.ACType.Name = "ACType";
            this.ACType.ReadOnly = true;
            this.ACType.Width = 70;
            // 
            // ACCount
            // 
            this.ACCount.HeaderText = "设备数量";
            this.ACCount.Name = "ACCount";
            this.ACCount.ReadOnly = true;
            this.ACCount.Width = 70;
            // 
            // ACSysNum
            // 
            this.ACSysNum.HeaderText = "系统编号";
            this.ACSysNum.Name = "ACSysNum";
            this.ACSysNum.ReadOnly = true;
            this.ACSysNum.Width = 75;
            // 
            // RoomListkdgView
            // 
            this.RoomListkdgView.AllowUserToAddRows = false;
            this.RoomListkdgView.AllowUserToDeleteRows = false;
            this.RoomListkdgView.ColumnHeadersHeight = 30;
            this.RoomListkdgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcAutoNum,
            this.dcRoomType,
            this.dcRoomArea,
            this.dcPerCool,
            this.dcIDACType,
            this.dcIDACNum,
            this.dcSysNum,
            this.dcKind,
            this.dcSeries});
            this.RoomListkdgView.Location = new System.Drawing.Point(23, 83);
            this.RoomListkdgView.Name = "RoomListkdgView";
            this.RoomListkdgView.ReadOnly = true;
            this.RoomListkdgView.RowHeadersVisible = false;
            this.RoomListkdgView.RowHeadersWidth = 10;
            this.RoomListkdgView.RowTemplate.Height = 23;
            this.RoomListkdgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RoomListkdgView.Size = new System.Drawing.Size(686, 299);
            this.RoomListkdgView.TabIndex = 20;
            this.RoomListkdgView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RoomListkdgView_MouseClick);
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(735, 52);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(60, 20);
            this.lblArea.TabIndex = 21;
            this.lblArea.Text = "所属地区";
            // 
            // Areaktbx
            // 
            this.Areaktbx.Location = new System.Drawing.Point(819, 51);
            this.Areaktbx.Name = "Areaktbx";
            this.Areaktbx.ReadOnly = true;
            this.Areaktbx.Size = new System.Drawing.Size(114, 20);
            this.Areaktbx.TabIndex = 22;
            // 
            // Noteklb
            // 
            this.Noteklb.Location = new System.Drawing.Point(829, 480);
            this.Noteklb.Name = "Noteklb";
            this.Noteklb.Size = new System.Drawing.Size(183, 42);
            this.Noteklb.TabIndex = 23;
            this.Noteklb.Text = "注：快速选型以制冷量来选型.";
            // 
            // dcAutoNum
            // 
            this.dcAutoNum.HeaderText = "序号";
            this.dcAutoNum.Name = "dcAutoNum";
            this.dcAutoNum.ReadOnly = true;
            this.dcAutoNum.Width = 40;
            // 
            // dcRoomType
            // 
            this.dcRoomType.HeaderText = "房间类型";
            this.dcRoomType.Name = "dcRoomType";
            this.dcRoomType.ReadOnly = true;
            this.dcRoomType.Width = 70;
            // 
            // dcRoomArea
            // 
            this.dcRoomArea.HeaderText = "房间面积(㎡)";
            this.dcRoomArea.Name = "dcRoomArea";
            this.dcRoomArea.ReadOnly = true;
            this.dcRoomArea.Width = 80;
            // 
            // dcPerCool
            // 
            this.dcPerCool.HeaderText = "单位冷量(W/㎡)";
            this.dcPerCool.Name = "dcPerCool";
            this.dcPerCool.ReadOnly = true;
            // 
            // dcIDACType
            // 
            this.dcIDACType.HeaderText = "室内机类型";
            this.dcIDACType.Name = "dcIDACType";
            this.dcIDACType.ReadOnly = true;
            this.dcIDACType.Width = 170;
            // 
            // dcIDACNum
            // 
            this.dcIDACNum.HeaderText = "个数";
            this.dcIDACNum.Name = "dcIDACNum";
            this.dcIDACNum.ReadOnly = true;
            this.dcIDACNum.Width = 60;
            // 
            // dcSysNum
            // 
            this.dcSysNum.HeaderText = "指定系统";
            this.dcSysNum.Name = "dcSysNum";
            this.dcSysNum.ReadOnly = true;
            this.dcSysNum.Width = 60;
            // 
            // dcKind
            // 
            this.dcKind.HeaderText = "套餐";
            this.dcKind.Name = "dcKind";
            this.dcKind.ReadOnly = true;
            this.dcKind.Width = 80;
            // 
            // dcSeries
            // 
            this.dcSeries.HeaderText = "外机系列";
            this.dcSeries.Name = "dcSeries";
            this.dcSeries.ReadOnly = true;
            this.dcSeries.Visible = false;
            // 
            // FrmFastSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1069, 759);
            this.Controls.Add(this.Noteklb);
            this.Controls.Add(this.Areaktbx);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.RoomListkdgView);
            this.Controls.Add(this.ACInfokdgView);
            this.Controls.Add(this.FasttabCtrl);
            this.Controls.Add(this.CalSelectkBtn);
            this.Controls.Add(this.lblFloor);
            this.Controls.Add(this.Floorkcb);
            this.Name = "FrmFastSelect";
            this.Text = "房间清单";
            this.Controls.SetChildIndex(this.Floorkcb, 0);
            this.Controls.SetChildIndex(this.lblFloor, 0);
            this.Controls.SetChildIndex(this.CalSelectkBtn, 0);
            this.Controls.SetChildIndex(this.FasttabCtrl, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.ACInfokdgView, 0);
            this.Controls.SetChildIndex(this.RoomListkdgView, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.Areaktbx, 0);
            this.Controls.SetChildIndex(this.Noteklb, 0);
            this.FasttabCtrl.ResumeLayout(false);
            this.PageAdd.ResumeLayout(false);
            this.PageModify.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ACInfokdgView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoomListkdgView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox Floorkcb;
        private System.Windows.Forms.Label lblFloor;
        private System.Windows.Forms.TabControl FasttabCtrl;
        private System.Windows.Forms.TabPage PageAdd;
        private System.Windows.Forms.TabPage PageModify;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button AddRoomkbtn;
        private System.Windows.Forms.ComboBox AIdacTypekcbx;
        private System.Windows.Forms.Label AIdacTypekbl;
        private System.Windows.Forms.ComboBox APerCoolkcbx;
        private System.Windows.Forms.Label APerCoolkbl;
        private System.Windows.Forms.ComboBox ARAreakcbx;
        private System.Windows.Forms.Label ARAreakbl;
        private System.Windows.Forms.ComboBox ARTypekcbx;
        private System.Windows.Forms.Label AddRmNanekbl;
        private System.Windows.Forms.Button ModifyRoomkbtn;
        private System.Windows.Forms.ComboBox mRSysNumkcbx;
        private System.Windows.Forms.ComboBox mRIdacTypekcbx;
        private System.Windows.Forms.Label mRSysNumkbl;
        private System.Windows.Forms.Label mRIdacTypekbl;
        private System.Windows.Forms.ComboBox mRPerCoolkcbx;
        private System.Windows.Forms.Label mRPerCoolkbl;
        private System.Windows.Forms.ComboBox mRAreakcbx;
        private System.Windows.Forms.Label mRAreakbl;
        private System.Windows.Forms.ComboBox mRTypekcbx;
        private System.Windows.Forms.Label mRNamekbl;
        private System.Windows.Forms.Button DeleteRoomkbtn;
        private System.Windows.Forms.Button DeleteAllkbtn;
        private System.Windows.Forms.Button CalSelectkBtn;
        private System.Windows.Forms.DataGridView ACInfokdgView;
        private System.Windows.Forms.DataGridView RoomListkdgView;
        private System.Windows.Forms.Label CoolUnitklb;
        private System.Windows.Forms.Label miklb;
        private System.Windows.Forms.Label mcpUnitklb;
        private System.Windows.Forms.Label mMiklb;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.TextBox Areaktbx;
        private System.Windows.Forms.Label Noteklb;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoACNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACRoomType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACRoomArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoolCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACSysNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcAutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcRoomType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcRoomArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPerCool;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcIDACType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcIDACNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcSysNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcSeries;
    }
}
