/*
 * Holds a right triangle for the drawing code and decides whether a mouse point selects it. Init
 * fills the shape's points through DrawUtil, and IsChoose then uses only the first three entries
 * of AllPoint as the vertices. The test computes, for each edge, which side of it the point lies
 * on; the point is inside when no two edges disagree.
 */
using System.Drawing;

namespace VALVAFEN.Draw
{
    /// <summary>
    /// 绘制直角三角形所需的数据
    /// </summary>
    public class DrawTriangle : DrawBase
    {
        #region 字段或属性
        private TriangleFormEnum _triangleForm = TriangleFormEnum.None;
        /// <summary>
        /// 直角所在的方位
        /// </summary>
        public TriangleFormEnum TriangleForm
        {
            get { return _triangleForm; }
            set { _triangleForm = value; }
        }
        #endregion

        #region 构造函数
        public DrawTriangle()
        {
            this.DrawFormType = DrawFormTypeEnum.Triangle;
        }
        #endregion

        #region 函数
        /// <summary>
        /// 初始化函数
        /// </summary>
        public override void Init()
        {
            // IsChoose returns false until AllPoint has at least three entries, so Init must run
            // before hit testing.
            DrawUtil.SetPointList(this);
        }

        /// <summary>
        /// 判断某个图像是否被选中（点在三角形内或边上）
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        /// <returns></returns>
        public override bool IsChoose(int X, int Y)
        {
            if (this.AllPoint.Count < 3)
            {
                return false;
            }
            Point p = new Point(X, Y);
            // Each cross product is positive on one side of an edge, negative on the other and
            // zero on it. For vertices (0,0), (10,0), (0,10): point (2,2) gives 20, 60, 20, all
            // positive, so it is inside; point (8,8) gives 80, -60, 20, mixed, so it is outside.
            long d1 = Cross(this.AllPoint[0], this.AllPoint[1], p);
            long d2 = Cross(this.AllPoint[1], this.AllPoint[2], p);
            long d3 = Cross(this.AllPoint[2], this.AllPoint[0], p);
            bool hasNeg = d1 < 0 || d2 < 0 || d3 < 0;
            bool hasPos = d1 > 0 || d2 > 0 || d3 > 0;
            //三个叉积同号（或为0）时点在三角形内
            return !(hasNeg && hasPos);
        }

        /// <summary>
        /// 向量AB与AP的叉积
        /// </summary>
        private static long Cross(Point a, Point b, Point p)
        {
            // The casts to long make the products in 64 bits: coordinate differences near 50000
            // would give products around 2.5e9, past int's range.
            return (long)(b.X - a.X) * (p.Y - a.Y) - (long)(b.Y - a.Y) * (p.X - a.X);
        }
        #endregion
    }
}
