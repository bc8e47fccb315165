/*
 * Dialog for entering a group name, a control plan and a controller model, in add mode (type 0) or
 * edit mode (any other type). The constructors fill the plan list with distinct localized names
 * and select the first one. That selection loads the plan's models into the second list, and the
 * model selection in turn fills the read-only description box. On OK, add mode builds a new Group
 * into _Group, while edit mode writes the name, plan and model into this form's Name, Control and
 * Controlmodel properties for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace VALVAFEN.Forms
{
    public partial class FrmAddTemPGoup : VALVAFEN.UIUtil.MyForm
    {
        public FrmAddTemPGoup(int DoType)
        {
            InitializeComponent();

            bingcobdata();
            // Selecting index 0 fires cbosolution_SelectedIndexChanged, so the models load before
            // the form shows; this needs at least one plan in the list, since index 0 is out of
            // range otherwise.
            this.cbosolution.SelectedIndex = 0;
            type = DoType;
        }

        public FrmAddTemPGoup(Group Node, int DoType)
        {
            InitializeComponent();

            bingcobdata();
            this.cbosolution.SelectedIndex = 0;
            type = DoType;
            currNode = Node;
        }

        public FrmAddTemPGoup(string ControllerName)
        {
            InitializeComponent();

            bingcobdata();
            this.cbosolution.SelectedIndex = 0;
            type = 0;
        }

        /// <summary>
        /// 绑定控制方案
        /// </summary>
        private void bingcobdata()
        {
            List<AlteVan.db5DataSet.CentralControlRow> Listdata = new List<AlteVan.db5DataSet.CentralControlRow>();
            int isChinaInt = VALVAFEN.Common.LocalSetting.SettingPar.IsChina ? 0 : 1;
            List<string> lsContro = new List<string>();
            // region ends as 0 when IsChina is true and 1 otherwise, and GetContral uses it to
            // pick the plan rows.
            int region = 0;
            if (isChinaInt != 0)
            {
                region = 1;
            }
            try
            {
                Listdata = AlteVan.CentralControHelper.GetContral(region);
                if (VALVAFEN.Comm.Localization.Lang == "lang-zh")
                {
                    foreach (AlteVan.db5DataSet.CentralControlRow crow in Listdata)
                    {
                        // Several rows can share a plan name, and GetContralModel later looks rows
                        // up by that name, so each name is added only once.
                        if (!lsContro.Contains(crow.ControlNameCN))
                        {
                            lsContro.Add(crow.ControlNameCN);
                        }
                    }
                }
                else
                {
                    foreach (AlteVan.db5DataSet.CentralControlRow crow in Listdata)
                    {
                        if (!lsContro.Contains(crow.ControlNameEN))
                        {
                            lsContro.Add(crow.ControlNameEN);
                        }
                    }
                }

                foreach (var file in lsContro)
                {
                    cbosolution.Items.Add(file);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 添加控制方案
        /// </summary>
        private void AddGroup()
        {
            if (txtGroupName.Text == "")
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1035"));
            }
            else
            {
                try
                {
                    Group gr = new Group();
                    gr.Id = Guid.NewGuid();
                    gr.Control = cbosolution.Text.Trim();
                    // The group name keeps the plan in parentheses: "Lobby" with plan "PlanA"
                    // gives "Lobby(PlanA)", and Load splits at '(' to recover "Lobby".
                    gr.Name = txtGroupName.Text.Trim() + "(" + cbosolution.Text.Trim() + ")";
                    gr.ControlModel = cbosolutionModel.Text;
                    _Group = gr;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 绑定中央控制器备注功能
        /// </summary>
        private void Bindingtxt_Remark()
        {
            txt_Remark.Clear();
            // SelectedItem is a CentralControlRow because cbosolutionModel is bound to a list of
            // rows; with no selection the box stays cleared.
            AlteVan.db5DataSet.CentralControlRow row = cbosolutionModel.SelectedItem as AlteVan.db5DataSet.CentralControlRow;
            if (row == null)
            {
                return;
            }
            if (VALVAFEN.Comm.Localization.Lang == "lang-zh")
            {
                txt_Remark.Text = row.RemarkCN;
            }
            else {
                txt_Remark.Text = row.RemarkEN;
            }
        }

        /// <summary>
        /// 修改控制方案
        /// </summary>
        /// <param name="gr"></param>
        /// <returns></returns>
        private bool ChangeGroup(Group gr)
        {
            if (txtGroupName.Text == "")
            {
                return false;
            }
            else
            {
                this.Name = txtGroupName.Text.Trim() + "(" + cbosolution.Text.Trim() + ")";
                this.Control = cbosolution.Text;
                this.Controlmodel = cbosolutionModel.Text;
                return true;
            }
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            if (txtGroupName.Text == "")
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1035"));
            }
            else
            {
                // type is set by the constructor: 0 adds a new group and anything else edits. The
                // dialog closes with OK only when the chosen branch does not return early.
                switch (type)
                {
                    case 0:
                        AddGroup();
                        break;

                    default:
                        if (!ChangeGroup(currNode))
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1036"));
                            MessageBox.Show("修改失败！");
                            return;
                        }
                        break;
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 控制方案
        /// </summary>
        public VALVAFEN.Forms.Group _Group { get; set; }

        /// <summary>
        /// 控制方案的值
        /// </summary>
        public string Control { get; set; }

        /// <summary>
        /// 控制器型号
        /// </summary>
        public string Controlmodel { get; set; }

        private int type = 0;

        private VALVAFEN.Forms.Group currNode = new Group();

        private void FrmAddTemPGoup_Load(object sender, EventArgs e)
        {
            if (type == 1)
            {
                // Only the text before the first '(' is kept, so a group name that itself contains
                // '(' is cut short there.
                string[] names = currNode.Name.Split('(');
                txtGroupName.Text = names[0].Trim();
                // On a drop-down list, setting Text selects the matching plan item, which fires
                // the plan change handler and reloads the models for that plan.
                cbosolution.Text = currNode.Control;
            }

        }

        private void cbosolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This region comes from parsing AREA, which throws if AREA is not an integer; it
            // differs from the IsChina-based region used to fill the plan list.
            int region = int.Parse(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
            string strValue = cbosolution.Text;
            List<AlteVan.db5DataSet.CentralControlRow> paras = new List<AlteVan.db5DataSet.CentralControlRow>();
            paras = AlteVan.CentralControHelper.GetContralModel(strValue, region);
            // ValueMember and DisplayMember are set before DataSource so the binding uses them as
            // the list fills; assigning DataSource normally changes the model selection and so
            // refreshes the description.
            cbosolutionModel.ValueMember = "ID";//这里是id的值 ，
            cbosolutionModel.DisplayMember = "ControlModel";//这里是下拉框显示的值
            cbosolutionModel.DataSource = paras;
        }

        private void cbosolutionModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bindingtxt_Remark();
        }
    }
}
