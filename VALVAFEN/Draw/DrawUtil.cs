/*
 * Holds geometry helpers for drawn shapes and a process-wide wall line setting. SetPointList fills
 * a shape's AllPoint list from its Origin, Length and Width, with Length along Y and Width along
 * X. The rectangle size getters read back from that list, so SetPointList must run first.
 * GetPointToStraight finds a point-to-segment distance from the three side lengths given by
 * GetLenghtByTwoPoint.
 */
using System;
using System.Drawing;


namespace VALVAFEN.Draw
{
	public class DrawUtil
	{
        /// <summary>
        /// Y span from point 0 to point 1, which SetPointList sets to Origin and Origin plus
        /// Length; needs at least two points in the list.
        /// </summary>
        public static int GetRectangleLenght(DrawRectangle rec)
        {
            return rec.AllPoint[1].Y - rec.AllPoint[0].Y;
        }
        /// <summary>
        /// Uses point 3, Origin plus Width along X, so all four corners must be present.
        /// </summary>
        public static int GetRectangleWidth(DrawRectangle rec)
        {
            return rec.AllPoint[3].X - rec.AllPoint[0].X;
        }

        public static void SetPointList(DrawRectangle rec)
        {
            // Cleared first so repeated calls rebuild instead of appending. Origin (10,20), Length
            // 30, Width 40 gives (10,20), (10,50), (50,50), (50,20).
            rec.AllPoint.Clear();
            rec.AllPoint.Add(rec.Origin);
            // The int casts truncate fractional sizes toward zero.
            rec.AllPoint.Add(new Point(rec.Origin.X, rec.Origin.Y + (int)(rec.Length)));
            rec.AllPoint.Add(new Point(rec.Origin.X + (int)(rec.Width), rec.Origin.Y + (int)(rec.Length)));
            rec.AllPoint.Add(new Point(rec.Origin.X + (int)(rec.Width), rec.Origin.Y));
        }

        public static void SetPointList(DrawTriangle tri)
        {
            // Each form stores the origin, a point Width away along X, then that point moved
            // Length along Y. BR and BL subtract Length from Y, BL and TL subtract Width from X,
            // and any other form leaves the list empty.
            tri.AllPoint.Clear();
            if (tri.TriangleForm == TriangleFormEnum.BR)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X + (int)(tri.Width), tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X + (int)(tri.Width), tri.Origin.Y - (int)(tri.Length)));
            }
            else if (tri.TriangleForm == TriangleFormEnum.BL)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X - (int)(tri.Width), tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X - (int)(tri.Width), tri.Origin.Y - (int)(tri.Length)));
            }
            else if (tri.TriangleForm == TriangleFormEnum.TR)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X + (int)(tri.Width), tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X + (int)(tri.Width), tri.Origin.Y + (int)(tri.Length)));
            }
            else if (tri.TriangleForm == TriangleFormEnum.TL)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X - (int)(tri.Width), tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X - (int)(tri.Width), tri.Origin.Y + (int)(tri.Length)));
            }
        }

        /// <summary>
        /// P点到线段P1P2的最短距离，如果垂足不在线段P1P2上，则取P到较近端点的距离；P与端点重合时距离为0
        /// </summary>
        /// <param name="p"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static float GetPointToStraight(Point p, Point p1, Point p2)
        {
            float distance = 0f;

            //P1P2之间的距离
            float A = GetLenghtByTwoPoint(p1, p2);
            //P与P1之间的距离
            float B = GetLenghtByTwoPoint(p1, p);
            //P与P2之间的距离
            float C = GetLenghtByTwoPoint(p2, p);
            //P与端点重合
            if (C <= 0.000001 || B <= 0.000001)
            {
                distance = 0;
                return distance;
            }
            // P1 and P2 coincide, so the segment is a single point and the distance is just P to
            // P1.
            if (A <= 0.000001)
            {
                distance = B;
                return distance;
            }

            // By the law of cosines, C² ≥ A²+B² means the angle at P1 is right or obtuse, so the
            // perpendicular foot lies beyond P1. P1 (0,0), P2 (10,0), P (-3,4) gives A=10, B=5,
            // C²=185 ≥ 125, so the distance is 5.
            if (C * C >= A * A + B * B)
            {
                distance = B;
                return distance;
            }
            // Mirror case: the foot lies beyond P2, so the nearest point is P2.
            if (B * B >= A * A + C * C)
            {
                distance = C;
                return distance;
            }
            //利用海伦公式求距离
            float p_mid = (A + B + C) / 2;//半周长
            float S = (float)Math.Sqrt(p_mid * (p_mid - A) * (p_mid - B) * (p_mid - C));//海伦公式求面积
            // Height over base A from the area. P (5,5) with P1 (0,0), P2 (10,0) gives
            // semi-perimeter ≈12.07, area 25, distance 2·25/10 = 5.
            distance = 2 * S / A;//返回点到线的距离（利用三角形面积公式求高）

            return distance;
        }

        /// <summary>
        /// 根据两点求直线距离
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static float GetLenghtByTwoPoint(Point p1, Point p2)
        {
            // Euclidean distance; the Abs calls do not change the squares. (0,0) to (3,4) gives 5.
            return (float)Math.Sqrt(Math.Abs((p1.X - p2.X)) * Math.Abs((p1.X - p2.X)) + (Math.Abs(p1.Y - p2.Y)) * Math.Abs(p1.Y - p2.Y));
        }
	}

    /// <summary>
    /// A single static wall line type shared by every caller, defaulting to Middle until
    /// SetWallLineType changes it.
    /// </summary>
    public class WallMarkType
    {
        /// <summary>
        /// 墙线类型
        /// </summary>
        private static DrawWallMarkEnum _wallineType = DrawWallMarkEnum.Middle;

        /// <summary>
        /// 设置墙线类型
        /// </summary>
        /// <param name="walline"></param>
        public static void SetWallLineType(DrawWallMarkEnum walline)
        {
            _wallineType = walline;
        }

        /// <summary>
        /// 获取墙线类型
        /// </summary>
        /// <returns></returns>
        public static DrawWallMarkEnum GetWallLineType()
        {
            return _wallineType;
        }
    }
}
