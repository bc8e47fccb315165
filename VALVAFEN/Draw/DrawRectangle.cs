
/*
 * Rectangle shape data. The constructor tags the object as a rectangle, Init passes the whole
 * object to DrawUtil.SetPointList, and IsChoose hit-tests a box that runs from Origin across Width
 * in X and Length in Y, with its edges counted as inside.
 */
namespace VALVAFEN.Draw
{
    /// <summary>
    /// 绘制矩形所需的数据
    /// </summary>
    public class DrawRectangle : DrawBase
    {
        #region 构造函数
        public DrawRectangle()
        {
            // Set in the constructor so that rectangles created by XmlSerializer also carry the
            // right type.
            this.DrawFormType = DrawFormTypeEnum.Rectangle;
        } 
        #endregion

        #region 函数
        /// <summary>
        /// 初始化函数
        /// </summary>
        public override void Init()
        {
            DrawUtil.SetPointList(this);
        }

        /// <summary>
        /// 判断某个图像是否被选中
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        /// <returns></returns>
        public override bool IsChoose(int X, int Y)
        {
            // With Origin (10,20), Width 30 and Length 5, X must be 10 to 40 and Y must be 20 to
            // 25, so (40,25) is chosen and (41,25) is not. A negative Width or Length selects
            // nothing.
            if ((X >= this.Origin.X && Y >= this.Origin.Y && X <= this.Origin.X + this.Width && Y <= this.Origin.Y + this.Length))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
