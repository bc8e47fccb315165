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
            
            // Half of Length times Width is the rhombus area when these are its diagonals, for
            // example 10 by 6 gives 30.
            float sArea = Length * Width / 2;
            float s1 = DrawUtil.GetLenghtByTwoPoint(this.AllPoint[0], this.AllPoint[3]) * DrawUtil.GetPointToStraight(mPoint, AllPoint[0], AllPoint[3]) / 2;
            float s2 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[2]) * DrawUtil.GetPointToStraight(mPoint, AllPoint[0], AllPoint[2]) / 2;
            float s3 = DrawUtil.GetLenghtByTwoPoint(AllPoint[2], AllPoint[3]) * DrawUtil.GetPointToStraight(mPoint, AllPoint[2], AllPoint[3]) / 2;
            
            // A point inside a triangle makes the three sub-triangle areas sum to the triangle's
            // area; outside, the sum is larger. Comparing with the whole rhombus area rather than
            // the triangle's accepts some points outside.
            if (sArea >= (s1 + s2 + s3))
                return true;
            else
            {
                // This tests the other triangle, formed by points 0, 1 and 2 on the opposite side
                // of diagonal 0-2.
                s1 = DrawUtil.GetLenghtByTwoPoint(this.AllPoint[0], this.AllPoint[1]) * DrawUtil.GetPointToStraight(mPoint, AllPoint[0], AllPoint[1])/2;
                s2 =DrawUtil.GetLenghtByTwoPoint(AllPoint[1], AllPoint[2]) *  DrawUtil.GetPointToStraight(mPoint, AllPoint[1], AllPoint[2]) / 2;
                s3 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[2]) * DrawUtil.GetPointToStraight(mPoint, AllPoint[0], AllPoint[2]) / 2;
                if (sArea >= (s1 + s2 + s3))
                    return true;
                else
                    return false;
            }
            
        }
    }
}
