using System.Drawing;

namespace VALVAFEN.Draw
{
    public class DrawRhombus:DrawBase
    {
        public DrawRhombus()
        {

        }

        public override void Init()
        {
        }

        public override bool IsChoose(int X, int Y)
        {
            //以对角线0-2将菱形分为两个三角形，计算点是否在其中一个三角形内部

            Point mPoint = new Point(X, Y);
            
            // The triangle on one side of diagonal 0-2 and the three sub-triangles the point makes
            // with its sides. Areas come from cross products, so they are exact halves of whole
            // numbers and the comparison below needs no tolerance.
            float sArea = GetTriangleArea(AllPoint[0], AllPoint[2], AllPoint[3]);
            float s1 = GetTriangleArea(mPoint, AllPoint[0], AllPoint[3]);
            float s2 = GetTriangleArea(mPoint, AllPoint[0], AllPoint[2]);
            float s3 = GetTriangleArea(mPoint, AllPoint[2], AllPoint[3]);
            
            // A point inside a triangle makes the three sub-triangle areas sum to the triangle's
            // area; outside, the sum is larger.
            if (sArea >= (s1 + s2 + s3))
                return true;
            else
            {
                // This tests the other triangle, formed by points 0, 1 and 2 on the opposite side
                // of diagonal 0-2.
                sArea = GetTriangleArea(AllPoint[0], AllPoint[1], AllPoint[2]);
                s1 = GetTriangleArea(mPoint, AllPoint[0], AllPoint[1]);
                s2 = GetTriangleArea(mPoint, AllPoint[1], AllPoint[2]);
                s3 = GetTriangleArea(mPoint, AllPoint[0], AllPoint[2]);
                if (sArea >= (s1 + s2 + s3))
                    return true;
                else
                    return false;
            }
            
        }

        private static float GetTriangleArea(Point a, Point b, Point c)
        {
            return System.Math.Abs((long)(b.X - a.X) * (c.Y - a.Y) - (long)(b.Y - a.Y) * (c.X - a.X)) / 2f;
        }
    }
}
