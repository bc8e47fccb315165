/*
 * Dialog that shows room templates in a three-column grid (tick box, name, review status) and lets
 * the user tick which to take. Rows come from InitListForUser, which shows every name as passed,
 * or InitListForDesigner, which turns each numeric status into text through GetTempletStates; both
 * add rows unticked. Rows are ticked one at a time by clicking a cell, or all at once through
 * chkAll, and GetCheckTempletName collects the names of ticked rows. Most methods catch exceptions
 * and log them through Logger instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ServiceModel;


using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using ServiceFacade = DranoRen.ServiceFacade;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 下载样板界面.
    /// </summary>
    public partial class FrmLoadTemplet : MyForm
    {
        public FrmLoadTemplet()
        {
            InitializeComponent();
        }
      
        private void FrmLoadTemplet_Load(object sender, EventArgs e)
        {
            try
            {
                // EndpointNotFoundException is caught separately below to tell the user the server
                // could not be reached; any other failure gets a general message.
                if (ServiceFacade.UserBase.User.Potency.CanCheckupTempletRoom)
                {
                }
                else
                {
                }
                
            }
            catch (EndpointNotFoundException e1)
            {
                System.Windows.Forms.MessageBox.Show("获取服务器上样板间数据失败,请检查网络连接..", "提示");
                Logger.Write("FrmLoadTemplet类下载样板异常FrmLoadTemplet_Load()." + e1.ToString());
            }
            catch (Exception e2)
            {
                System.Windows.Forms.MessageBox.Show("初始化样板间列表时有问题.","提示");
                Logger.Write("FrmLoadTemplet类下载样板“确定”时出现问题,FrmLoadTemplet_Load()." + e2.ToString());
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // For a modally shown dialog, setting DialogResult closes it and hands OK back to
                // the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show("下载样板间时有问题.","提示");
                Logger.Write("FrmLoadTemplet类中下载样板间时出现问题,kbOK_Click()." + e1.ToString());
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Wired in the designer to the inherited jq button.
            this.DialogResult = DialogResult.Cancel;
        }

        private void AllkChkbx_Click(object sender, EventArgs e)
        { 
            // 如果全选中复选框则执行样板间列表中checkbox的全选操作.
            try
            {
                // The box's new state is copied to column 0 of every row, ticking or clearing them
                // all; with no rows nothing happens.
                if (chkAll.Checked)
                {
                    if (this.Templetkdgv.Rows.Count > 0)
                    { 
                        for (int i = 0; i < this.Templetkdgv.Rows.Count; i++)
                            this.Templetkdgv.Rows[i].Cells[0].Value = true;
                    }
                }
                else
                {
                    //执行样板间列表中checkbox的全部不选操作.
                    if (this.Templetkdgv.Rows.Count > 0)
                    {                       
                        for (int i = 0; i < this.Templetkdgv.Rows.Count; i++)
                            this.Templetkdgv.Rows[i].Cells[0].Value = false;
                    }
                }
            }
            catch (Exception e1)
            {
                Logger.Write("FrmLoadTemplet类中点击全选按钮异常,AllknChkbx_Click()." + e1.ToString());
            }
        }

        private void Templetkdgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.Templetkdgv.Rows.Count > 0)
                { 
                    DataGridViewRow dr = this.Templetkdgv.CurrentRow;
                    // Header clicks (RowIndex < 0) are ignored and column-0 clicks are left to the
                    // grid's own checkbox cell, so only clicks on the name or status cells toggle
                    // the current row here.
                    if (dr == null || e.RowIndex < 0 || e.ColumnIndex == 0)
					
                        return;
                    
                    // A cell whose value is not a bool, such as null, makes this cast throw; the
                    // exception is logged and the row is left unchanged.
                    bool ck = (bool)dr.Cells[0].Value;
                    dr.Cells[0].Value = !ck;
					
                }
            }
            catch (Exception e1)
            {
                Logger.Write("FrmLoadTemplet界面中选定一行有误,Templetkdgv_CellMouseClick()." + e1.ToString());
            }
        }

        private List<string> GetCheckTempletName()
        { 
            // 获取被勾选的样板间全称.
            try
            {
				// Returns null when the grid has no rows or reading fails, and an empty list when
				// rows exist but none are ticked, so callers must check for both.
				List<string> names = null;
                if (this.Templetkdgv.Rows.Count > 0)
                { 
                    names = new List<string>();
                    names.Clear();
                    foreach (DataGridViewRow  dr in Templetkdgv.Rows)
                    { 
                        bool ck = (bool)dr.Cells[0].Value;
                        if (ck)
                        {
                            // Column 1 holds the template name as added by the InitList methods.
                            string name = dr.Cells[1].Value.ToString();
                            names.Add(name);
                        }
					}
                }
                return names;
            }
            catch (Exception e1)
            {
                Logger.Write("FrmLoadTemplet界面中获取所有选中样板间有误,GetCheckTempletName()." + e1.ToString());
                return null;
            }
        }

        private void InitListForUser(List<string> templetfloors)
        { 
            // 初始化普通用户样板间列表.
            try
            {
                object [] str;
                foreach (string tName in templetfloors)
                {
                    // Each row starts unticked and its status is fixed to the passed text, with no
                    // status lookup.
                    str = new object[] { false, tName, "通过" };
                    Templetkdgv.Rows.Add(str);
                }
            }
            catch (Exception e1)
            {
                Logger.Write("FrmLoadTemplet类中初始化普通用户列表出问题,InitListForUser()." + e1.ToString());
            }
        }

        private void InitListForDesigner(Dictionary<string, int> templetfloors)
        {
            // 初始化设计师样板间列表.
            try
            {
                object [] str;
				foreach (KeyValuePair<string, int> kvp in templetfloors)
                { 
                    // The dictionary value is a status code; for example 2 shows as 不通过 and 0 or 3
                    // as 待审核.
                    str = new object[] { false, kvp.Key, GetTempletStates(kvp.Value) };
                    Templetkdgv.Rows.Add(str);
                }
            }
            catch (Exception e1)
            {
                Logger.Write("FrmLoadTemplet类中初始化设计者列表出问题,InitListForDesigner()." + e1.ToString());
            }
        }

        private string GetTempletStates(int num)
        {
            try
            {
                // Only 1 and 2 have their own text; any other code, including negatives, falls
                // through to the pending text.
                if(num == 1)
                    return "通过";
                else if(num == 2)
                    return "不通过";
                else
                    return "待审核";
            }
            catch (Exception e1)
            {
                Logger.Write("FrmLoadTemplet类中初始化状态出问题,GetTempletStates()." + e1.ToString());
                return "待审核";
            }
        }

        
    }
}
