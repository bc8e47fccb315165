namespace VALVAFEN.Forms
{
    partial class FrmIDAC
    {
        void InitializeComponent()
        {
            this.rtxt_Message = new System.Windows.Forms.RichTextBox();
            this.btn_OtherModel = new System.Windows.Forms.Button();
            this.btnRecommand = new System.Windows.Forms.Button();
            this.cboIDACModel = new System.Windows.Forms.ComboBox();
            this.txtFallHeight = new System.Windows.Forms.TextBox();
            this.txtCurveNum = new System.Windows.Forms.TextBox();
            this.txtBranchLength = new System.Windows.Forms.TextBox();
            this.txtLocalMark = new System.Windows.Forms.TextBox();
            this.txtHeat = new System.Windows.Forms.TextBox();
            this.txtSystemMark = new System.Windows.Forms.TextBox();
            this.txtCool = new System.Windows.Forms.TextBox();
            this.txtChooseModel = new System.Windows.Forms.TextBox();
            this.txt_StaticPressure = new System.Windows.Forms.TextBox();
            this.txtRoomOrBurthen = new System.Windows.Forms.TextBox();
            this.lblOdusDuwnUp = new System.Windows.Forms.Label();
            this.lblDrops = new System.Windows.Forms.Label();
            this.lblFallHeight = new System.Windows.Forms.Label();
            this.lbl_txtBranchLength = new System.Windows.Forms.Label();
            this.lblBend = new System.Windows.Forms.Label();
            this.lblBranchLength = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblHeat = new System.Windows.Forms.Label();
            this.lblHeating = new System.Windows.Forms.Label();
            this.lblSelectType = new System.Windows.Forms.Label();
            this.lblselectedRoom = new System.Windows.Forms.Label();
            this.lblCool = new System.Windows.Forms.Label();
            this.lblIdusType = new System.Windows.Forms.Label();
            this.lblRefrigeration = new System.Windows.Forms.Label();
            this.lblHydrostatic = new System.Windows.Forms.Label();
            this.lblRoomOrBurthen = new System.Windows.Forms.Label();
            this.lbl_StaticPressure = new System.Windows.Forms.Label();
            this.lblDisRoomOrLoad = new System.Windows.Forms.Label();
            this.gbHeat = new System.Windows.Forms.GroupBox();
            this.gbInRoom = new System.Windows.Forms.GroupBox();
            this.txtInDBT_Heat = new System.Windows.Forms.TextBox();
            this.lblInDry = new System.Windows.Forms.Label();
            this.lbl_InDBT_Heat = new System.Windows.Forms.Label();
            this.gbCool = new System.Windows.Forms.GroupBox();
            this.gbcoolInRoom = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtInRelativeHumidity = new System.Windows.Forms.TextBox();
            this.txtInWBT_Cool = new System.Windows.Forms.TextBox();
            this.txtInDBT_Cool = new System.Windows.Forms.TextBox();
            this.lblmoisture = new System.Windows.Forms.Label();
            this.lblWetIn = new System.Windows.Forms.Label();
            this.lbl_InWBT_Cool = new System.Windows.Forms.Label();
            this.lbl_InDBT_Cool = new System.Windows.Forms.Label();
            this.lblDryIn = new System.Windows.Forms.Label();
            this.txt_RCR = new System.Windows.Forms.TextBox();
            this.txt_Remote = new System.Windows.Forms.TextBox();
            this.txt_Telecontroller = new System.Windows.Forms.TextBox();
            this.cmb_RCR = new System.Windows.Forms.ComboBox();
            this.cmb_Remote = new System.Windows.Forms.ComboBox();
            this.kryptonLabel24 = new System.Windows.Forms.Label();
            this.kryptonLabel10 = new System.Windows.Forms.Label();
            this.cmb_Telecontroller = new System.Windows.Forms.ComboBox();
            this.kryptonLabel4 = new System.Windows.Forms.Label();
            this.lblRemoteControl = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtCalBurthen = new System.Windows.Forms.TextBox();
            this.lbl_Unit = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.rbLoad = new System.Windows.Forms.RadioButton();
            this.rbRoom = new System.Windows.Forms.RadioButton();
            this.lblroomname = new System.Windows.Forms.Label();
            this.lblIdusqty = new System.Windows.Forms.Label();
            this.lblRoomType = new System.Windows.Forms.Label();
            this.lblSelectIdus = new System.Windows.Forms.Label();
            this.txtUnitCount = new System.Windows.Forms.TextBox();
            this.cmbAC = new System.Windows.Forms.ComboBox();
            this.txtRoomName = new System.Windows.Forms.TextBox();
            this.gbRoom = new System.Windows.Forms.GroupBox();
            this.gbIdusList = new System.Windows.Forms.GroupBox();
            this.lblHeatAll = new System.Windows.Forms.Label();
            this.lbl_TotalRatedHeatUnit = new System.Windows.Forms.Label();
            this.lbl_TotalRatedCoolUnit = new System.Windows.Forms.Label();
            this.lblCoolAll = new System.Windows.Forms.Label();
            this.txt_TotalRatedHeat = new System.Windows.Forms.TextBox();
            this.txt_TotalRatedCool = new System.Windows.Forms.TextBox();
            this.gbRoomCal = new System.Windows.Forms.GroupBox();
            this.lbl_UnitH = new System.Windows.Forms.Label();
            this.lbl_NameH = new System.Windows.Forms.Label();
            this.txtCalBurthenH = new System.Windows.Forms.TextBox();
            this.cmbRoomType = new System.Windows.Forms.ComboBox();
            this.lblSelectFloor = new System.Windows.Forms.Label();
            this.txtFloorNumber = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PageIdus = new System.Windows.Forms.TabPage();
            this.txtRoomOrBurthenH = new System.Windows.Forms.TextBox();
            this.lblDisRoomOrLoadH = new System.Windows.Forms.Label();
            this.cmb_IdusSerial = new System.Windows.Forms.ComboBox();
            this.lblRoomOrBurthenH = new System.Windows.Forms.Label();
            this.lblIdusSer = new System.Windows.Forms.Label();
            this.PageRoom = new System.Windows.Forms.TabPage();
            this.lblMessage = new System.Windows.Forms.Label();
            this.PageControler = new System.Windows.Forms.TabPage();
            this.lblLightBoard = new System.Windows.Forms.Label();
            this.lblWRemoteControl = new System.Windows.Forms.Label();
            this.cmb_RCR3 = new System.Windows.Forms.ComboBox();
            this.txt_RCR3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_RCR2 = new System.Windows.Forms.ComboBox();
            this.txt_RCR2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_RCR1 = new System.Windows.Forms.ComboBox();
            this.txt_RCR1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Remote3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_Remote3 = new System.Windows.Forms.ComboBox();
            this.txt_Remote2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_Remote2 = new System.Windows.Forms.ComboBox();
            this.txt_Remote1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_Remote1 = new System.Windows.Forms.ComboBox();
            this.cmb_Telecontroller3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Telecontroller3 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Telecontroller2 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Telecontroller1 = new System.Windows.Forms.TextBox();
            this.txtMessage = new System.Windows.Forms.Label();
            this.PageParameter = new System.Windows.Forms.TabPage();
            this.dgvParams = new VALVAFEN.Comm.DataGridViewEx();
            this.colNameCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbHeat.SuspendLayout();
            this.gbInRoom.SuspendLayout();
            this.gbCool.SuspendLayout();
            this.gbcoolInRoom.SuspendLayout();
            this.gbRoom.SuspendLayout();
            this.gbIdusList.SuspendLayout();
            this.gbRoomCal.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.PageIdus.SuspendLayout();
            this.PageRoom.SuspendLayout();
            this.PageControler.SuspendLayout();
            this.PageParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(530, 498);
            this.jq.Size = new System.Drawing.Size(101, 39);
            this.jq.TabIndex = 4;
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(398, 498);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "内机详情";
            // 
            // rtxt_Message
            // 
            this.rtxt_Message.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtxt_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxt_Message.ForeColor = System.Drawing.Color.Red;
            this.rtxt_Message.Location = new System.Drawing.Point(309, 180);
            this.rtxt_Message.Name = "rtxt_Message";
            this.rtxt_Message.ReadOnly = true;
            this.rtxt_Message.Size = new System.Drawing.Size(282, 57);
            this.rtxt_Message.TabIndex = 8;
            this.rtxt_Message.Text = "";
            // 
            // btn_OtherModel
            // 
            this.btn_OtherModel.Location = new System.Drawing.Point(490, 150);
            this.btn_OtherModel.Name = "btn_OtherModel";
            this.btn_OtherModel.Size = new System.Drawing.Size(73, 25);
            this.btn_OtherModel.TabIndex = 7;
            this.btn_OtherModel.Text = "手动选型";
            this.btn_OtherModel.Click += new System.EventHandler(this.btn_OtherModel_Click);
            // 
            // btnRecommand
            // 
            this.btnRecommand.Location = new System.Drawing.Point(375, 150);
            this.btnRecommand.Name = "btnRecommand";
            this.btnRecommand.Size = new System.Drawing.Size(109, 25);
            this.btnRecommand.TabIndex = 7;
            this.btnRecommand.Text = "推荐";
            this.btnRecommand.Click += new System.EventHandler(this.btnRecommand_Click);
            // 
            // cboIDACModel
            // 
            this.cboIDACModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIDACModel.DropDownWidth = 190;
            this.cboIDACModel.Location = new System.Drawing.Point(440, 35);
            this.cboIDACModel.Name = "cboIDACModel";
            this.cboIDACModel.Size = new System.Drawing.Size(151, 20);
            this.cboIDACModel.TabIndex = 4;
            this.cboIDACModel.SelectedValueChanged += new System.EventHandler(this.cboIDACModel_SelectedValueChanged);
            // 
            // txtFallHeight
            // 
            this.txtFallHeight.Location = new System.Drawing.Point(151, 191);
            this.txtFallHeight.Name = "txtFallHeight";
            this.txtFallHeight.Size = new System.Drawing.Size(83, 21);
            this.txtFallHeight.TabIndex = 3;
            this.txtFallHeight.Text = "0";
            this.txtFallHeight.TextChanged += new System.EventHandler(this.txtFallHeight_TextChanged);
            this.txtFallHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFallHeight_KeyPress);
            // 
            // txtCurveNum
            // 
            this.txtCurveNum.Location = new System.Drawing.Point(151, 166);
            this.txtCurveNum.Name = "txtCurveNum";
            this.txtCurveNum.Size = new System.Drawing.Size(83, 21);
            this.txtCurveNum.TabIndex = 3;
            this.txtCurveNum.Text = "2";
            this.txtCurveNum.TextChanged += new System.EventHandler(this.txtCurveNum_TextChanged);
            // 
            // txtBranchLength
            // 
            this.txtBranchLength.Location = new System.Drawing.Point(176, 140);
            this.txtBranchLength.Name = "txtBranchLength";
            this.txtBranchLength.Size = new System.Drawing.Size(58, 21);
            this.txtBranchLength.TabIndex = 3;
            this.txtBranchLength.Text = "5";
            this.txtBranchLength.TextChanged += new System.EventHandler(this.txtBranchLength_TextChanged);
            this.txtBranchLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBranchLength_KeyPress);
            // 
            // txtLocalMark
            // 
            this.txtLocalMark.BackColor = System.Drawing.SystemColors.Window;
            this.txtLocalMark.Location = new System.Drawing.Point(151, 36);
            this.txtLocalMark.Name = "txtLocalMark";
            this.txtLocalMark.Size = new System.Drawing.Size(150, 21);
            this.txtLocalMark.TabIndex = 3;
            this.txtLocalMark.TextChanged += new System.EventHandler(this.txtLocalMark_TextChanged);
            // 
            // txtHeat
            // 
            this.txtHeat.BackColor = System.Drawing.SystemColors.Window;
            this.txtHeat.Enabled = false;
            this.txtHeat.Location = new System.Drawing.Point(440, 115);
            this.txtHeat.Name = "txtHeat";
            this.txtHeat.ReadOnly = true;
            this.txtHeat.Size = new System.Drawing.Size(93, 21);
            this.txtHeat.TabIndex = 3;
            this.txtHeat.Text = "0";
            // 
            // txtSystemMark
            // 
            this.txtSystemMark.BackColor = System.Drawing.SystemColors.Window;
            this.txtSystemMark.Enabled = false;
            this.txtSystemMark.Location = new System.Drawing.Point(151, 10);
            this.txtSystemMark.Name = "txtSystemMark";
            this.txtSystemMark.ReadOnly = true;
            this.txtSystemMark.Size = new System.Drawing.Size(150, 21);
            this.txtSystemMark.TabIndex = 3;
            // 
            // txtCool
            // 
            this.txtCool.BackColor = System.Drawing.SystemColors.Window;
            this.txtCool.Enabled = false;
            this.txtCool.Location = new System.Drawing.Point(440, 88);
            this.txtCool.Name = "txtCool";
            this.txtCool.ReadOnly = true;
            this.txtCool.Size = new System.Drawing.Size(93, 21);
            this.txtCool.TabIndex = 3;
            this.txtCool.Text = "0";
            // 
            // txtChooseModel
            // 
            this.txtChooseModel.BackColor = System.Drawing.SystemColors.Window;
            this.txtChooseModel.Enabled = false;
            this.txtChooseModel.Location = new System.Drawing.Point(440, 60);
            this.txtChooseModel.Name = "txtChooseModel";
            this.txtChooseModel.ReadOnly = true;
            this.txtChooseModel.Size = new System.Drawing.Size(151, 21);
            this.txtChooseModel.TabIndex = 3;
            // 
            // txt_StaticPressure
            // 
            this.txt_StaticPressure.Location = new System.Drawing.Point(151, 114);
            this.txt_StaticPressure.Name = "txt_StaticPressure";
            this.txt_StaticPressure.Size = new System.Drawing.Size(83, 21);
            this.txt_StaticPressure.TabIndex = 3;
            this.txt_StaticPressure.TextChanged += new System.EventHandler(this.txt_StaticPressure_TextChanged);
            this.txt_StaticPressure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_StaticPressure_KeyPress);
            // 
            // txtRoomOrBurthen
            // 
            this.txtRoomOrBurthen.BackColor = System.Drawing.SystemColors.Window;
            this.txtRoomOrBurthen.Enabled = false;
            this.txtRoomOrBurthen.Location = new System.Drawing.Point(151, 62);
            this.txtRoomOrBurthen.Name = "txtRoomOrBurthen";
            this.txtRoomOrBurthen.ReadOnly = true;
            this.txtRoomOrBurthen.Size = new System.Drawing.Size(66, 21);
            this.txtRoomOrBurthen.TabIndex = 3;
            // 
            // lblOdusDuwnUp
            // 
            this.lblOdusDuwnUp.Location = new System.Drawing.Point(6, 217);
            this.lblOdusDuwnUp.Name = "lblOdusDuwnUp";
            this.lblOdusDuwnUp.Size = new System.Drawing.Size(259, 18);
            this.lblOdusDuwnUp.TabIndex = 2;
            this.lblOdusDuwnUp.Text = "(-:外机安装在下。 +:外机安装在上)";
            // 
            // lblDrops
            // 
            this.lblDrops.Location = new System.Drawing.Point(0, 191);
            this.lblDrops.Name = "lblDrops";
            this.lblDrops.Size = new System.Drawing.Size(141, 18);
            this.lblDrops.TabIndex = 2;
            this.lblDrops.Text = "相对于外机落差:";
            this.lblDrops.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFallHeight
            // 
            this.lblFallHeight.Location = new System.Drawing.Point(240, 194);
            this.lblFallHeight.Name = "lblFallHeight";
            this.lblFallHeight.Size = new System.Drawing.Size(37, 18);
            this.lblFallHeight.TabIndex = 2;
            this.lblFallHeight.Text = "m";
            // 
            // lbl_txtBranchLength
            // 
            this.lbl_txtBranchLength.Location = new System.Drawing.Point(240, 140);
            this.lbl_txtBranchLength.Name = "lbl_txtBranchLength";
            this.lbl_txtBranchLength.Size = new System.Drawing.Size(51, 18);
            this.lbl_txtBranchLength.TabIndex = 2;
            this.lbl_txtBranchLength.Text = "m";
            // 
            // lblBend
            // 
            this.lblBend.Location = new System.Drawing.Point(9, 166);
            this.lblBend.Name = "lblBend";
            this.lblBend.Size = new System.Drawing.Size(136, 18);
            this.lblBend.TabIndex = 2;
            this.lblBend.Text = "弯头数(分歧管至内机):";
            this.lblBend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBranchLength
            // 
            this.lblBranchLength.Location = new System.Drawing.Point(5, 138);
            this.lblBranchLength.Name = "lblBranchLength";
            this.lblBranchLength.Size = new System.Drawing.Size(165, 18);
            this.lblBranchLength.TabIndex = 2;
            this.lblBranchLength.Text = "管道长度(分歧管至内机):";
            this.lblBranchLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSystem
            // 
            this.lblSystem.Location = new System.Drawing.Point(4, 38);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(138, 18);
            this.lblSystem.TabIndex = 2;
            this.lblSystem.Text = "本机名称:";
            this.lblSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeat
            // 
            this.lblHeat.Location = new System.Drawing.Point(539, 119);
            this.lblHeat.Name = "lblHeat";
            this.lblHeat.Size = new System.Drawing.Size(59, 18);
            this.lblHeat.TabIndex = 2;
            this.lblHeat.Text = "kW";
            // 
            // lblHeating
            // 
            this.lblHeating.Location = new System.Drawing.Point(285, 115);
            this.lblHeating.Name = "lblHeating";
            this.lblHeating.Size = new System.Drawing.Size(149, 18);
            this.lblHeating.TabIndex = 2;
            this.lblHeating.Text = "制热能力:";
            this.lblHeating.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSelectType
            // 
            this.lblSelectType.Location = new System.Drawing.Point(297, 62);
            this.lblSelectType.Name = "lblSelectType";
            this.lblSelectType.Size = new System.Drawing.Size(137, 18);
            this.lblSelectType.TabIndex = 2;
            this.lblSelectType.Text = "所选型号:";
            this.lblSelectType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblselectedRoom
            // 
            this.lblselectedRoom.Location = new System.Drawing.Point(7, 10);
            this.lblselectedRoom.Name = "lblselectedRoom";
            this.lblselectedRoom.Size = new System.Drawing.Size(137, 18);
            this.lblselectedRoom.TabIndex = 2;
            this.lblselectedRoom.Text = "所在房间:";
            this.lblselectedRoom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCool
            // 
            this.lblCool.Location = new System.Drawing.Point(539, 91);
            this.lblCool.Name = "lblCool";
            this.lblCool.Size = new System.Drawing.Size(56, 18);
            this.lblCool.TabIndex = 2;
            this.lblCool.Text = "kW";
            // 
            // lblIdusType
            // 
            this.lblIdusType.Location = new System.Drawing.Point(304, 36);
            this.lblIdusType.Name = "lblIdusType";
            this.lblIdusType.Size = new System.Drawing.Size(130, 18);
            this.lblIdusType.TabIndex = 2;
            this.lblIdusType.Text = "推荐型号:";
            this.lblIdusType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRefrigeration
            // 
            this.lblRefrigeration.Location = new System.Drawing.Point(282, 89);
            this.lblRefrigeration.Name = "lblRefrigeration";
            this.lblRefrigeration.Size = new System.Drawing.Size(152, 18);
            this.lblRefrigeration.TabIndex = 2;
            this.lblRefrigeration.Text = "制冷能力:";
            this.lblRefrigeration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHydrostatic
            // 
            this.lblHydrostatic.Location = new System.Drawing.Point(3, 114);
            this.lblHydrostatic.Name = "lblHydrostatic";
            this.lblHydrostatic.Size = new System.Drawing.Size(137, 18);
            this.lblHydrostatic.TabIndex = 2;
            this.lblHydrostatic.Text = "静压:";
            this.lblHydrostatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoomOrBurthen
            // 
            this.lblRoomOrBurthen.Location = new System.Drawing.Point(221, 65);
            this.lblRoomOrBurthen.Name = "lblRoomOrBurthen";
            this.lblRoomOrBurthen.Size = new System.Drawing.Size(87, 18);
            this.lblRoomOrBurthen.TabIndex = 2;
            this.lblRoomOrBurthen.Text = "m";
            // 
            // lbl_StaticPressure
            // 
            this.lbl_StaticPressure.Location = new System.Drawing.Point(241, 115);
            this.lbl_StaticPressure.Name = "lbl_StaticPressure";
            this.lbl_StaticPressure.Size = new System.Drawing.Size(50, 18);
            this.lbl_StaticPressure.TabIndex = 2;
            this.lbl_StaticPressure.Text = "Pa";
            // 
            // lblDisRoomOrLoad
            // 
            this.lblDisRoomOrLoad.Location = new System.Drawing.Point(2, 62);
            this.lblDisRoomOrLoad.Name = "lblDisRoomOrLoad";
            this.lblDisRoomOrLoad.Size = new System.Drawing.Size(140, 18);
            this.lblDisRoomOrLoad.TabIndex = 2;
            this.lblDisRoomOrLoad.Text = "负  荷:";
            this.lblDisRoomOrLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbHeat
            // 
            this.gbHeat.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gbHeat.Controls.Add(this.gbInRoom);
            this.gbHeat.Location = new System.Drawing.Point(322, 27);
            this.gbHeat.Name = "gbHeat";
            this.gbHeat.Size = new System.Drawing.Size(242, 145);
            this.gbHeat.TabIndex = 3;
            this.gbHeat.TabStop = false;
            this.gbHeat.Text = "制热";
            // 
            // gbInRoom
            // 
            this.gbInRoom.Controls.Add(this.txtInDBT_Heat);
            this.gbInRoom.Controls.Add(this.lblInDry);
            this.gbInRoom.Controls.Add(this.lbl_InDBT_Heat);
            this.gbInRoom.Location = new System.Drawing.Point(14, 25);
            this.gbInRoom.Name = "gbInRoom";
            this.gbInRoom.Size = new System.Drawing.Size(182, 51);
            this.gbInRoom.TabIndex = 4;
            this.gbInRoom.TabStop = false;
            this.gbInRoom.Text = "室内";
            // 
            // txtInDBT_Heat
            // 
            this.txtInDBT_Heat.Location = new System.Drawing.Point(73, 18);
            this.txtInDBT_Heat.Name = "txtInDBT_Heat";
            this.txtInDBT_Heat.Size = new System.Drawing.Size(80, 21);
            this.txtInDBT_Heat.TabIndex = 5;
            this.txtInDBT_Heat.Text = "20";
            this.txtInDBT_Heat.TextChanged += new System.EventHandler(this.txtInDBT_Heat_TextChanged);
            // 
            // lblInDry
            // 
            this.lblInDry.Location = new System.Drawing.Point(6, 21);
            this.lblInDry.Name = "lblInDry";
            this.lblInDry.Size = new System.Drawing.Size(63, 16);
            this.lblInDry.TabIndex = 4;
            this.lblInDry.Text = "干球";
            this.lblInDry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InDBT_Heat
            // 
            this.lbl_InDBT_Heat.AutoSize = true;
            this.lbl_InDBT_Heat.Location = new System.Drawing.Point(159, 21);
            this.lbl_InDBT_Heat.Name = "lbl_InDBT_Heat";
            this.lbl_InDBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Heat.TabIndex = 0;
            this.lbl_InDBT_Heat.Text = "C";
            // 
            // gbCool
            // 
            this.gbCool.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gbCool.Controls.Add(this.gbcoolInRoom);
            this.gbCool.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbCool.Location = new System.Drawing.Point(43, 27);
            this.gbCool.Name = "gbCool";
            this.gbCool.Size = new System.Drawing.Size(234, 145);
            this.gbCool.TabIndex = 2;
            this.gbCool.TabStop = false;
            this.gbCool.Text = "制冷";
            // 
            // gbcoolInRoom
            // 
            this.gbcoolInRoom.Controls.Add(this.label26);
            this.gbcoolInRoom.Controls.Add(this.txtInRelativeHumidity);
            this.gbcoolInRoom.Controls.Add(this.txtInWBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.txtInDBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.lblmoisture);
            this.gbcoolInRoom.Controls.Add(this.lblWetIn);
            this.gbcoolInRoom.Controls.Add(this.lbl_InWBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.lbl_InDBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.lblDryIn);
            this.gbcoolInRoom.Location = new System.Drawing.Point(12, 20);
            this.gbcoolInRoom.Name = "gbcoolInRoom";
            this.gbcoolInRoom.Size = new System.Drawing.Size(205, 109);
            this.gbcoolInRoom.TabIndex = 2;
            this.gbcoolInRoom.TabStop = false;
            this.gbcoolInRoom.Text = "室内";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(174, 70);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "%";
            // 
            // txtInRelativeHumidity
            // 
            this.txtInRelativeHumidity.Enabled = false;
            this.txtInRelativeHumidity.Location = new System.Drawing.Point(82, 67);
            this.txtInRelativeHumidity.Name = "txtInRelativeHumidity";
            this.txtInRelativeHumidity.Size = new System.Drawing.Size(80, 21);
            this.txtInRelativeHumidity.TabIndex = 5;
            this.txtInRelativeHumidity.Text = "45.77";
            // 
            // txtInWBT_Cool
            // 
            this.txtInWBT_Cool.Location = new System.Drawing.Point(82, 41);
            this.txtInWBT_Cool.Name = "txtInWBT_Cool";
            this.txtInWBT_Cool.Size = new System.Drawing.Size(80, 21);
            this.txtInWBT_Cool.TabIndex = 4;
            this.txtInWBT_Cool.Text = "19";
            this.txtInWBT_Cool.TextChanged += new System.EventHandler(this.txtInDBT_Cool_TextChanged);
            // 
            // txtInDBT_Cool
            // 
            this.txtInDBT_Cool.Location = new System.Drawing.Point(82, 14);
            this.txtInDBT_Cool.Name = "txtInDBT_Cool";
            this.txtInDBT_Cool.Size = new System.Drawing.Size(80, 21);
            this.txtInDBT_Cool.TabIndex = 3;
            this.txtInDBT_Cool.Text = "27";
            this.txtInDBT_Cool.TextChanged += new System.EventHandler(this.txtInDBT_Cool_TextChanged);
            // 
            // lblmoisture
            // 
            this.lblmoisture.Location = new System.Drawing.Point(6, 67);
            this.lblmoisture.Name = "lblmoisture";
            this.lblmoisture.Size = new System.Drawing.Size(70, 19);
            this.lblmoisture.TabIndex = 2;
            this.lblmoisture.Text = "相对湿度";
            this.lblmoisture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWetIn
            // 
            this.lblWetIn.Location = new System.Drawing.Point(9, 41);
            this.lblWetIn.Name = "lblWetIn";
            this.lblWetIn.Size = new System.Drawing.Size(67, 18);
            this.lblWetIn.TabIndex = 1;
            this.lblWetIn.Text = "湿球";
            this.lblWetIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InWBT_Cool
            // 
            this.lbl_InWBT_Cool.AutoSize = true;
            this.lbl_InWBT_Cool.Location = new System.Drawing.Point(174, 44);
            this.lbl_InWBT_Cool.Name = "lbl_InWBT_Cool";
            this.lbl_InWBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InWBT_Cool.TabIndex = 0;
            this.lbl_InWBT_Cool.Text = "C";
            // 
            // lbl_InDBT_Cool
            // 
            this.lbl_InDBT_Cool.AutoSize = true;
            this.lbl_InDBT_Cool.Location = new System.Drawing.Point(175, 17);
            this.lbl_InDBT_Cool.Name = "lbl_InDBT_Cool";
            this.lbl_InDBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Cool.TabIndex = 0;
            this.lbl_InDBT_Cool.Text = "C";
            // 
            // lblDryIn
            // 
            this.lblDryIn.Location = new System.Drawing.Point(9, 14);
            this.lblDryIn.Name = "lblDryIn";
            this.lblDryIn.Size = new System.Drawing.Size(67, 16);
            this.lblDryIn.TabIndex = 0;
            this.lblDryIn.Text = "干球";
            this.lblDryIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_RCR
            // 
            this.txt_RCR.Location = new System.Drawing.Point(523, 46);
            this.txt_RCR.Name = "txt_RCR";
            this.txt_RCR.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR.TabIndex = 2;
            this.txt_RCR.Text = "0";
            this.txt_RCR.Visible = false;
            this.txt_RCR.TextChanged += new System.EventHandler(this.txt_Telecontroller_TextChanged);
            // 
            // txt_Remote
            // 
            this.txt_Remote.Location = new System.Drawing.Point(339, 47);
            this.txt_Remote.Name = "txt_Remote";
            this.txt_Remote.Size = new System.Drawing.Size(27, 21);
            this.txt_Remote.TabIndex = 2;
            this.txt_Remote.Text = "0";
            this.txt_Remote.TextChanged += new System.EventHandler(this.txt_Telecontroller_TextChanged);
            // 
            // txt_Telecontroller
            // 
            this.txt_Telecontroller.Location = new System.Drawing.Point(154, 46);
            this.txt_Telecontroller.Name = "txt_Telecontroller";
            this.txt_Telecontroller.Size = new System.Drawing.Size(27, 21);
            this.txt_Telecontroller.TabIndex = 2;
            this.txt_Telecontroller.Text = "0";
            this.txt_Telecontroller.TextChanged += new System.EventHandler(this.txt_Telecontroller_TextChanged);
            // 
            // cmb_RCR
            // 
            this.cmb_RCR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR.DropDownWidth = 92;
            this.cmb_RCR.Location = new System.Drawing.Point(404, 46);
            this.cmb_RCR.Name = "cmb_RCR";
            this.cmb_RCR.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR.TabIndex = 1;
            this.cmb_RCR.Visible = false;
            this.cmb_RCR.SelectedIndexChanged += new System.EventHandler(this.cmb_RCR_SelectedIndexChanged);
            this.cmb_RCR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_RCR_KeyPress);
            // 
            // cmb_Remote
            // 
            this.cmb_Remote.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Remote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Remote.DropDownWidth = 92;
            this.cmb_Remote.Location = new System.Drawing.Point(222, 46);
            this.cmb_Remote.Name = "cmb_Remote";
            this.cmb_Remote.Size = new System.Drawing.Size(92, 20);
            this.cmb_Remote.TabIndex = 1;
            this.cmb_Remote.SelectedIndexChanged += new System.EventHandler(this.cmb_Remote_SelectedIndexChanged);
            this.cmb_Remote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Remote_KeyPress);
            // 
            // kryptonLabel24
            // 
            this.kryptonLabel24.Location = new System.Drawing.Point(502, 51);
            this.kryptonLabel24.Name = "kryptonLabel24";
            this.kryptonLabel24.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel24.TabIndex = 0;
            this.kryptonLabel24.Text = "x";
            this.kryptonLabel24.Visible = false;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(320, 47);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel10.TabIndex = 0;
            this.kryptonLabel10.Text = "x";
            // 
            // cmb_Telecontroller
            // 
            this.cmb_Telecontroller.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Telecontroller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller.DropDownWidth = 92;
            this.cmb_Telecontroller.Location = new System.Drawing.Point(33, 45);
            this.cmb_Telecontroller.Name = "cmb_Telecontroller";
            this.cmb_Telecontroller.Size = new System.Drawing.Size(92, 20);
            this.cmb_Telecontroller.TabIndex = 1;
            this.cmb_Telecontroller.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller_SelectedIndexChanged);
            this.cmb_Telecontroller.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Telecontroller_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(132, 48);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel4.TabIndex = 0;
            this.kryptonLabel4.Text = "x";
            // 
            // lblRemoteControl
            // 
            this.lblRemoteControl.Location = new System.Drawing.Point(44, 9);
            this.lblRemoteControl.Name = "lblRemoteControl";
            this.lblRemoteControl.Size = new System.Drawing.Size(116, 18);
            this.lblRemoteControl.TabIndex = 0;
            this.lblRemoteControl.Text = "遥控器";
            this.lblRemoteControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(54, 307);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 25);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出参数";
            // 
            // txtCalBurthen
            // 
            this.txtCalBurthen.Location = new System.Drawing.Point(113, 47);
            this.txtCalBurthen.Name = "txtCalBurthen";
            this.txtCalBurthen.Size = new System.Drawing.Size(56, 21);
            this.txtCalBurthen.TabIndex = 3;
            this.txtCalBurthen.TextChanged += new System.EventHandler(this.txtCalBurthen_TextChanged);
            this.txtCalBurthen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalBurthen_KeyPress);
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.Location = new System.Drawing.Point(174, 51);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(98, 18);
            this.lbl_Unit.TabIndex = 2;
            this.lbl_Unit.Text = "m";
            // 
            // lbl_Name
            // 
            this.lbl_Name.Location = new System.Drawing.Point(1, 48);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(106, 18);
            this.lbl_Name.TabIndex = 2;
            this.lbl_Name.Text = "房间总面积占位";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbLoad
            // 
            this.rbLoad.Location = new System.Drawing.Point(102, 20);
            this.rbLoad.Name = "rbLoad";
            this.rbLoad.Size = new System.Drawing.Size(136, 20);
            this.rbLoad.TabIndex = 1;
            this.rbLoad.Text = "总负荷/新风量";
            this.rbLoad.CheckedChanged += new System.EventHandler(this.rbuttons_CheckedChanged);
            // 
            // rbRoom
            // 
            this.rbRoom.Checked = true;
            this.rbRoom.Location = new System.Drawing.Point(9, 20);
            this.rbRoom.Name = "rbRoom";
            this.rbRoom.Size = new System.Drawing.Size(85, 20);
            this.rbRoom.TabIndex = 0;
            this.rbRoom.TabStop = true;
            this.rbRoom.Text = "房间总面积";
            this.rbRoom.CheckedChanged += new System.EventHandler(this.rbuttons_CheckedChanged);
            // 
            // lblroomname
            // 
            this.lblroomname.Location = new System.Drawing.Point(17, 17);
            this.lblroomname.Name = "lblroomname";
            this.lblroomname.Size = new System.Drawing.Size(85, 20);
            this.lblroomname.TabIndex = 0;
            this.lblroomname.Text = "房 间 名 称";
            this.lblroomname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIdusqty
            // 
            this.lblIdusqty.Location = new System.Drawing.Point(6, 21);
            this.lblIdusqty.Name = "lblIdusqty";
            this.lblIdusqty.Size = new System.Drawing.Size(63, 18);
            this.lblIdusqty.TabIndex = 2;
            this.lblIdusqty.Text = "内机数量";
            this.lblIdusqty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoomType
            // 
            this.lblRoomType.Location = new System.Drawing.Point(298, 17);
            this.lblRoomType.Name = "lblRoomType";
            this.lblRoomType.Size = new System.Drawing.Size(72, 25);
            this.lblRoomType.TabIndex = 3;
            this.lblRoomType.Text = "房间类型";
            this.lblRoomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSelectIdus
            // 
            this.lblSelectIdus.Location = new System.Drawing.Point(6, 47);
            this.lblSelectIdus.Name = "lblSelectIdus";
            this.lblSelectIdus.Size = new System.Drawing.Size(63, 18);
            this.lblSelectIdus.TabIndex = 3;
            this.lblSelectIdus.Text = "所选内机";
            this.lblSelectIdus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUnitCount
            // 
            this.txtUnitCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitCount.Enabled = false;
            this.txtUnitCount.Location = new System.Drawing.Point(75, 21);
            this.txtUnitCount.Name = "txtUnitCount";
            this.txtUnitCount.ReadOnly = true;
            this.txtUnitCount.Size = new System.Drawing.Size(121, 21);
            this.txtUnitCount.TabIndex = 4;
            // 
            // cmbAC
            // 
            this.cmbAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAC.FormattingEnabled = true;
            this.cmbAC.Location = new System.Drawing.Point(75, 47);
            this.cmbAC.Name = "cmbAC";
            this.cmbAC.Size = new System.Drawing.Size(198, 20);
            this.cmbAC.TabIndex = 5;
            this.cmbAC.SelectedValueChanged += new System.EventHandler(this.cmbAC_SelectedValueChanged);
            // 
            // txtRoomName
            // 
            this.txtRoomName.AcceptsReturn = true;
            this.txtRoomName.Location = new System.Drawing.Point(108, 22);
            this.txtRoomName.Name = "txtRoomName";
            this.txtRoomName.Size = new System.Drawing.Size(150, 21);
            this.txtRoomName.TabIndex = 5;
            // 
            // gbRoom
            // 
            this.gbRoom.BackColor = System.Drawing.Color.Transparent;
            this.gbRoom.Controls.Add(this.gbIdusList);
            this.gbRoom.Controls.Add(this.gbRoomCal);
            this.gbRoom.Controls.Add(this.cmbRoomType);
            this.gbRoom.Controls.Add(this.lblSelectFloor);
            this.gbRoom.Controls.Add(this.lblroomname);
            this.gbRoom.Controls.Add(this.txtFloorNumber);
            this.gbRoom.Controls.Add(this.txtRoomName);
            this.gbRoom.Controls.Add(this.lblRoomType);
            this.gbRoom.Location = new System.Drawing.Point(26, 33);
            this.gbRoom.Name = "gbRoom";
            this.gbRoom.Size = new System.Drawing.Size(605, 185);
            this.gbRoom.TabIndex = 23;
            this.gbRoom.TabStop = false;
            this.gbRoom.Text = "所在房间";
            // 
            // gbIdusList
            // 
            this.gbIdusList.Controls.Add(this.lblHeatAll);
            this.gbIdusList.Controls.Add(this.lbl_TotalRatedHeatUnit);
            this.gbIdusList.Controls.Add(this.lbl_TotalRatedCoolUnit);
            this.gbIdusList.Controls.Add(this.lblCoolAll);
            this.gbIdusList.Controls.Add(this.lblIdusqty);
            this.gbIdusList.Controls.Add(this.cmbAC);
            this.gbIdusList.Controls.Add(this.txt_TotalRatedHeat);
            this.gbIdusList.Controls.Add(this.txt_TotalRatedCool);
            this.gbIdusList.Controls.Add(this.txtUnitCount);
            this.gbIdusList.Controls.Add(this.lblSelectIdus);
            this.gbIdusList.Location = new System.Drawing.Point(304, 61);
            this.gbIdusList.Name = "gbIdusList";
            this.gbIdusList.Size = new System.Drawing.Size(279, 125);
            this.gbIdusList.TabIndex = 8;
            this.gbIdusList.TabStop = false;
            this.gbIdusList.Text = "内机列表";
            // 
            // lblHeatAll
            // 
            this.lblHeatAll.Location = new System.Drawing.Point(0, 98);
            this.lblHeatAll.Name = "lblHeatAll";
            this.lblHeatAll.Size = new System.Drawing.Size(134, 18);
            this.lblHeatAll.TabIndex = 2;
            this.lblHeatAll.Text = "额定制热总能力";
            this.lblHeatAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TotalRatedHeatUnit
            // 
            this.lbl_TotalRatedHeatUnit.Location = new System.Drawing.Point(220, 99);
            this.lbl_TotalRatedHeatUnit.Name = "lbl_TotalRatedHeatUnit";
            this.lbl_TotalRatedHeatUnit.Size = new System.Drawing.Size(43, 16);
            this.lbl_TotalRatedHeatUnit.TabIndex = 2;
            this.lbl_TotalRatedHeatUnit.Text = "m";
            // 
            // lbl_TotalRatedCoolUnit
            // 
            this.lbl_TotalRatedCoolUnit.Location = new System.Drawing.Point(220, 72);
            this.lbl_TotalRatedCoolUnit.Name = "lbl_TotalRatedCoolUnit";
            this.lbl_TotalRatedCoolUnit.Size = new System.Drawing.Size(43, 19);
            this.lbl_TotalRatedCoolUnit.TabIndex = 2;
            this.lbl_TotalRatedCoolUnit.Text = "m";
            // 
            // lblCoolAll
            // 
            this.lblCoolAll.Location = new System.Drawing.Point(1, 71);
            this.lblCoolAll.Name = "lblCoolAll";
            this.lblCoolAll.Size = new System.Drawing.Size(133, 21);
            this.lblCoolAll.TabIndex = 2;
            this.lblCoolAll.Text = "额定制冷总能力";
            this.lblCoolAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TotalRatedHeat
            // 
            this.txt_TotalRatedHeat.BackColor = System.Drawing.SystemColors.Window;
            this.txt_TotalRatedHeat.Enabled = false;
            this.txt_TotalRatedHeat.Location = new System.Drawing.Point(140, 98);
            this.txt_TotalRatedHeat.Name = "txt_TotalRatedHeat";
            this.txt_TotalRatedHeat.ReadOnly = true;
            this.txt_TotalRatedHeat.Size = new System.Drawing.Size(74, 21);
            this.txt_TotalRatedHeat.TabIndex = 4;
            // 
            // txt_TotalRatedCool
            // 
            this.txt_TotalRatedCool.BackColor = System.Drawing.SystemColors.Window;
            this.txt_TotalRatedCool.Enabled = false;
            this.txt_TotalRatedCool.Location = new System.Drawing.Point(140, 73);
            this.txt_TotalRatedCool.Name = "txt_TotalRatedCool";
            this.txt_TotalRatedCool.ReadOnly = true;
            this.txt_TotalRatedCool.Size = new System.Drawing.Size(74, 21);
            this.txt_TotalRatedCool.TabIndex = 4;
            // 
            // gbRoomCal
            // 
            this.gbRoomCal.Controls.Add(this.rbRoom);
            this.gbRoomCal.Controls.Add(this.lbl_UnitH);
            this.gbRoomCal.Controls.Add(this.lbl_Unit);
            this.gbRoomCal.Controls.Add(this.lbl_NameH);
            this.gbRoomCal.Controls.Add(this.lbl_Name);
            this.gbRoomCal.Controls.Add(this.txtCalBurthenH);
            this.gbRoomCal.Controls.Add(this.txtCalBurthen);
            this.gbRoomCal.Controls.Add(this.rbLoad);
            this.gbRoomCal.Location = new System.Drawing.Point(13, 75);
            this.gbRoomCal.Name = "gbRoomCal";
            this.gbRoomCal.Size = new System.Drawing.Size(268, 104);
            this.gbRoomCal.TabIndex = 8;
            this.gbRoomCal.TabStop = false;
            this.gbRoomCal.Text = "房 间 计 算";
            // 
            // lbl_UnitH
            // 
            this.lbl_UnitH.Location = new System.Drawing.Point(173, 77);
            this.lbl_UnitH.Name = "lbl_UnitH";
            this.lbl_UnitH.Size = new System.Drawing.Size(98, 18);
            this.lbl_UnitH.TabIndex = 2;
            this.lbl_UnitH.Text = "m";
            // 
            // lbl_NameH
            // 
            this.lbl_NameH.Location = new System.Drawing.Point(1, 75);
            this.lbl_NameH.Name = "lbl_NameH";
            this.lbl_NameH.Size = new System.Drawing.Size(106, 18);
            this.lbl_NameH.TabIndex = 2;
            this.lbl_NameH.Text = "实际制热总负荷";
            this.lbl_NameH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCalBurthenH
            // 
            this.txtCalBurthenH.Location = new System.Drawing.Point(113, 74);
            this.txtCalBurthenH.Name = "txtCalBurthenH";
            this.txtCalBurthenH.Size = new System.Drawing.Size(56, 21);
            this.txtCalBurthenH.TabIndex = 3;
            this.txtCalBurthenH.TextChanged += new System.EventHandler(this.txtCalBurthen_TextChanged);
            this.txtCalBurthenH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalBurthenH_KeyPress);
            // 
            // cmbRoomType
            // 
            this.cmbRoomType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoomType.DropDownWidth = 230;
            this.cmbRoomType.FormattingEnabled = true;
            this.cmbRoomType.Location = new System.Drawing.Point(379, 22);
            this.cmbRoomType.Name = "cmbRoomType";
            this.cmbRoomType.Size = new System.Drawing.Size(189, 20);
            this.cmbRoomType.TabIndex = 7;
            this.cmbRoomType.SelectedValueChanged += new System.EventHandler(this.cmbRoomType_SelectedValueChanged);
            // 
            // lblSelectFloor
            // 
            this.lblSelectFloor.Location = new System.Drawing.Point(13, 44);
            this.lblSelectFloor.Name = "lblSelectFloor";
            this.lblSelectFloor.Size = new System.Drawing.Size(85, 26);
            this.lblSelectFloor.TabIndex = 0;
            this.lblSelectFloor.Text = "所在楼层";
            this.lblSelectFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFloorNumber
            // 
            this.txtFloorNumber.AcceptsReturn = true;
            this.txtFloorNumber.Location = new System.Drawing.Point(107, 48);
            this.txtFloorNumber.Name = "txtFloorNumber";
            this.txtFloorNumber.Size = new System.Drawing.Size(150, 21);
            this.txtFloorNumber.TabIndex = 5;
            this.txtFloorNumber.Text = "F1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageIdus);
            this.tabControl1.Controls.Add(this.PageRoom);
            this.tabControl1.Controls.Add(this.PageControler);
            this.tabControl1.Controls.Add(this.PageParameter);
            this.tabControl1.Location = new System.Drawing.Point(26, 224);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(609, 267);
            this.tabControl1.TabIndex = 9;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.kryptonNavigator1_SelectedPageChanged);
            // 
            // PageIdus
            // 
            this.PageIdus.Controls.Add(this.txtRoomOrBurthenH);
            this.PageIdus.Controls.Add(this.txtRoomOrBurthen);
            this.PageIdus.Controls.Add(this.rtxt_Message);
            this.PageIdus.Controls.Add(this.lblselectedRoom);
            this.PageIdus.Controls.Add(this.lblDisRoomOrLoadH);
            this.PageIdus.Controls.Add(this.btn_OtherModel);
            this.PageIdus.Controls.Add(this.lblDisRoomOrLoad);
            this.PageIdus.Controls.Add(this.btnRecommand);
            this.PageIdus.Controls.Add(this.lbl_StaticPressure);
            this.PageIdus.Controls.Add(this.cmb_IdusSerial);
            this.PageIdus.Controls.Add(this.lblRoomOrBurthenH);
            this.PageIdus.Controls.Add(this.cboIDACModel);
            this.PageIdus.Controls.Add(this.lblRoomOrBurthen);
            this.PageIdus.Controls.Add(this.txtFallHeight);
            this.PageIdus.Controls.Add(this.lblHydrostatic);
            this.PageIdus.Controls.Add(this.txtCurveNum);
            this.PageIdus.Controls.Add(this.lblRefrigeration);
            this.PageIdus.Controls.Add(this.lblIdusSer);
            this.PageIdus.Controls.Add(this.txtBranchLength);
            this.PageIdus.Controls.Add(this.lblIdusType);
            this.PageIdus.Controls.Add(this.txtLocalMark);
            this.PageIdus.Controls.Add(this.lblCool);
            this.PageIdus.Controls.Add(this.txtHeat);
            this.PageIdus.Controls.Add(this.lblSelectType);
            this.PageIdus.Controls.Add(this.txtSystemMark);
            this.PageIdus.Controls.Add(this.lblHeating);
            this.PageIdus.Controls.Add(this.lblHeat);
            this.PageIdus.Controls.Add(this.txtCool);
            this.PageIdus.Controls.Add(this.lblSystem);
            this.PageIdus.Controls.Add(this.txtChooseModel);
            this.PageIdus.Controls.Add(this.lblBranchLength);
            this.PageIdus.Controls.Add(this.txt_StaticPressure);
            this.PageIdus.Controls.Add(this.lblBend);
            this.PageIdus.Controls.Add(this.lbl_txtBranchLength);
            this.PageIdus.Controls.Add(this.lblOdusDuwnUp);
            this.PageIdus.Controls.Add(this.lblFallHeight);
            this.PageIdus.Controls.Add(this.lblDrops);
            this.PageIdus.Location = new System.Drawing.Point(4, 22);
            this.PageIdus.Name = "PageIdus";
            this.PageIdus.Padding = new System.Windows.Forms.Padding(3);
            this.PageIdus.Size = new System.Drawing.Size(601, 241);
            this.PageIdus.TabIndex = 0;
            this.PageIdus.Text = "编辑内机";
            this.PageIdus.UseVisualStyleBackColor = true;
            this.PageIdus.Click += new System.EventHandler(this.PageIdus_Click);
            // 
            // txtRoomOrBurthenH
            // 
            this.txtRoomOrBurthenH.BackColor = System.Drawing.SystemColors.Window;
            this.txtRoomOrBurthenH.Enabled = false;
            this.txtRoomOrBurthenH.Location = new System.Drawing.Point(151, 88);
            this.txtRoomOrBurthenH.Name = "txtRoomOrBurthenH";
            this.txtRoomOrBurthenH.ReadOnly = true;
            this.txtRoomOrBurthenH.Size = new System.Drawing.Size(66, 21);
            this.txtRoomOrBurthenH.TabIndex = 3;
            // 
            // lblDisRoomOrLoadH
            // 
            this.lblDisRoomOrLoadH.Location = new System.Drawing.Point(4, 88);
            this.lblDisRoomOrLoadH.Name = "lblDisRoomOrLoadH";
            this.lblDisRoomOrLoadH.Size = new System.Drawing.Size(138, 18);
            this.lblDisRoomOrLoadH.TabIndex = 2;
            this.lblDisRoomOrLoadH.Text = "负  荷:";
            this.lblDisRoomOrLoadH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_IdusSerial
            // 
            this.cmb_IdusSerial.BackColor = System.Drawing.SystemColors.Window;
            this.cmb_IdusSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IdusSerial.DropDownWidth = 190;
            this.cmb_IdusSerial.Location = new System.Drawing.Point(440, 10);
            this.cmb_IdusSerial.Name = "cmb_IdusSerial";
            this.cmb_IdusSerial.Size = new System.Drawing.Size(151, 20);
            this.cmb_IdusSerial.TabIndex = 4;
            this.cmb_IdusSerial.SelectedValueChanged += new System.EventHandler(this.cmb_IdusSerial_SelectedValueChanged);
            // 
            // lblRoomOrBurthenH
            // 
            this.lblRoomOrBurthenH.Location = new System.Drawing.Point(221, 89);
            this.lblRoomOrBurthenH.Name = "lblRoomOrBurthenH";
            this.lblRoomOrBurthenH.Size = new System.Drawing.Size(78, 18);
            this.lblRoomOrBurthenH.TabIndex = 2;
            this.lblRoomOrBurthenH.Text = "m";
            // 
            // lblIdusSer
            // 
            this.lblIdusSer.Location = new System.Drawing.Point(304, 11);
            this.lblIdusSer.Name = "lblIdusSer";
            this.lblIdusSer.Size = new System.Drawing.Size(130, 18);
            this.lblIdusSer.TabIndex = 2;
            this.lblIdusSer.Text = "内机系列:";
            this.lblIdusSer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PageRoom
            // 
            this.PageRoom.Controls.Add(this.lblMessage);
            this.PageRoom.Controls.Add(this.gbHeat);
            this.PageRoom.Controls.Add(this.gbCool);
            this.PageRoom.Location = new System.Drawing.Point(4, 22);
            this.PageRoom.Name = "PageRoom";
            this.PageRoom.Padding = new System.Windows.Forms.Padding(3);
            this.PageRoom.Size = new System.Drawing.Size(601, 241);
            this.PageRoom.TabIndex = 1;
            this.PageRoom.Text = "房间设计条件";
            this.PageRoom.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(40, 174);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(313, 51);
            this.lblMessage.TabIndex = 5;
            // 
            // PageControler
            // 
            this.PageControler.Controls.Add(this.lblLightBoard);
            this.PageControler.Controls.Add(this.lblWRemoteControl);
            this.PageControler.Controls.Add(this.cmb_RCR3);
            this.PageControler.Controls.Add(this.txt_RCR3);
            this.PageControler.Controls.Add(this.label9);
            this.PageControler.Controls.Add(this.cmb_RCR2);
            this.PageControler.Controls.Add(this.txt_RCR2);
            this.PageControler.Controls.Add(this.label8);
            this.PageControler.Controls.Add(this.cmb_RCR1);
            this.PageControler.Controls.Add(this.txt_RCR1);
            this.PageControler.Controls.Add(this.label7);
            this.PageControler.Controls.Add(this.txt_Remote3);
            this.PageControler.Controls.Add(this.label6);
            this.PageControler.Controls.Add(this.cmb_Remote3);
            this.PageControler.Controls.Add(this.txt_Remote2);
            this.PageControler.Controls.Add(this.label5);
            this.PageControler.Controls.Add(this.cmb_Remote2);
            this.PageControler.Controls.Add(this.txt_Remote1);
            this.PageControler.Controls.Add(this.label4);
            this.PageControler.Controls.Add(this.cmb_Remote1);
            this.PageControler.Controls.Add(this.cmb_Telecontroller3);
            this.PageControler.Controls.Add(this.label3);
            this.PageControler.Controls.Add(this.txt_Telecontroller3);
            this.PageControler.Controls.Add(this.cmb_Telecontroller2);
            this.PageControler.Controls.Add(this.label2);
            this.PageControler.Controls.Add(this.txt_Telecontroller2);
            this.PageControler.Controls.Add(this.cmb_Telecontroller1);
            this.PageControler.Controls.Add(this.label1);
            this.PageControler.Controls.Add(this.txt_Telecontroller1);
            this.PageControler.Controls.Add(this.cmb_Telecontroller);
            this.PageControler.Controls.Add(this.cmb_RCR);
            this.PageControler.Controls.Add(this.txt_RCR);
            this.PageControler.Controls.Add(this.kryptonLabel24);
            this.PageControler.Controls.Add(this.txtMessage);
            this.PageControler.Controls.Add(this.kryptonLabel4);
            this.PageControler.Controls.Add(this.txt_Remote);
            this.PageControler.Controls.Add(this.lblRemoteControl);
            this.PageControler.Controls.Add(this.kryptonLabel10);
            this.PageControler.Controls.Add(this.txt_Telecontroller);
            this.PageControler.Controls.Add(this.cmb_Remote);
            this.PageControler.Location = new System.Drawing.Point(4, 22);
            this.PageControler.Name = "PageControler";
            this.PageControler.Padding = new System.Windows.Forms.Padding(3);
            this.PageControler.Size = new System.Drawing.Size(601, 241);
            this.PageControler.TabIndex = 2;
            this.PageControler.Text = "控制器选择";
            this.PageControler.UseVisualStyleBackColor = true;
            // 
            // lblLightBoard
            // 
            this.lblLightBoard.Location = new System.Drawing.Point(422, 9);
            this.lblLightBoard.Name = "lblLightBoard";
            this.lblLightBoard.Size = new System.Drawing.Size(116, 18);
            this.lblLightBoard.TabIndex = 34;
            this.lblLightBoard.Text = "接收灯板";
            this.lblLightBoard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLightBoard.Visible = false;
            // 
            // lblWRemoteControl
            // 
            this.lblWRemoteControl.Location = new System.Drawing.Point(236, 9);
            this.lblWRemoteControl.Name = "lblWRemoteControl";
            this.lblWRemoteControl.Size = new System.Drawing.Size(116, 18);
            this.lblWRemoteControl.TabIndex = 33;
            this.lblWRemoteControl.Text = "线控器";
            this.lblWRemoteControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_RCR3
            // 
            this.cmb_RCR3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR3.DropDownWidth = 92;
            this.cmb_RCR3.Location = new System.Drawing.Point(404, 124);
            this.cmb_RCR3.Name = "cmb_RCR3";
            this.cmb_RCR3.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR3.TabIndex = 31;
            this.cmb_RCR3.Visible = false;
            // 
            // txt_RCR3
            // 
            this.txt_RCR3.Location = new System.Drawing.Point(523, 124);
            this.txt_RCR3.Name = "txt_RCR3";
            this.txt_RCR3.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR3.TabIndex = 32;
            this.txt_RCR3.Text = "0";
            this.txt_RCR3.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(502, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 18);
            this.label9.TabIndex = 30;
            this.label9.Text = "x";
            this.label9.Visible = false;
            // 
            // cmb_RCR2
            // 
            this.cmb_RCR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR2.DropDownWidth = 92;
            this.cmb_RCR2.Location = new System.Drawing.Point(404, 99);
            this.cmb_RCR2.Name = "cmb_RCR2";
            this.cmb_RCR2.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR2.TabIndex = 28;
            this.cmb_RCR2.Visible = false;
            // 
            // txt_RCR2
            // 
            this.txt_RCR2.Location = new System.Drawing.Point(523, 99);
            this.txt_RCR2.Name = "txt_RCR2";
            this.txt_RCR2.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR2.TabIndex = 29;
            this.txt_RCR2.Text = "0";
            this.txt_RCR2.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(502, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 18);
            this.label8.TabIndex = 27;
            this.label8.Text = "x";
            this.label8.Visible = false;
            // 
            // cmb_RCR1
            // 
            this.cmb_RCR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR1.DropDownWidth = 92;
            this.cmb_RCR1.Location = new System.Drawing.Point(404, 74);
            this.cmb_RCR1.Name = "cmb_RCR1";
            this.cmb_RCR1.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR1.TabIndex = 25;
            this.cmb_RCR1.Visible = false;
            // 
            // txt_RCR1
            // 
            this.txt_RCR1.Location = new System.Drawing.Point(523, 74);
            this.txt_RCR1.Name = "txt_RCR1";
            this.txt_RCR1.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR1.TabIndex = 26;
            this.txt_RCR1.Text = "0";
            this.txt_RCR1.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(502, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 18);
            this.label7.TabIndex = 24;
            this.label7.Text = "x";
            this.label7.Visible = false;
            // 
            // txt_Remote3
            // 
            this.txt_Remote3.Location = new System.Drawing.Point(339, 124);
            this.txt_Remote3.Name = "txt_Remote3";
            this.txt_Remote3.Size = new System.Drawing.Size(27, 21);
            this.txt_Remote3.TabIndex = 23;
            this.txt_Remote3.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(320, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "x";
            // 
            // cmb_Remote3
            // 
            this.cmb_Remote3.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Remote3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Remote3.DropDownWidth = 92;
            this.cmb_Remote3.Location = new System.Drawing.Point(222, 123);
            this.cmb_Remote3.Name = "cmb_Remote3";
            this.cmb_Remote3.Size = new System.Drawing.Size(92, 20);
            this.cmb_Remote3.TabIndex = 22;
            this.cmb_Remote3.SelectedIndexChanged += new System.EventHandler(this.cmb_Remote3_SelectedIndexChanged);
            // 
            // txt_Remote2
            // 
            this.txt_Remote2.Location = new System.Drawing.Point(339, 99);
            this.txt_Remote2.Name = "txt_Remote2";
            this.txt_Remote2.Size = new System.Drawing.Size(27, 21);
            this.txt_Remote2.TabIndex = 20;
            this.txt_Remote2.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(320, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 18);
            this.label5.TabIndex = 18;
            this.label5.Text = "x";
            // 
            // cmb_Remote2
            // 
            this.cmb_Remote2.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Remote2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Remote2.DropDownWidth = 92;
            this.cmb_Remote2.Location = new System.Drawing.Point(222, 98);
            this.cmb_Remote2.Name = "cmb_Remote2";
            this.cmb_Remote2.Size = new System.Drawing.Size(92, 20);
            this.cmb_Remote2.TabIndex = 19;
            this.cmb_Remote2.SelectedIndexChanged += new System.EventHandler(this.cmb_Remote2_SelectedIndexChanged);
            // 
            // txt_Remote1
            // 
            this.txt_Remote1.Location = new System.Drawing.Point(339, 74);
            this.txt_Remote1.Name = "txt_Remote1";
            this.txt_Remote1.Size = new System.Drawing.Size(27, 21);
            this.txt_Remote1.TabIndex = 17;
            this.txt_Remote1.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(320, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 18);
            this.label4.TabIndex = 15;
            this.label4.Text = "x";
            // 
            // cmb_Remote1
            // 
            this.cmb_Remote1.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Remote1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Remote1.DropDownWidth = 92;
            this.cmb_Remote1.Location = new System.Drawing.Point(222, 73);
            this.cmb_Remote1.Name = "cmb_Remote1";
            this.cmb_Remote1.Size = new System.Drawing.Size(92, 20);
            this.cmb_Remote1.TabIndex = 16;
            this.cmb_Remote1.SelectedIndexChanged += new System.EventHandler(this.cmb_Remote1_SelectedIndexChanged);
            // 
            // cmb_Telecontroller3
            // 
            this.cmb_Telecontroller3.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Telecontroller3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller3.DropDownWidth = 92;
            this.cmb_Telecontroller3.Location = new System.Drawing.Point(33, 120);
            this.cmb_Telecontroller3.Name = "cmb_Telecontroller3";
            this.cmb_Telecontroller3.Size = new System.Drawing.Size(92, 20);
            this.cmb_Telecontroller3.TabIndex = 13;
            this.cmb_Telecontroller3.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller3_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(130, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 18);
            this.label3.TabIndex = 12;
            this.label3.Text = "x";
            // 
            // txt_Telecontroller3
            // 
            this.txt_Telecontroller3.Location = new System.Drawing.Point(154, 121);
            this.txt_Telecontroller3.Name = "txt_Telecontroller3";
            this.txt_Telecontroller3.Size = new System.Drawing.Size(27, 21);
            this.txt_Telecontroller3.TabIndex = 14;
            this.txt_Telecontroller3.Text = "0";
            // 
            // cmb_Telecontroller2
            // 
            this.cmb_Telecontroller2.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Telecontroller2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller2.DropDownWidth = 92;
            this.cmb_Telecontroller2.Location = new System.Drawing.Point(33, 95);
            this.cmb_Telecontroller2.Name = "cmb_Telecontroller2";
            this.cmb_Telecontroller2.Size = new System.Drawing.Size(92, 20);
            this.cmb_Telecontroller2.TabIndex = 10;
            this.cmb_Telecontroller2.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller2_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(131, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 18);
            this.label2.TabIndex = 9;
            this.label2.Text = "x";
            // 
            // txt_Telecontroller2
            // 
            this.txt_Telecontroller2.Location = new System.Drawing.Point(154, 96);
            this.txt_Telecontroller2.Name = "txt_Telecontroller2";
            this.txt_Telecontroller2.Size = new System.Drawing.Size(27, 21);
            this.txt_Telecontroller2.TabIndex = 11;
            this.txt_Telecontroller2.Text = "0";
            // 
            // cmb_Telecontroller1
            // 
            this.cmb_Telecontroller1.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Telecontroller1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller1.DropDownWidth = 92;
            this.cmb_Telecontroller1.Location = new System.Drawing.Point(33, 70);
            this.cmb_Telecontroller1.Name = "cmb_Telecontroller1";
            this.cmb_Telecontroller1.Size = new System.Drawing.Size(92, 20);
            this.cmb_Telecontroller1.TabIndex = 7;
            this.cmb_Telecontroller1.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(132, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "x";
            // 
            // txt_Telecontroller1
            // 
            this.txt_Telecontroller1.Location = new System.Drawing.Point(154, 71);
            this.txt_Telecontroller1.Name = "txt_Telecontroller1";
            this.txt_Telecontroller1.Size = new System.Drawing.Size(27, 21);
            this.txt_Telecontroller1.TabIndex = 8;
            this.txt_Telecontroller1.Text = "0";
            // 
            // txtMessage
            // 
            this.txtMessage.ForeColor = System.Drawing.Color.Red;
            this.txtMessage.Location = new System.Drawing.Point(34, 176);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(433, 52);
            this.txtMessage.TabIndex = 4;
            // 
            // PageParameter
            // 
            this.PageParameter.Controls.Add(this.btnExport);
            this.PageParameter.Controls.Add(this.dgvParams);
            this.PageParameter.Location = new System.Drawing.Point(4, 22);
            this.PageParameter.Name = "PageParameter";
            this.PageParameter.Padding = new System.Windows.Forms.Padding(3);
            this.PageParameter.Size = new System.Drawing.Size(601, 241);
            this.PageParameter.TabIndex = 3;
            this.PageParameter.Text = "参数表";
            this.PageParameter.UseVisualStyleBackColor = true;
            // 
            // dgvParams
            // 
            this.dgvParams.AllowUserToAddRows = false;
            this.dgvParams.AllowUserToDeleteRows = false;
            this.dgvParams.AllowUserToOrderColumns = true;
            this.dgvParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dgvParams.BackgroundColor = System.Drawing.Color.White;
            this.dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameCN,
            this.colValue});
            this.dgvParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParams.FileName = null;
            this.dgvParams.KeyFieldName = null;
            this.dgvParams.Langeuage = "lang-zh";
            this.dgvParams.Location = new System.Drawing.Point(3, 3);
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.PagerSize = 0;
            this.dgvParams.RowTemplate.Height = 23;
            this.dgvParams.ShowCheckBox = false;
            this.dgvParams.ShowRowPost = true;
            this.dgvParams.Size = new System.Drawing.Size(595, 235);
            this.dgvParams.TabIndex = 3;
            this.dgvParams.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParams_CellContentClick_1);
            this.dgvParams.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParams_CellContentClick);
            // 
            // colNameCN
            // 
            this.colNameCN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colNameCN.DataPropertyName = "Name";
            this.colNameCN.HeaderText = "参数名";
            this.colNameCN.Name = "colNameCN";
            this.colNameCN.ReadOnly = true;
            this.colNameCN.Width = 66;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colValue.DataPropertyName = "Value";
            this.colValue.HeaderText = "参数值";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Width = 66;
            // 
            // FrmIDAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 554);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gbRoom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIDAC";
            this.Text = "FrmIDAC";
            this.Shown += new System.EventHandler(this.FrmIDAC_Shown);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.gbRoom, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.gbHeat.ResumeLayout(false);
            this.gbInRoom.ResumeLayout(false);
            this.gbInRoom.PerformLayout();
            this.gbCool.ResumeLayout(false);
            this.gbcoolInRoom.ResumeLayout(false);
            this.gbcoolInRoom.PerformLayout();
            this.gbRoom.ResumeLayout(false);
            this.gbRoom.PerformLayout();
            this.gbIdusList.ResumeLayout(false);
            this.gbIdusList.PerformLayout();
            this.gbRoomCal.ResumeLayout(false);
            this.gbRoomCal.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.PageIdus.ResumeLayout(false);
            this.PageIdus.PerformLayout();
            this.PageRoom.ResumeLayout(false);
            this.PageControler.ResumeLayout(false);
            this.PageControler.PerformLayout();
            this.PageParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
