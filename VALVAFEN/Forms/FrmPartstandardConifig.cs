/*
 * Part-specification form that only builds the grid laid out in InitializeComponent; it adds no
 * data or behaviour.
 */
#region


#endregion

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 配件规格
    /// </summary>
    public partial class FrmPartstandardConifig : UIUtil.MyForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmPartstandardConifig()
        {
            InitializeComponent();
        }
    }
}
