/*
 * A dialog for choosing controllers and their quantities, with the mode set by the type passed to
 * the constructor. For types other than 4, Load fills four combo boxes with names from the
 * accessory row that matches idusName, then restores an earlier selection parsed from OldStr. OK
 * then checks the quantities and joins the four names and the four numbers into ';'-separated
 * strings in ControlName and Num. For type 4, the first combo lists central controller names in
 * the current language, choosing one binds its models to a second combo, and OK stores both
 * choices in control and controlModel. OK sets DialogResult only after its checks pass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using AlteVan;
using VALVAFEN.UIUtil;
using System.Collections.Generic;
namespace VALVAFEN.Forms
{
    /// <summary>
    /// 遥控器
    /// </summary>
    public partial class Frmcontrol : MyForm
    {
        public Frmcontrol(string OldStr, string idusName, int type)
        {
            // InitializeComponent must run first so the combo boxes exist before Load reads Type
            // and OldStringName.
            this.InitializeComponent();
            this.Type = type;
            OldStringName = OldStr;
            IdusName = idusName;
        }

        /// <summary>
        /// Backing field for ControlName; kbOK_Click sets it to the four combo texts joined by ';'
        /// when Type is not 4.
        /// </summary>
        private string kr;
        /// <summary>
        /// 描述
        /// </summary>
        public string ControlName
        {
            get
            {
                return kr;
            }
            set
            {
                kr = value;
            }
        }

        /// <summary>
        /// Backing field for Num; kbOK_Click sets it to the four quantity texts joined by ';', in
        /// the same slot order as ControlName.
        /// </summary>
        private string ks;
        /// <summary>
        /// 数量
        /// </summary>
        public string Num
        {
            get
            {
                return ks;
            }
            set
            {
                ks = value;
            }
        }

        /// <summary>
        /// Backing field for control, which is set only in type 4 mode to the chosen central
        /// controller name.
        /// </summary>
        private string kt;
        /// <summary>
        /// 控制器
        /// </summary>
        public string control
        {
            get
            {
                return kt;
            }
            set
            {
                kt = value;
            }
        }

        /// <summary>
        /// Backing field for controlModel, which is set only in type 4 mode to the text of the
        /// model combo.
        /// </summary>
        private string ku;
        /// <summary>
        /// 集中控制器
        /// </summary>
        public string controlModel
        {
            get
            {
                return ku;
            }
            set
            {
                ku = value;
            }
        }


        private void Frmcontrol_Load(object sender, EventArgs e)
        {
            // InitData must run before the parse, because GetControl clears the first combo's text
            // and items, so the first slot starts empty.
            if (Type != 4)
            {
                InitData(Type);
                var receiveModel = this.OldStringName;
                // Each piece is expected to look like "name x count". For example, "A x 2;B x 1"
                // yields "A x 2" and "B x 1", which fill slot 0 with A/2 and slot 1 with B/1.
                var receiveModelstrArr = receiveModel.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Each piece goes into the first slot whose combo text is still empty. Pieces
                // without an 'x' are skipped, and pieces beyond the fourth filled slot find no
                // empty slot.
                foreach (var Model in receiveModelstrArr)
                {
                    //判断是否无效的数据
                    isNull = true;
                    // isNull is reset to true for each piece and cleared once a slot takes it, so
                    // the later checks in the same pass do not place the piece again.
                    if (this.cmb_Telecontroller.Text == "" && Model.Contains('x') && isNull)
                    {
                        // Only the first two parts of the split on 'x' are used, each trimmed. For
                        // "A x 2" these are "A" and "2".
                        var receiveSource = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        var receiveNumber = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        this.cmb_Telecontroller.Text = receiveSource;
                        this.txt_Telecontroller.Text = receiveNumber;
                        this.cobcontralModel.Visible = false;
                        this.txt_Telecontroller.Visible = true;
                        this.laNum.Visible = true;
                        this.lbcontrolModel.Visible = false;
                        isNull = false;
                    }
                    if (this.cmb_Telecontroller1.Text == "" && Model.Contains('x') && isNull)
                    {
                        var receiveSource = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        var receiveNumber = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        this.cmb_Telecontroller1.Text = receiveSource;
                        this.txt_Telecontroller1.Text = receiveNumber;
                        this.cobcontralModel.Visible = false;
                        this.txt_Telecontroller.Visible = true;
                        this.laNum.Visible = true;
                        this.lbcontrolModel.Visible = false;
                        isNull = false;
                    }
                    if (this.cmb_Telecontroller2.Text == "" && Model.Contains('x') && isNull)
                    {
                        var receiveSource = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        var receiveNumber = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        this.cmb_Telecontroller2.Text = receiveSource;
                        this.txt_Telecontroller2.Text = receiveNumber;
                        this.cobcontralModel.Visible = false;
                        this.txt_Telecontroller.Visible = true;
                        this.laNum.Visible = true;
                        this.lbcontrolModel.Visible = false;
                        isNull = false;
                    }
                    if (this.cmb_Telecontroller3.Text == "" && Model.Contains('x') && isNull)
                    {
                        var receiveSource = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        var receiveNumber = Model.Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        this.cmb_Telecontroller3.Text = receiveSource;
                        this.txt_Telecontroller3.Text = receiveNumber;
                        this.cobcontralModel.Visible = false;
                        this.txt_Telecontroller.Visible = true;
                        this.laNum.Visible = true;
                        this.lbcontrolModel.Visible = false;
                        isNull = false;
                    }
                }
            }
            else
            {
                // In central controller mode the quantity column is hidden, and the model combo
                // and its label are shown.
                this.cobcontralModel.Visible = true;
                this.txt_Telecontroller.Visible = false;
                this.laNum.Visible = false;
                this.lbControl.Text = Localization.GetShonMsg("25004");
                Bindcmb_Telecontroller();
                // If this text matches a bound name, the selection changes and
                // SelectedIndexChanged binds the models for it, which restores the earlier model
                // list.
                this.cmb_Telecontroller.Text = this.OldStringName.Trim();
                this.lbcontrolModel.Visible = true;

            }


        }
        private void Bindcmb_Telecontroller()
        {
            List<db5DataSet.CentralControlRow> list = new List<db5DataSet.CentralControlRow>();
            // The region flag is passed as 0 when IsChina is set and as 1 otherwise.
            int isChina = LocalSetting.SettingPar.IsChina ? 0 : 1;
            List<string> newContralNameCN = new List<string>();
            try
            {
                list = CentralControHelper.GetContral(isChina);
                // Names are taken in Chinese only for "lang-zh" and in English for any other
                // language. Duplicates are dropped, because several rows can share one name with
                // different models.
                if (Localization.Lang == "lang-zh")
                {
                    foreach (var item in list)
                    {
                        if (!newContralNameCN.Contains(item.ControlNameCN))
                        {
                            newContralNameCN.Add(item.ControlNameCN);
                        }
                    }
                }
                else
                {
                    foreach (var item in list)
                    {
                        if (!newContralNameCN.Contains(item.ControlNameEN))
                        {
                            newContralNameCN.Add(item.ControlNameEN);
                        }
                    }
                }
                foreach (var item in newContralNameCN)
                {
                    // Items are appended without clearing, so this method is meant to run once per
                    // dialog.
                    this.cmb_Telecontroller.Items.Add(item);
                }


            }
            catch (Exception)
            {
                throw;
            }
        }

        private string IdusName;
        private string OldStringName;

        /// <summary>
        /// 1 to 3 select which accessory field supplies controller names, and 4 switches the form
        /// to central controller mode.
        /// </summary>
        private int Type;

        void InitData(int type)
        {
            this.lbControl.Text = "";
            // The first label's caption depends on the type: 1 uses message 25005, 2 uses 25006,
            // and any other value uses 25007.
            if (type == 1)
            {
                lbControl.Text = Localization.GetShonMsg("25005");
            }
            else if (type == 2)
            {
                lbControl.Text = Localization.GetShonMsg("25006");
            }
            else
            {
                lbControl.Text = Localization.GetShonMsg("25007");
            }
            // GetControl fills all four combos; when no accessory matches, they stay empty.
            if (!GetControl(type, IdusName))
            {
            }
        }

        bool GetControl(int type, string idusName)
        {
            this.cmb_Telecontroller.Text = string.Empty;
            this.txt_Telecontroller.Text = string.Empty;
            // Only the first combo is cleared here; the other three start empty from the designer.
            this.cmb_Telecontroller.Items.Clear();
            db5DataSet.AccessoryRow iRow = null;
            List<db5DataSet.AccessoryRow> row = AccessoryHelper.GetConctrolByModel();

            if (row.Count > 0)
            {
                foreach (var _irow in row)
                {
                    // The loop does not stop at a match, so when several models match, the last
                    // one in the list wins.
                    if (Utiltity.Matches(_irow.Model.Trim(), idusName.Trim()))
                    {
                        iRow = _irow;
                    }
                }
            }
            if (iRow != null)
            {
                switch (type)
                {
                    case 1:
                        // Type 1 takes names from YK, type 2 from XK and type 3 from JS. Each
                        // field is split on '/' or '|' as in ControllerHelper, and every non-empty
                        // piece is added to all four combo boxes.
                        // Any other type adds nothing but still returns true.
                        string[] strArr1 = iRow.YK.Split(new char[2] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in strArr1)
                        {
                            this.cmb_Telecontroller.Items.Add(item);
                        }

                        foreach (var item in strArr1)
                        {
                            this.cmb_Telecontroller1.Items.Add(item);
                        }

                        foreach (var item in strArr1)
                        {
                            this.cmb_Telecontroller2.Items.Add(item);
                        }

                        foreach (var item in strArr1)
                        {
                            this.cmb_Telecontroller3.Items.Add(item);
                        }
                        break;
                    case 2:
                        string[] strArr2 = iRow.XK.Split(new char[2] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in strArr2)
                        {
                            this.cmb_Telecontroller.Items.Add(item);
                        }

                        foreach (var item in strArr2)
                        {
                            this.cmb_Telecontroller1.Items.Add(item);
                        }

                        foreach (var item in strArr2)
                        {
                            this.cmb_Telecontroller2.Items.Add(item);
                        }

                        foreach (var item in strArr2)
                        {
                            this.cmb_Telecontroller3.Items.Add(item);
                        }
                        break;
                    case 3:
                        string[] strArr3 = iRow.JS.Split(new char[2] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in strArr3)
                        {
                            this.cmb_Telecontroller.Items.Add(item);
                        }
                        foreach (var item in strArr3)
                        {
                            this.cmb_Telecontroller1.Items.Add(item);
                        }
                        foreach (var item in strArr3)
                        {
                            this.cmb_Telecontroller2.Items.Add(item);
                        }
                        foreach (var item in strArr3)
                        {
                            this.cmb_Telecontroller3.Items.Add(item);
                        }
                        break;
                }
                // Returns true whenever a row matched, even if its field gave no names; it returns
                // false only when no model matched.
                return true;

            }
            else
                return false;
        }

        /// <summary>
        /// Used only by Frmcontrol_Load as a per-piece "not yet placed" flag.
        /// </summary>
        private bool isNull = true;
        void kbOK_Click(object sender, EventArgs e)
        {
            if (this.Type == 4)
            {
                try
                {
                    // A central controller name is required; the model may be left empty.
                    if (this.cmb_Telecontroller.Text == "")
                    {
                        MessageBox.Show(Localization.GetShonMsg("25000"));
                        return;
                    }
                    this.control = this.cmb_Telecontroller.Text;
                    this.controlModel = this.cobcontralModel.Text;

                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                if (!CheckNumberOrController())
                {
                    return;
                }
                // Empty slots still add their separator. With A/2 in slot 0, B/1 in slot 1 and the
                // rest unused, ControlName is "A;B;;" and Num is "2;1;0;0", because the designer
                // defaults those boxes to "0".
                this.ControlName = this.cmb_Telecontroller.Text + ";" + this.cmb_Telecontroller1.Text + ";" + this.cmb_Telecontroller2.Text + ";" + this.cmb_Telecontroller3.Text;
                this.Num = this.txt_Telecontroller.Text + ";" + this.txt_Telecontroller1.Text + ";" + this.txt_Telecontroller2.Text + ";" + this.txt_Telecontroller3.Text;
            }
            // Setting DialogResult closes a modal dialog, so the results above are set before this
            // line.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Checks run in order and stop at the first failure, which shows its message and returns
        /// false. Only slot 0 needs a controller and a non-empty quantity, but every slot's
        /// quantity must pass IsNumber.
        /// </summary>
        bool CheckNumberOrController()
        {
            if (this.cmb_Telecontroller.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("25001"));
                return false;
            }
            else if (this.txt_Telecontroller.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("25002"));
                return false;
            }
            else if (!this.txt_Telecontroller.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                // A rejected quantity is cleared so the user retypes it; the box then stays empty
                // until then.
                this.txt_Telecontroller.Text = "";
                return false;
            }
            else if (!this.txt_Telecontroller1.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                this.txt_Telecontroller1.Text = "";
                return false;
            }
            else if (!this.txt_Telecontroller2.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                this.txt_Telecontroller2.Text = "";
                return false;
            }
            else if (!this.txt_Telecontroller3.Text.IsNumber())
            {
                MessageBox.Show(Localization.GetShonMsg("25003"));
                this.txt_Telecontroller3.Text = "";
                return false;
            }
            return true;
        }


        private void cmb_Telecontroller_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside type 4, changing the selection does nothing, because the quantity boxes are
            // filled independently.
            if (Type == 4)
            {
                this.cobcontralModel.Visible = true;
                // AREA must hold an integer string, because int.Parse throws FormatException
                // otherwise.
                int AreaInfo = int.Parse(LocalSetting.SettingPar.AREA);
                string cobName = this.cmb_Telecontroller.Text;
                var city = new List<db5DataSet.CentralControlRow>();
                city = CentralControHelper.GetContralModel(cobName, (int)AreaInfo);
                // ValueMember and DisplayMember are set before DataSource, so the binding uses
                // them as soon as the list is attached; each selection replaces the previous model
                // list.
                this.cobcontralModel.ValueMember = "ID";
                this.cobcontralModel.DisplayMember = "ControlModel";
                this.cobcontralModel.DataSource = city;
            }


        }

    }
}
