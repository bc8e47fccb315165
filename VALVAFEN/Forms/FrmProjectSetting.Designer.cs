namespace VALVAFEN.Forms
{
    partial class FrmProjectSetting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnother = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp1 = new System.Windows.Forms.TabPage();
            this.lbMark = new System.Windows.Forms.Label();
            this.txt_dec = new System.Windows.Forms.TextBox();
            this.gbDesigner = new System.Windows.Forms.GroupBox();
            this.chk_SaveDesigner = new System.Windows.Forms.CheckBox();
            this.cmbExp_Designer = new GarsaLin.UIUtil.ComboBoxExp();
            this.txt_D_Fax = new System.Windows.Forms.TextBox();
            this.lblFax2 = new System.Windows.Forms.Label();
            this.txt_D_Tel = new System.Windows.Forms.TextBox();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.txt_D_Address = new System.Windows.Forms.TextBox();
            this.txt_D_Position = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblOffice2 = new System.Windows.Forms.Label();
            this.txt_D_Company = new System.Windows.Forms.TextBox();
            this.lblCompany2 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.gbCustomer = new System.Windows.Forms.GroupBox();
            this.chk_SaveCustomer = new System.Windows.Forms.CheckBox();
            this.cmbExp_Cus = new GarsaLin.UIUtil.ComboBoxExp();
            this.txt_C_Fax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txt_C_Tel = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txt_C_Address = new System.Windows.Forms.TextBox();
            this.txt_C_Position = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblOffice = new System.Windows.Forms.Label();
            this.txt_C_Company = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.gbProjectInfo = new System.Windows.Forms.GroupBox();
            this.txtDateCreate = new System.Windows.Forms.DateTimePicker();
            this.txtOwnerRoomNum = new System.Windows.Forms.TextBox();
            this.txtOwnerAddr = new System.Windows.Forms.TextBox();
            this.lblContractNo = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.tp2 = new System.Windows.Forms.TabPage();
            this.cmbFunType = new System.Windows.Forms.ComboBox();
            this.lblOdus = new System.Windows.Forms.Label();
            this.txt_AllocationRate = new System.Windows.Forms.NumericUpDown();
            this.kcb_BuildingType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMainSeries = new System.Windows.Forms.ComboBox();
            this.gbother = new System.Windows.Forms.GroupBox();
            this.txt_RoomNumber = new System.Windows.Forms.TextBox();
            this.lblrooms = new System.Windows.Forms.Label();
            this.gbchecking = new System.Windows.Forms.GroupBox();
            this.rbt_Auto = new System.Windows.Forms.RadioButton();
            this.rbt_Manual = new System.Windows.Forms.RadioButton();
            this.gbcondition = new System.Windows.Forms.GroupBox();
            this.gbHeat = new System.Windows.Forms.GroupBox();
            this.gbheatroomout = new System.Windows.Forms.GroupBox();
            this.txtOutRelativeHumidity = new System.Windows.Forms.NumericUpDown();
            this.txtOutWBT_Heat = new System.Windows.Forms.NumericUpDown();
            this.txtOutDBT_Heat = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_OutWBT_Heat = new System.Windows.Forms.Label();
            this.lbl_OutDBT_Heat = new System.Windows.Forms.Label();
            this.lblcoolRelativehumidityout = new System.Windows.Forms.Label();
            this.lblheatWetbulbout = new System.Windows.Forms.Label();
            this.lblheatDrybulbout = new System.Windows.Forms.Label();
            this.gbheatroomin = new System.Windows.Forms.GroupBox();
            this.lblheatDrybulbin = new System.Windows.Forms.Label();
            this.txtInDBT_Heat = new System.Windows.Forms.NumericUpDown();
            this.lbl_InDBT_Heat = new System.Windows.Forms.Label();
            this.gbtCool = new System.Windows.Forms.GroupBox();
            this.gbcoolroomout = new System.Windows.Forms.GroupBox();
            this.txtOutDBT_Cool = new System.Windows.Forms.NumericUpDown();
            this.lblcoolDrybulbout = new System.Windows.Forms.Label();
            this.lbl_OutDBT_Cool = new System.Windows.Forms.Label();
            this.gbcoolroomin = new System.Windows.Forms.GroupBox();
            this.txtInRelativeHumidity = new System.Windows.Forms.NumericUpDown();
            this.txtInWBT_Cool = new System.Windows.Forms.NumericUpDown();
            this.txtInDBT_Cool = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.lblcoolRelativehumidityin = new System.Windows.Forms.Label();
            this.lblcoolWetbulbin = new System.Windows.Forms.Label();
            this.lbl_InWBT_Cool = new System.Windows.Forms.Label();
            this.lbl_InDBT_Cool = new System.Windows.Forms.Label();
            this.lblcoolDrybulbin = new System.Windows.Forms.Label();
            this.gbCalcLoad = new System.Windows.Forms.GroupBox();
            this.rbtCool = new System.Windows.Forms.RadioButton();
            this.rbt_CoolHeat = new System.Windows.Forms.RadioButton();
            this.rbtHeat = new System.Windows.Forms.RadioButton();
            this.lblCapacityRate = new System.Windows.Forms.Label();
            this.lblBuildingType = new System.Windows.Forms.Label();
            this.lblMainSeries = new System.Windows.Forms.Label();
            this.tp3 = new System.Windows.Forms.TabPage();
            this.rtxtInfo = new System.Windows.Forms.TextBox();
            this.lblConfirmInfo = new System.Windows.Forms.Label();
            this.btnlast = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbtIsprofessional = new System.Windows.Forms.RadioButton();
            this.rbtIsquick = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tp1.SuspendLayout();
            this.gbDesigner.SuspendLayout();
            this.gbCustomer.SuspendLayout();
            this.gbProjectInfo.SuspendLayout();
            this.tp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AllocationRate)).BeginInit();
            this.gbother.SuspendLayout();
            this.gbchecking.SuspendLayout();
            this.gbcondition.SuspendLayout();
            this.gbHeat.SuspendLayout();
            this.gbheatroomout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutRelativeHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutWBT_Heat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Heat)).BeginInit();
            this.gbheatroomin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Heat)).BeginInit();
            this.gbtCool.SuspendLayout();
            this.gbcoolroomout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Cool)).BeginInit();
            this.gbcoolroomin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInRelativeHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInWBT_Cool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Cool)).BeginInit();
            this.gbCalcLoad.SuspendLayout();
            this.tp3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnother
            // 
            this.btnother.Location = new System.Drawing.Point(2, 557);
            this.btnother.Name = "btnother";
            this.btnother.Size = new System.Drawing.Size(90, 25);
            this.btnother.TabIndex = 41;
            this.btnother.Text = "其他设置项";
            this.btnother.Visible = false;
            this.btnother.Click += new System.EventHandler(this.otherkbtn_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp1);
            this.tabControl1.Controls.Add(this.tp2);
            this.tabControl1.Controls.Add(this.tp3);
            this.tabControl1.Location = new System.Drawing.Point(9, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(542, 484);
            this.tabControl1.TabIndex = 42;
            // 
            // tp1
            // 
            this.tp1.Controls.Add(this.lbMark);
            this.tp1.Controls.Add(this.txt_dec);
            this.tp1.Controls.Add(this.gbDesigner);
            this.tp1.Controls.Add(this.gbCustomer);
            this.tp1.Controls.Add(this.gbProjectInfo);
            this.tp1.Location = new System.Drawing.Point(4, 22);
            this.tp1.Name = "tp1";
            this.tp1.Padding = new System.Windows.Forms.Padding(3);
            this.tp1.Size = new System.Drawing.Size(534, 458);
            this.tp1.TabIndex = 1;
            this.tp1.Text = "tp1";
            this.tp1.UseVisualStyleBackColor = true;
            // 
            // lbMark
            // 
            this.lbMark.Location = new System.Drawing.Point(14, 367);
            this.lbMark.Name = "lbMark";
            this.lbMark.Size = new System.Drawing.Size(72, 15);
            this.lbMark.TabIndex = 30;
            this.lbMark.Text = "备注：";
            this.lbMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_dec
            // 
            this.txt_dec.Location = new System.Drawing.Point(17, 390);
            this.txt_dec.Multiline = true;
            this.txt_dec.Name = "txt_dec";
            this.txt_dec.Size = new System.Drawing.Size(495, 52);
            this.txt_dec.TabIndex = 3;
            // 
            // gbDesigner
            // 
            this.gbDesigner.Controls.Add(this.chk_SaveDesigner);
            this.gbDesigner.Controls.Add(this.cmbExp_Designer);
            this.gbDesigner.Controls.Add(this.txt_D_Fax);
            this.gbDesigner.Controls.Add(this.lblFax2);
            this.gbDesigner.Controls.Add(this.txt_D_Tel);
            this.gbDesigner.Controls.Add(this.lblPhone2);
            this.gbDesigner.Controls.Add(this.txt_D_Address);
            this.gbDesigner.Controls.Add(this.txt_D_Position);
            this.gbDesigner.Controls.Add(this.lblAddress2);
            this.gbDesigner.Controls.Add(this.lblOffice2);
            this.gbDesigner.Controls.Add(this.txt_D_Company);
            this.gbDesigner.Controls.Add(this.lblCompany2);
            this.gbDesigner.Controls.Add(this.lblName2);
            this.gbDesigner.Location = new System.Drawing.Point(17, 234);
            this.gbDesigner.Name = "gbDesigner";
            this.gbDesigner.Size = new System.Drawing.Size(495, 131);
            this.gbDesigner.TabIndex = 2;
            this.gbDesigner.TabStop = false;
            this.gbDesigner.Text = "设计者信息";
            // 
            // chk_SaveDesigner
            // 
            this.chk_SaveDesigner.Location = new System.Drawing.Point(319, 106);
            this.chk_SaveDesigner.Name = "chk_SaveDesigner";
            this.chk_SaveDesigner.Size = new System.Drawing.Size(154, 18);
            this.chk_SaveDesigner.TabIndex = 21;
            this.chk_SaveDesigner.Text = "保存设计者信息";
            // 
            // cmbExp_Designer
            // 
            this.cmbExp_Designer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbExp_Designer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbExp_Designer.ComboBoxType = VALVAFEN.Common.EComboBoxType.DesignerInfo;
            this.cmbExp_Designer.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbExp_Designer.DropDownWidth = 121;
            this.cmbExp_Designer.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cmbExp_Designer.Location = new System.Drawing.Point(123, 18);
            this.cmbExp_Designer.Name = "cmbExp_Designer";
            this.cmbExp_Designer.Size = new System.Drawing.Size(100, 20);
            this.cmbExp_Designer.TabIndex = 23;
            this.cmbExp_Designer.SelectedIndexChanged += new System.EventHandler(this.cmbExp_Designer_SelectedIndexChanged);
            this.cmbExp_Designer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExp_Designer_KeyDown);
            // 
            // txt_D_Fax
            // 
            this.txt_D_Fax.Location = new System.Drawing.Point(319, 74);
            this.txt_D_Fax.Name = "txt_D_Fax";
            this.txt_D_Fax.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Fax.TabIndex = 32;
            // 
            // lblFax2
            // 
            this.lblFax2.Location = new System.Drawing.Point(254, 75);
            this.lblFax2.Name = "lblFax2";
            this.lblFax2.Size = new System.Drawing.Size(59, 15);
            this.lblFax2.TabIndex = 31;
            this.lblFax2.Text = "传真";
            this.lblFax2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_D_Tel
            // 
            this.txt_D_Tel.Location = new System.Drawing.Point(123, 77);
            this.txt_D_Tel.Name = "txt_D_Tel";
            this.txt_D_Tel.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Tel.TabIndex = 30;
            // 
            // lblPhone2
            // 
            this.lblPhone2.Location = new System.Drawing.Point(42, 80);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(64, 15);
            this.lblPhone2.TabIndex = 29;
            this.lblPhone2.Text = "电话";
            this.lblPhone2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_D_Address
            // 
            this.txt_D_Address.Location = new System.Drawing.Point(319, 47);
            this.txt_D_Address.Name = "txt_D_Address";
            this.txt_D_Address.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Address.TabIndex = 28;
            // 
            // txt_D_Position
            // 
            this.txt_D_Position.Location = new System.Drawing.Point(319, 20);
            this.txt_D_Position.Name = "txt_D_Position";
            this.txt_D_Position.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Position.TabIndex = 27;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(257, 48);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(56, 15);
            this.lblAddress2.TabIndex = 26;
            this.lblAddress2.Text = "地址";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOffice2
            // 
            this.lblOffice2.Location = new System.Drawing.Point(257, 23);
            this.lblOffice2.Name = "lblOffice2";
            this.lblOffice2.Size = new System.Drawing.Size(56, 15);
            this.lblOffice2.TabIndex = 25;
            this.lblOffice2.Text = "职位";
            this.lblOffice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_D_Company
            // 
            this.txt_D_Company.Location = new System.Drawing.Point(123, 47);
            this.txt_D_Company.Name = "txt_D_Company";
            this.txt_D_Company.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Company.TabIndex = 24;
            // 
            // lblCompany2
            // 
            this.lblCompany2.Location = new System.Drawing.Point(42, 54);
            this.lblCompany2.Name = "lblCompany2";
            this.lblCompany2.Size = new System.Drawing.Size(64, 15);
            this.lblCompany2.TabIndex = 22;
            this.lblCompany2.Text = "公司";
            this.lblCompany2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName2
            // 
            this.lblName2.Location = new System.Drawing.Point(42, 27);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(64, 15);
            this.lblName2.TabIndex = 21;
            this.lblName2.Text = "名称";
            this.lblName2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbCustomer
            // 
            this.gbCustomer.Controls.Add(this.chk_SaveCustomer);
            this.gbCustomer.Controls.Add(this.cmbExp_Cus);
            this.gbCustomer.Controls.Add(this.txt_C_Fax);
            this.gbCustomer.Controls.Add(this.lblFax);
            this.gbCustomer.Controls.Add(this.txt_C_Tel);
            this.gbCustomer.Controls.Add(this.lblPhone);
            this.gbCustomer.Controls.Add(this.txt_C_Address);
            this.gbCustomer.Controls.Add(this.txt_C_Position);
            this.gbCustomer.Controls.Add(this.lblAddress1);
            this.gbCustomer.Controls.Add(this.lblOffice);
            this.gbCustomer.Controls.Add(this.txt_C_Company);
            this.gbCustomer.Controls.Add(this.lblCompany);
            this.gbCustomer.Controls.Add(this.lblName);
            this.gbCustomer.Location = new System.Drawing.Point(17, 105);
            this.gbCustomer.Name = "gbCustomer";
            this.gbCustomer.Size = new System.Drawing.Size(495, 122);
            this.gbCustomer.TabIndex = 1;
            this.gbCustomer.TabStop = false;
            this.gbCustomer.Text = "顾客信息";
            // 
            // chk_SaveCustomer
            // 
            this.chk_SaveCustomer.Location = new System.Drawing.Point(319, 99);
            this.chk_SaveCustomer.Name = "chk_SaveCustomer";
            this.chk_SaveCustomer.Size = new System.Drawing.Size(154, 18);
            this.chk_SaveCustomer.TabIndex = 21;
            this.chk_SaveCustomer.Text = "保存顾客信息";
            // 
            // cmbExp_Cus
            // 
            this.cmbExp_Cus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbExp_Cus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbExp_Cus.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbExp_Cus.DropDownWidth = 121;
            this.cmbExp_Cus.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cmbExp_Cus.Location = new System.Drawing.Point(123, 22);
            this.cmbExp_Cus.Name = "cmbExp_Cus";
            this.cmbExp_Cus.Size = new System.Drawing.Size(100, 20);
            this.cmbExp_Cus.TabIndex = 11;
            this.cmbExp_Cus.SelectedIndexChanged += new System.EventHandler(this.cmbExp_Cus_SelectedIndexChanged);
            this.cmbExp_Cus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExp_Cus_KeyDown);
            // 
            // txt_C_Fax
            // 
            this.txt_C_Fax.Location = new System.Drawing.Point(319, 74);
            this.txt_C_Fax.Name = "txt_C_Fax";
            this.txt_C_Fax.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Fax.TabIndex = 20;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(258, 78);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(55, 15);
            this.lblFax.TabIndex = 19;
            this.lblFax.Text = "传真";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_C_Tel
            // 
            this.txt_C_Tel.Location = new System.Drawing.Point(123, 78);
            this.txt_C_Tel.Name = "txt_C_Tel";
            this.txt_C_Tel.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Tel.TabIndex = 18;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(45, 77);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(62, 15);
            this.lblPhone.TabIndex = 17;
            this.lblPhone.Text = "电话";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_C_Address
            // 
            this.txt_C_Address.Location = new System.Drawing.Point(319, 47);
            this.txt_C_Address.Name = "txt_C_Address";
            this.txt_C_Address.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Address.TabIndex = 16;
            // 
            // txt_C_Position
            // 
            this.txt_C_Position.Location = new System.Drawing.Point(319, 20);
            this.txt_C_Position.Name = "txt_C_Position";
            this.txt_C_Position.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Position.TabIndex = 15;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(260, 54);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(53, 15);
            this.lblAddress1.TabIndex = 14;
            this.lblAddress1.Text = "地址";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOffice
            // 
            this.lblOffice.Location = new System.Drawing.Point(261, 24);
            this.lblOffice.Name = "lblOffice";
            this.lblOffice.Size = new System.Drawing.Size(52, 15);
            this.lblOffice.TabIndex = 13;
            this.lblOffice.Text = "职位";
            this.lblOffice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_C_Company
            // 
            this.txt_C_Company.Location = new System.Drawing.Point(123, 50);
            this.txt_C_Company.Name = "txt_C_Company";
            this.txt_C_Company.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Company.TabIndex = 12;
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(45, 50);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(62, 15);
            this.lblCompany.TabIndex = 10;
            this.lblCompany.Text = "公司";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(48, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(59, 15);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "名称";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbProjectInfo
            // 
            this.gbProjectInfo.Controls.Add(this.txtDateCreate);
            this.gbProjectInfo.Controls.Add(this.txtOwnerRoomNum);
            this.gbProjectInfo.Controls.Add(this.txtOwnerAddr);
            this.gbProjectInfo.Controls.Add(this.lblContractNo);
            this.gbProjectInfo.Controls.Add(this.lblAddress);
            this.gbProjectInfo.Controls.Add(this.txtProjectName);
            this.gbProjectInfo.Controls.Add(this.lblTime);
            this.gbProjectInfo.Controls.Add(this.lblProjectName);
            this.gbProjectInfo.Location = new System.Drawing.Point(17, 8);
            this.gbProjectInfo.Name = "gbProjectInfo";
            this.gbProjectInfo.Size = new System.Drawing.Size(495, 92);
            this.gbProjectInfo.TabIndex = 0;
            this.gbProjectInfo.TabStop = false;
            this.gbProjectInfo.Text = "项目信息";
            // 
            // txtDateCreate
            // 
            this.txtDateCreate.CustomFormat = "yyyy-MM-dd";
            this.txtDateCreate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDateCreate.Location = new System.Drawing.Point(123, 53);
            this.txtDateCreate.Name = "txtDateCreate";
            this.txtDateCreate.Size = new System.Drawing.Size(112, 21);
            this.txtDateCreate.TabIndex = 9;
            // 
            // txtOwnerRoomNum
            // 
            this.txtOwnerRoomNum.Location = new System.Drawing.Point(319, 53);
            this.txtOwnerRoomNum.Name = "txtOwnerRoomNum";
            this.txtOwnerRoomNum.Size = new System.Drawing.Size(100, 21);
            this.txtOwnerRoomNum.TabIndex = 8;
            // 
            // txtOwnerAddr
            // 
            this.txtOwnerAddr.Location = new System.Drawing.Point(319, 26);
            this.txtOwnerAddr.Name = "txtOwnerAddr";
            this.txtOwnerAddr.Size = new System.Drawing.Size(100, 21);
            this.txtOwnerAddr.TabIndex = 7;
            // 
            // lblContractNo
            // 
            this.lblContractNo.Location = new System.Drawing.Point(241, 53);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Size = new System.Drawing.Size(72, 21);
            this.lblContractNo.TabIndex = 6;
            this.lblContractNo.Text = "合同号";
            this.lblContractNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(244, 29);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(69, 15);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "地点";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(123, 26);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(112, 21);
            this.txtProjectName.TabIndex = 3;
            this.txtProjectName.Text = "Default";
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(24, 54);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(83, 21);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "设计时间";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(28, 29);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(78, 15);
            this.lblProjectName.TabIndex = 1;
            this.lblProjectName.Text = "工程名";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tp2
            // 
            this.tp2.Controls.Add(this.cmbFunType);
            this.tp2.Controls.Add(this.lblOdus);
            this.tp2.Controls.Add(this.txt_AllocationRate);
            this.tp2.Controls.Add(this.kcb_BuildingType);
            this.tp2.Controls.Add(this.label1);
            this.tp2.Controls.Add(this.cbMainSeries);
            this.tp2.Controls.Add(this.gbother);
            this.tp2.Controls.Add(this.gbchecking);
            this.tp2.Controls.Add(this.gbcondition);
            this.tp2.Controls.Add(this.gbCalcLoad);
            this.tp2.Controls.Add(this.lblCapacityRate);
            this.tp2.Controls.Add(this.lblBuildingType);
            this.tp2.Controls.Add(this.lblMainSeries);
            this.tp2.Location = new System.Drawing.Point(4, 22);
            this.tp2.Name = "tp2";
            this.tp2.Padding = new System.Windows.Forms.Padding(3);
            this.tp2.Size = new System.Drawing.Size(534, 458);
            this.tp2.TabIndex = 0;
            this.tp2.Text = "tp2";
            this.tp2.UseVisualStyleBackColor = true;
            // 
            // cmbFunType
            // 
            this.cmbFunType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunType.DropDownWidth = 230;
            this.cmbFunType.FormattingEnabled = true;
            this.cmbFunType.Location = new System.Drawing.Point(99, 3);
            this.cmbFunType.Name = "cmbFunType";
            this.cmbFunType.Size = new System.Drawing.Size(417, 20);
            this.cmbFunType.TabIndex = 54;
            this.cmbFunType.SelectedValueChanged += new System.EventHandler(this.cmbFunType_SelectedValueChanged);
            // 
            // lblOdus
            // 
            this.lblOdus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOdus.Location = new System.Drawing.Point(3, 3);
            this.lblOdus.Name = "lblOdus";
            this.lblOdus.Size = new System.Drawing.Size(86, 18);
            this.lblOdus.TabIndex = 53;
            this.lblOdus.Text = "外机功能类型";
            this.lblOdus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AllocationRate
            // 
            this.txt_AllocationRate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txt_AllocationRate.Location = new System.Drawing.Point(463, 53);
            this.txt_AllocationRate.Maximum = new decimal(new int[] {
            135,
            0,
            0,
            0});
            this.txt_AllocationRate.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txt_AllocationRate.Name = "txt_AllocationRate";
            this.txt_AllocationRate.ReadOnly = true;
            this.txt_AllocationRate.Size = new System.Drawing.Size(53, 21);
            this.txt_AllocationRate.TabIndex = 52;
            this.txt_AllocationRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txt_AllocationRate.TextChanged += new System.EventHandler(this.txt_AllocationRate_TextChanged);
            // 
            // kcb_BuildingType
            // 
            this.kcb_BuildingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcb_BuildingType.DropDownWidth = 230;
            this.kcb_BuildingType.FormattingEnabled = true;
            this.kcb_BuildingType.Location = new System.Drawing.Point(99, 50);
            this.kcb_BuildingType.Name = "kcb_BuildingType";
            this.kcb_BuildingType.Size = new System.Drawing.Size(195, 20);
            this.kcb_BuildingType.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(489, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "%";
            // 
            // cbMainSeries
            // 
            this.cbMainSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMainSeries.FormattingEnabled = true;
            this.cbMainSeries.Location = new System.Drawing.Point(99, 27);
            this.cbMainSeries.Name = "cbMainSeries";
            this.cbMainSeries.Size = new System.Drawing.Size(417, 20);
            this.cbMainSeries.TabIndex = 46;
            // 
            // gbother
            // 
            this.gbother.Controls.Add(this.txt_RoomNumber);
            this.gbother.Controls.Add(this.lblrooms);
            this.gbother.Location = new System.Drawing.Point(279, 408);
            this.gbother.Name = "gbother";
            this.gbother.Size = new System.Drawing.Size(237, 51);
            this.gbother.TabIndex = 45;
            this.gbother.TabStop = false;
            this.gbother.Text = "其他信息";
            // 
            // txt_RoomNumber
            // 
            this.txt_RoomNumber.Location = new System.Drawing.Point(98, 19);
            this.txt_RoomNumber.Name = "txt_RoomNumber";
            this.txt_RoomNumber.Size = new System.Drawing.Size(88, 21);
            this.txt_RoomNumber.TabIndex = 44;
            this.txt_RoomNumber.Text = "1";
            this.txt_RoomNumber.TextChanged += new System.EventHandler(this.txt_RoomNumber_TextChanged);
            // 
            // lblrooms
            // 
            this.lblrooms.Location = new System.Drawing.Point(7, 19);
            this.lblrooms.Name = "lblrooms";
            this.lblrooms.Size = new System.Drawing.Size(78, 18);
            this.lblrooms.TabIndex = 40;
            this.lblrooms.Text = "房间数量";
            this.lblrooms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbchecking
            // 
            this.gbchecking.Controls.Add(this.rbt_Auto);
            this.gbchecking.Controls.Add(this.rbt_Manual);
            this.gbchecking.Location = new System.Drawing.Point(25, 408);
            this.gbchecking.Name = "gbchecking";
            this.gbchecking.Size = new System.Drawing.Size(248, 51);
            this.gbchecking.TabIndex = 45;
            this.gbchecking.TabStop = false;
            this.gbchecking.Text = "校核方式";
            // 
            // rbt_Auto
            // 
            this.rbt_Auto.AutoSize = true;
            this.rbt_Auto.Checked = true;
            this.rbt_Auto.Location = new System.Drawing.Point(12, 22);
            this.rbt_Auto.Name = "rbt_Auto";
            this.rbt_Auto.Size = new System.Drawing.Size(47, 16);
            this.rbt_Auto.TabIndex = 0;
            this.rbt_Auto.TabStop = true;
            this.rbt_Auto.Text = "自动";
            this.rbt_Auto.UseVisualStyleBackColor = true;
            // 
            // rbt_Manual
            // 
            this.rbt_Manual.AutoSize = true;
            this.rbt_Manual.Location = new System.Drawing.Point(100, 22);
            this.rbt_Manual.Name = "rbt_Manual";
            this.rbt_Manual.Size = new System.Drawing.Size(47, 16);
            this.rbt_Manual.TabIndex = 0;
            this.rbt_Manual.Text = "手动";
            this.rbt_Manual.UseVisualStyleBackColor = true;
            // 
            // gbcondition
            // 
            this.gbcondition.Controls.Add(this.gbHeat);
            this.gbcondition.Controls.Add(this.gbtCool);
            this.gbcondition.Location = new System.Drawing.Point(25, 154);
            this.gbcondition.Name = "gbcondition";
            this.gbcondition.Size = new System.Drawing.Size(491, 248);
            this.gbcondition.TabIndex = 43;
            this.gbcondition.TabStop = false;
            this.gbcondition.Text = "项目设计条件";
            // 
            // gbHeat
            // 
            this.gbHeat.Controls.Add(this.gbheatroomout);
            this.gbHeat.Controls.Add(this.gbheatroomin);
            this.gbHeat.Location = new System.Drawing.Point(235, 20);
            this.gbHeat.Name = "gbHeat";
            this.gbHeat.Size = new System.Drawing.Size(237, 212);
            this.gbHeat.TabIndex = 1;
            this.gbHeat.TabStop = false;
            this.gbHeat.Text = "制热";
            // 
            // gbheatroomout
            // 
            this.gbheatroomout.Controls.Add(this.txtOutRelativeHumidity);
            this.gbheatroomout.Controls.Add(this.txtOutWBT_Heat);
            this.gbheatroomout.Controls.Add(this.txtOutDBT_Heat);
            this.gbheatroomout.Controls.Add(this.label27);
            this.gbheatroomout.Controls.Add(this.lbl_OutWBT_Heat);
            this.gbheatroomout.Controls.Add(this.lbl_OutDBT_Heat);
            this.gbheatroomout.Controls.Add(this.lblcoolRelativehumidityout);
            this.gbheatroomout.Controls.Add(this.lblheatWetbulbout);
            this.gbheatroomout.Controls.Add(this.lblheatDrybulbout);
            this.gbheatroomout.Location = new System.Drawing.Point(14, 91);
            this.gbheatroomout.Name = "gbheatroomout";
            this.gbheatroomout.Size = new System.Drawing.Size(202, 121);
            this.gbheatroomout.TabIndex = 5;
            this.gbheatroomout.TabStop = false;
            this.gbheatroomout.Text = "室外";
            // 
            // txtOutRelativeHumidity
            // 
            this.txtOutRelativeHumidity.DecimalPlaces = 2;
            this.txtOutRelativeHumidity.Enabled = false;
            this.txtOutRelativeHumidity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutRelativeHumidity.Location = new System.Drawing.Point(100, 74);
            this.txtOutRelativeHumidity.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtOutRelativeHumidity.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtOutRelativeHumidity.Name = "txtOutRelativeHumidity";
            this.txtOutRelativeHumidity.Size = new System.Drawing.Size(70, 21);
            this.txtOutRelativeHumidity.TabIndex = 11;
            this.txtOutRelativeHumidity.Value = new decimal(new int[] {
            8536,
            0,
            0,
            131072});
            this.txtOutRelativeHumidity.TextChanged += new System.EventHandler(this.txtOutRelativeHumidity_TextChanged);
            // 
            // txtOutWBT_Heat
            // 
            this.txtOutWBT_Heat.DecimalPlaces = 2;
            this.txtOutWBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutWBT_Heat.Location = new System.Drawing.Point(100, 44);
            this.txtOutWBT_Heat.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtOutWBT_Heat.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtOutWBT_Heat.Name = "txtOutWBT_Heat";
            this.txtOutWBT_Heat.Size = new System.Drawing.Size(80, 21);
            this.txtOutWBT_Heat.TabIndex = 10;
            this.txtOutWBT_Heat.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.txtOutWBT_Heat.ValueChanged += new System.EventHandler(this.txtOutDBT_H_ValueChanged);
            // 
            // txtOutDBT_Heat
            // 
            this.txtOutDBT_Heat.DecimalPlaces = 2;
            this.txtOutDBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutDBT_Heat.Location = new System.Drawing.Point(100, 17);
            this.txtOutDBT_Heat.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtOutDBT_Heat.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtOutDBT_Heat.Name = "txtOutDBT_Heat";
            this.txtOutDBT_Heat.Size = new System.Drawing.Size(80, 21);
            this.txtOutDBT_Heat.TabIndex = 9;
            this.txtOutDBT_Heat.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.txtOutDBT_Heat.ValueChanged += new System.EventHandler(this.txtOutDBT_H_ValueChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(176, 81);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(11, 12);
            this.label27.TabIndex = 7;
            this.label27.Text = "%";
            // 
            // lbl_OutWBT_Heat
            // 
            this.lbl_OutWBT_Heat.AutoSize = true;
            this.lbl_OutWBT_Heat.Location = new System.Drawing.Point(183, 47);
            this.lbl_OutWBT_Heat.Name = "lbl_OutWBT_Heat";
            this.lbl_OutWBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_OutWBT_Heat.TabIndex = 0;
            this.lbl_OutWBT_Heat.Text = "C";
            // 
            // lbl_OutDBT_Heat
            // 
            this.lbl_OutDBT_Heat.AutoSize = true;
            this.lbl_OutDBT_Heat.Location = new System.Drawing.Point(182, 18);
            this.lbl_OutDBT_Heat.Name = "lbl_OutDBT_Heat";
            this.lbl_OutDBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_OutDBT_Heat.TabIndex = 0;
            this.lbl_OutDBT_Heat.Text = "C";
            // 
            // lblcoolRelativehumidityout
            // 
            this.lblcoolRelativehumidityout.Location = new System.Drawing.Point(0, 73);
            this.lblcoolRelativehumidityout.Name = "lblcoolRelativehumidityout";
            this.lblcoolRelativehumidityout.Size = new System.Drawing.Size(94, 17);
            this.lblcoolRelativehumidityout.TabIndex = 2;
            this.lblcoolRelativehumidityout.Text = "相对湿度";
            this.lblcoolRelativehumidityout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblheatWetbulbout
            // 
            this.lblheatWetbulbout.Location = new System.Drawing.Point(5, 46);
            this.lblheatWetbulbout.Name = "lblheatWetbulbout";
            this.lblheatWetbulbout.Size = new System.Drawing.Size(89, 15);
            this.lblheatWetbulbout.TabIndex = 1;
            this.lblheatWetbulbout.Text = "湿球";
            this.lblheatWetbulbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblheatDrybulbout
            // 
            this.lblheatDrybulbout.Location = new System.Drawing.Point(8, 17);
            this.lblheatDrybulbout.Name = "lblheatDrybulbout";
            this.lblheatDrybulbout.Size = new System.Drawing.Size(86, 15);
            this.lblheatDrybulbout.TabIndex = 0;
            this.lblheatDrybulbout.Text = "干球";
            this.lblheatDrybulbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbheatroomin
            // 
            this.gbheatroomin.Controls.Add(this.lblheatDrybulbin);
            this.gbheatroomin.Controls.Add(this.txtInDBT_Heat);
            this.gbheatroomin.Controls.Add(this.lbl_InDBT_Heat);
            this.gbheatroomin.Location = new System.Drawing.Point(14, 25);
            this.gbheatroomin.Name = "gbheatroomin";
            this.gbheatroomin.Size = new System.Drawing.Size(202, 51);
            this.gbheatroomin.TabIndex = 4;
            this.gbheatroomin.TabStop = false;
            this.gbheatroomin.Text = "室内";
            // 
            // lblheatDrybulbin
            // 
            this.lblheatDrybulbin.Location = new System.Drawing.Point(27, 18);
            this.lblheatDrybulbin.Name = "lblheatDrybulbin";
            this.lblheatDrybulbin.Size = new System.Drawing.Size(63, 15);
            this.lblheatDrybulbin.TabIndex = 4;
            this.lblheatDrybulbin.Text = "干球";
            this.lblheatDrybulbin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInDBT_Heat
            // 
            this.txtInDBT_Heat.DecimalPlaces = 2;
            this.txtInDBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInDBT_Heat.Location = new System.Drawing.Point(100, 17);
            this.txtInDBT_Heat.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtInDBT_Heat.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtInDBT_Heat.Name = "txtInDBT_Heat";
            this.txtInDBT_Heat.Size = new System.Drawing.Size(80, 21);
            this.txtInDBT_Heat.TabIndex = 8;
            this.txtInDBT_Heat.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtInDBT_Heat.ValueChanged += new System.EventHandler(this.txtInDBT_H_ValueChanged);
            // 
            // lbl_InDBT_Heat
            // 
            this.lbl_InDBT_Heat.AutoSize = true;
            this.lbl_InDBT_Heat.Location = new System.Drawing.Point(182, 21);
            this.lbl_InDBT_Heat.Name = "lbl_InDBT_Heat";
            this.lbl_InDBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Heat.TabIndex = 0;
            this.lbl_InDBT_Heat.Text = "C";
            // 
            // gbtCool
            // 
            this.gbtCool.Controls.Add(this.gbcoolroomout);
            this.gbtCool.Controls.Add(this.gbcoolroomin);
            this.gbtCool.Location = new System.Drawing.Point(15, 20);
            this.gbtCool.Name = "gbtCool";
            this.gbtCool.Size = new System.Drawing.Size(214, 212);
            this.gbtCool.TabIndex = 0;
            this.gbtCool.TabStop = false;
            this.gbtCool.Text = "制冷";
            // 
            // gbcoolroomout
            // 
            this.gbcoolroomout.Controls.Add(this.txtOutDBT_Cool);
            this.gbcoolroomout.Controls.Add(this.lblcoolDrybulbout);
            this.gbcoolroomout.Controls.Add(this.lbl_OutDBT_Cool);
            this.gbcoolroomout.Location = new System.Drawing.Point(12, 135);
            this.gbcoolroomout.Name = "gbcoolroomout";
            this.gbcoolroomout.Size = new System.Drawing.Size(182, 51);
            this.gbcoolroomout.TabIndex = 3;
            this.gbcoolroomout.TabStop = false;
            this.gbcoolroomout.Text = "室外";
            // 
            // txtOutDBT_Cool
            // 
            this.txtOutDBT_Cool.DecimalPlaces = 2;
            this.txtOutDBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutDBT_Cool.Location = new System.Drawing.Point(87, 23);
            this.txtOutDBT_Cool.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtOutDBT_Cool.Name = "txtOutDBT_Cool";
            this.txtOutDBT_Cool.Size = new System.Drawing.Size(66, 21);
            this.txtOutDBT_Cool.TabIndex = 11;
            this.txtOutDBT_Cool.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.txtOutDBT_Cool.ValueChanged += new System.EventHandler(this.txtOutDBT_Cool_ValueChanged);
            // 
            // lblcoolDrybulbout
            // 
            this.lblcoolDrybulbout.Location = new System.Drawing.Point(0, 21);
            this.lblcoolDrybulbout.Name = "lblcoolDrybulbout";
            this.lblcoolDrybulbout.Size = new System.Drawing.Size(81, 18);
            this.lblcoolDrybulbout.TabIndex = 4;
            this.lblcoolDrybulbout.Text = "干球";
            this.lblcoolDrybulbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutDBT_Cool
            // 
            this.lbl_OutDBT_Cool.AutoSize = true;
            this.lbl_OutDBT_Cool.Location = new System.Drawing.Point(159, 27);
            this.lbl_OutDBT_Cool.Name = "lbl_OutDBT_Cool";
            this.lbl_OutDBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_OutDBT_Cool.TabIndex = 0;
            this.lbl_OutDBT_Cool.Text = "C";
            // 
            // gbcoolroomin
            // 
            this.gbcoolroomin.Controls.Add(this.txtInRelativeHumidity);
            this.gbcoolroomin.Controls.Add(this.txtInWBT_Cool);
            this.gbcoolroomin.Controls.Add(this.txtInDBT_Cool);
            this.gbcoolroomin.Controls.Add(this.label26);
            this.gbcoolroomin.Controls.Add(this.lblcoolRelativehumidityin);
            this.gbcoolroomin.Controls.Add(this.lblcoolWetbulbin);
            this.gbcoolroomin.Controls.Add(this.lbl_InWBT_Cool);
            this.gbcoolroomin.Controls.Add(this.lbl_InDBT_Cool);
            this.gbcoolroomin.Controls.Add(this.lblcoolDrybulbin);
            this.gbcoolroomin.Location = new System.Drawing.Point(12, 20);
            this.gbcoolroomin.Name = "gbcoolroomin";
            this.gbcoolroomin.Size = new System.Drawing.Size(182, 109);
            this.gbcoolroomin.TabIndex = 2;
            this.gbcoolroomin.TabStop = false;
            this.gbcoolroomin.Text = "室内";
            // 
            // txtInRelativeHumidity
            // 
            this.txtInRelativeHumidity.DecimalPlaces = 2;
            this.txtInRelativeHumidity.Enabled = false;
            this.txtInRelativeHumidity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInRelativeHumidity.Location = new System.Drawing.Point(87, 69);
            this.txtInRelativeHumidity.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtInRelativeHumidity.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtInRelativeHumidity.Name = "txtInRelativeHumidity";
            this.txtInRelativeHumidity.Size = new System.Drawing.Size(66, 21);
            this.txtInRelativeHumidity.TabIndex = 9;
            this.txtInRelativeHumidity.Value = new decimal(new int[] {
            4577,
            0,
            0,
            131072});
            this.txtInRelativeHumidity.TextChanged += new System.EventHandler(this.txtInRelativeHumidity_TextChanged);
            // 
            // txtInWBT_Cool
            // 
            this.txtInWBT_Cool.DecimalPlaces = 2;
            this.txtInWBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInWBT_Cool.Location = new System.Drawing.Point(87, 41);
            this.txtInWBT_Cool.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtInWBT_Cool.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtInWBT_Cool.Name = "txtInWBT_Cool";
            this.txtInWBT_Cool.Size = new System.Drawing.Size(66, 21);
            this.txtInWBT_Cool.TabIndex = 8;
            this.txtInWBT_Cool.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.txtInWBT_Cool.ValueChanged += new System.EventHandler(this.txtInDBT_C_ValueChanged);
            // 
            // txtInDBT_Cool
            // 
            this.txtInDBT_Cool.DecimalPlaces = 2;
            this.txtInDBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInDBT_Cool.Location = new System.Drawing.Point(87, 14);
            this.txtInDBT_Cool.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtInDBT_Cool.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.txtInDBT_Cool.Name = "txtInDBT_Cool";
            this.txtInDBT_Cool.Size = new System.Drawing.Size(66, 21);
            this.txtInDBT_Cool.TabIndex = 7;
            this.txtInDBT_Cool.Value = new decimal(new int[] {
            27,
            0,
            0,
            0});
            this.txtInDBT_Cool.ValueChanged += new System.EventHandler(this.txtInDBT_C_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(159, 73);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "%";
            // 
            // lblcoolRelativehumidityin
            // 
            this.lblcoolRelativehumidityin.Location = new System.Drawing.Point(-12, 69);
            this.lblcoolRelativehumidityin.Name = "lblcoolRelativehumidityin";
            this.lblcoolRelativehumidityin.Size = new System.Drawing.Size(93, 15);
            this.lblcoolRelativehumidityin.TabIndex = 2;
            this.lblcoolRelativehumidityin.Text = "相对湿度";
            this.lblcoolRelativehumidityin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblcoolWetbulbin
            // 
            this.lblcoolWetbulbin.Location = new System.Drawing.Point(3, 42);
            this.lblcoolWetbulbin.Name = "lblcoolWetbulbin";
            this.lblcoolWetbulbin.Size = new System.Drawing.Size(78, 15);
            this.lblcoolWetbulbin.TabIndex = 1;
            this.lblcoolWetbulbin.Text = "湿球";
            this.lblcoolWetbulbin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InWBT_Cool
            // 
            this.lbl_InWBT_Cool.AutoSize = true;
            this.lbl_InWBT_Cool.Location = new System.Drawing.Point(159, 44);
            this.lbl_InWBT_Cool.Name = "lbl_InWBT_Cool";
            this.lbl_InWBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InWBT_Cool.TabIndex = 0;
            this.lbl_InWBT_Cool.Text = "C";
            // 
            // lbl_InDBT_Cool
            // 
            this.lbl_InDBT_Cool.AutoSize = true;
            this.lbl_InDBT_Cool.Location = new System.Drawing.Point(159, 17);
            this.lbl_InDBT_Cool.Name = "lbl_InDBT_Cool";
            this.lbl_InDBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Cool.TabIndex = 0;
            this.lbl_InDBT_Cool.Text = "C";
            // 
            // lblcoolDrybulbin
            // 
            this.lblcoolDrybulbin.Location = new System.Drawing.Point(0, 18);
            this.lblcoolDrybulbin.Name = "lblcoolDrybulbin";
            this.lblcoolDrybulbin.Size = new System.Drawing.Size(81, 15);
            this.lblcoolDrybulbin.TabIndex = 0;
            this.lblcoolDrybulbin.Text = "干球";
            this.lblcoolDrybulbin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbCalcLoad
            // 
            this.gbCalcLoad.Controls.Add(this.rbtCool);
            this.gbCalcLoad.Controls.Add(this.rbt_CoolHeat);
            this.gbCalcLoad.Controls.Add(this.rbtHeat);
            this.gbCalcLoad.Location = new System.Drawing.Point(25, 92);
            this.gbCalcLoad.Name = "gbCalcLoad";
            this.gbCalcLoad.Size = new System.Drawing.Size(491, 53);
            this.gbCalcLoad.TabIndex = 42;
            this.gbCalcLoad.TabStop = false;
            this.gbCalcLoad.Text = "设计负荷";
            // 
            // rbtCool
            // 
            this.rbtCool.Checked = true;
            this.rbtCool.Location = new System.Drawing.Point(29, 16);
            this.rbtCool.Name = "rbtCool";
            this.rbtCool.Size = new System.Drawing.Size(96, 26);
            this.rbtCool.TabIndex = 1;
            this.rbtCool.TabStop = true;
            this.rbtCool.Text = "制冷负荷";
            this.rbtCool.UseVisualStyleBackColor = true;
            this.rbtCool.CheckedChanged += new System.EventHandler(this.rbtCool_CheckedChanged);
            // 
            // rbt_CoolHeat
            // 
            this.rbt_CoolHeat.Location = new System.Drawing.Point(265, 16);
            this.rbt_CoolHeat.Name = "rbt_CoolHeat";
            this.rbt_CoolHeat.Size = new System.Drawing.Size(205, 26);
            this.rbt_CoolHeat.TabIndex = 0;
            this.rbt_CoolHeat.Text = "同时满足制冷制热负荷";
            this.rbt_CoolHeat.UseVisualStyleBackColor = true;
            this.rbt_CoolHeat.CheckedChanged += new System.EventHandler(this.rbtCool_CheckedChanged);
            // 
            // rbtHeat
            // 
            this.rbtHeat.Location = new System.Drawing.Point(145, 17);
            this.rbtHeat.Name = "rbtHeat";
            this.rbtHeat.Size = new System.Drawing.Size(104, 25);
            this.rbtHeat.TabIndex = 0;
            this.rbtHeat.Text = "制热负荷";
            this.rbtHeat.UseVisualStyleBackColor = true;
            this.rbtHeat.CheckedChanged += new System.EventHandler(this.rbtCool_CheckedChanged);
            // 
            // lblCapacityRate
            // 
            this.lblCapacityRate.Location = new System.Drawing.Point(300, 51);
            this.lblCapacityRate.Name = "lblCapacityRate";
            this.lblCapacityRate.Size = new System.Drawing.Size(157, 18);
            this.lblCapacityRate.TabIndex = 40;
            this.lblCapacityRate.Text = "内外机容量配置率";
            this.lblCapacityRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBuildingType
            // 
            this.lblBuildingType.Location = new System.Drawing.Point(1, 52);
            this.lblBuildingType.Name = "lblBuildingType";
            this.lblBuildingType.Size = new System.Drawing.Size(90, 18);
            this.lblBuildingType.TabIndex = 40;
            this.lblBuildingType.Text = "建筑功能类型";
            this.lblBuildingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMainSeries
            // 
            this.lblMainSeries.Location = new System.Drawing.Point(9, 26);
            this.lblMainSeries.Name = "lblMainSeries";
            this.lblMainSeries.Size = new System.Drawing.Size(83, 18);
            this.lblMainSeries.TabIndex = 39;
            this.lblMainSeries.Text = "电源";
            this.lblMainSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tp3
            // 
            this.tp3.Controls.Add(this.rtxtInfo);
            this.tp3.Controls.Add(this.lblConfirmInfo);
            this.tp3.Location = new System.Drawing.Point(4, 22);
            this.tp3.Name = "tp3";
            this.tp3.Size = new System.Drawing.Size(534, 458);
            this.tp3.TabIndex = 2;
            this.tp3.Text = "tp3";
            this.tp3.UseVisualStyleBackColor = true;
            // 
            // rtxtInfo
            // 
            this.rtxtInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtxtInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxtInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rtxtInfo.Location = new System.Drawing.Point(1, 30);
            this.rtxtInfo.Multiline = true;
            this.rtxtInfo.Name = "rtxtInfo";
            this.rtxtInfo.ReadOnly = true;
            this.rtxtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rtxtInfo.Size = new System.Drawing.Size(530, 427);
            this.rtxtInfo.TabIndex = 2;
            // 
            // lblConfirmInfo
            // 
            this.lblConfirmInfo.AutoSize = true;
            this.lblConfirmInfo.Location = new System.Drawing.Point(6, 10);
            this.lblConfirmInfo.Name = "lblConfirmInfo";
            this.lblConfirmInfo.Size = new System.Drawing.Size(53, 12);
            this.lblConfirmInfo.TabIndex = 1;
            this.lblConfirmInfo.Text = "信息确认";
            // 
            // btnlast
            // 
            this.btnlast.Enabled = false;
            this.btnlast.Location = new System.Drawing.Point(299, 518);
            this.btnlast.Name = "btnlast";
            this.btnlast.Size = new System.Drawing.Size(69, 25);
            this.btnlast.TabIndex = 43;
            this.btnlast.Text = "上一步";
            this.btnlast.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(374, 518);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(61, 25);
            this.btnDown.TabIndex = 44;
            this.btnDown.Text = "下一步";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(442, 518);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(62, 25);
            this.btnOk.TabIndex = 45;
            this.btnOk.Text = "完成";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbtIsprofessional
            // 
            this.rbtIsprofessional.AutoSize = true;
            this.rbtIsprofessional.Checked = true;
            this.rbtIsprofessional.Location = new System.Drawing.Point(14, 510);
            this.rbtIsprofessional.Name = "rbtIsprofessional";
            this.rbtIsprofessional.Size = new System.Drawing.Size(71, 16);
            this.rbtIsprofessional.TabIndex = 46;
            this.rbtIsprofessional.TabStop = true;
            this.rbtIsprofessional.Text = "专业选型";
            this.rbtIsprofessional.UseVisualStyleBackColor = true;
            this.rbtIsprofessional.Visible = false;
            // 
            // rbtIsquick
            // 
            this.rbtIsquick.AutoSize = true;
            this.rbtIsquick.Location = new System.Drawing.Point(95, 511);
            this.rbtIsquick.Name = "rbtIsquick";
            this.rbtIsquick.Size = new System.Drawing.Size(71, 16);
            this.rbtIsquick.TabIndex = 47;
            this.rbtIsquick.Text = "快速选型";
            this.rbtIsquick.UseVisualStyleBackColor = true;
            this.rbtIsquick.Visible = false;
            // 
            // FrmProjectSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(556, 554);
            this.Controls.Add(this.rbtIsquick);
            this.Controls.Add(this.rbtIsprofessional);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnlast);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnother);
            this.Name = "FrmProjectSetting";
            this.Load += new System.EventHandler(this.FrmProjectSetting_Load);
            this.Shown += new System.EventHandler(this.FrmProjectSetting_Shown);
            this.Controls.SetChildIndex(this.btnother, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.btnlast, 0);
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.rbtIsprofessional, 0);
            this.Controls.SetChildIndex(this.rbtIsquick, 0);
            this.tabControl1.ResumeLayout(false);
            this.tp1.ResumeLayout(false);
            this.tp1.PerformLayout();
            this.gbDesigner.ResumeLayout(false);
            this.gbDesigner.PerformLayout();
            this.gbCustomer.ResumeLayout(false);
            this.gbCustomer.PerformLayout();
            this.gbProjectInfo.ResumeLayout(false);
            this.gbProjectInfo.PerformLayout();
            this.tp2.ResumeLayout(false);
            this.tp2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AllocationRate)).EndInit();
            this.gbother.ResumeLayout(false);
            this.gbother.PerformLayout();
            this.gbchecking.ResumeLayout(false);
            this.gbchecking.PerformLayout();
            this.gbcondition.ResumeLayout(false);
            this.gbHeat.ResumeLayout(false);
            this.gbheatroomout.ResumeLayout(false);
            this.gbheatroomout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutRelativeHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutWBT_Heat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Heat)).EndInit();
            this.gbheatroomin.ResumeLayout(false);
            this.gbheatroomin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Heat)).EndInit();
            this.gbtCool.ResumeLayout(false);
            this.gbcoolroomout.ResumeLayout(false);
            this.gbcoolroomout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Cool)).EndInit();
            this.gbcoolroomin.ResumeLayout(false);
            this.gbcoolroomin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInRelativeHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInWBT_Cool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Cool)).EndInit();
            this.gbCalcLoad.ResumeLayout(false);
            this.tp3.ResumeLayout(false);
            this.tp3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnother;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp2;
        private System.Windows.Forms.TabPage tp1;
        private System.Windows.Forms.Button btnlast;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMainSeries;
        private System.Windows.Forms.GroupBox gbcondition;
        private System.Windows.Forms.GroupBox gbCalcLoad;
        private System.Windows.Forms.RadioButton rbtCool;
        private System.Windows.Forms.RadioButton rbtHeat;
        private System.Windows.Forms.GroupBox gbHeat;
        private System.Windows.Forms.GroupBox gbheatroomout;
        private System.Windows.Forms.Label lblcoolRelativehumidityout;
        private System.Windows.Forms.Label lblheatWetbulbout;
        private System.Windows.Forms.Label lblheatDrybulbout;
        private System.Windows.Forms.GroupBox gbheatroomin;
        private System.Windows.Forms.Label lblheatDrybulbin;
        private System.Windows.Forms.GroupBox gbtCool;
        private System.Windows.Forms.GroupBox gbcoolroomout;
        private System.Windows.Forms.Label lblcoolDrybulbout;
        private System.Windows.Forms.GroupBox gbcoolroomin;
        private System.Windows.Forms.Label lblcoolRelativehumidityin;
        private System.Windows.Forms.Label lblcoolWetbulbin;
        private System.Windows.Forms.Label lblcoolDrybulbin;
        private System.Windows.Forms.RadioButton rbtIsprofessional;
        private System.Windows.Forms.RadioButton rbtIsquick;
        private System.Windows.Forms.GroupBox gbDesigner;
        private System.Windows.Forms.TextBox txt_D_Fax;
        private System.Windows.Forms.Label lblFax2;
        private System.Windows.Forms.TextBox txt_D_Tel;
        private System.Windows.Forms.Label lblPhone2;
        private System.Windows.Forms.TextBox txt_D_Address;
        private System.Windows.Forms.TextBox txt_D_Position;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblOffice2;
        private System.Windows.Forms.TextBox txt_D_Company;
        private System.Windows.Forms.Label lblCompany2;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.GroupBox gbProjectInfo;
        private System.Windows.Forms.TextBox txtOwnerRoomNum;
        private System.Windows.Forms.TextBox txtOwnerAddr;
        private System.Windows.Forms.Label lblContractNo;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TabPage tp3;
        private System.Windows.Forms.Label lblConfirmInfo;
        private System.Windows.Forms.DateTimePicker txtDateCreate;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox chk_SaveDesigner;
        private GarsaLin.UIUtil.ComboBoxExp cmbExp_Designer;
        private System.Windows.Forms.Label lblBuildingType;
        private System.Windows.Forms.Label lblCapacityRate;
        private System.Windows.Forms.RadioButton rbt_CoolHeat;
        private System.Windows.Forms.GroupBox gbother;
        private System.Windows.Forms.GroupBox gbchecking;
        private System.Windows.Forms.RadioButton rbt_Auto;
        private System.Windows.Forms.RadioButton rbt_Manual;
        private System.Windows.Forms.TextBox txt_RoomNumber;
        private System.Windows.Forms.Label lblrooms;
        private System.Windows.Forms.ComboBox cbMainSeries;
        private System.Windows.Forms.Label lbl_OutWBT_Heat;
        private System.Windows.Forms.Label lbl_OutDBT_Heat;
        private System.Windows.Forms.Label lbl_InDBT_Heat;
        private System.Windows.Forms.Label lbl_OutDBT_Cool;
        private System.Windows.Forms.Label lbl_InWBT_Cool;
        private System.Windows.Forms.Label lbl_InDBT_Cool;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbMark;
        private System.Windows.Forms.TextBox txt_dec;
        private System.Windows.Forms.ComboBox kcb_BuildingType;
        private System.Windows.Forms.NumericUpDown txt_AllocationRate;
        private System.Windows.Forms.NumericUpDown txtInDBT_Cool;
        private System.Windows.Forms.NumericUpDown txtInWBT_Cool;
        private System.Windows.Forms.NumericUpDown txtInDBT_Heat;
        private System.Windows.Forms.NumericUpDown txtOutDBT_Heat;
        private System.Windows.Forms.NumericUpDown txtOutWBT_Heat;
        private System.Windows.Forms.TextBox rtxtInfo;
        private System.Windows.Forms.NumericUpDown txtOutDBT_Cool;
        private System.Windows.Forms.GroupBox gbCustomer;
        private System.Windows.Forms.CheckBox chk_SaveCustomer;
        private GarsaLin.UIUtil.ComboBoxExp cmbExp_Cus;
        private System.Windows.Forms.TextBox txt_C_Fax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txt_C_Tel;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txt_C_Address;
        private System.Windows.Forms.TextBox txt_C_Position;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblOffice;
        private System.Windows.Forms.TextBox txt_C_Company;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.NumericUpDown txtInRelativeHumidity;
        private System.Windows.Forms.NumericUpDown txtOutRelativeHumidity;
        private System.Windows.Forms.ComboBox cmbFunType;
        private System.Windows.Forms.Label lblOdus;
    }
}
