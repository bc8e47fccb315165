/*
 * Static helpers that load room, door, window and gallery pictures from files under the
 * application's startup folder, and resize or rotate images. Room pictures are chosen by a shape
 * enum; for L-shaped and triangular rooms, a numeric value is also appended to the file name. Each
 * load calls Image.FromFile again, so every call returns a new Image, and the file stays locked
 * while that Image lives. Unmatched types return null, while a missing file makes Image.FromFile
 * throw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VALVAFEN.Draw;

namespace VALVAFEN.Room
{
    public class ImgUtil
    {
        /// <summary>
        /// 根据不同类型返回绘制基类所对应的图片
        /// </summary>
        /// <param name="drawBase"></param>
        /// <returns></returns>
        public static Image GetDrawBaseImg(DrawBase drawBase)
        {
            Image img=null;
            // The triangle picture depends on TriangleForm, read by casting to DrawTriangle; a
            // Triangle-typed DrawBase that is not a DrawTriangle throws InvalidCastException, and
            // an unmatched corner leaves null.
            if (drawBase.DrawFormType == DrawFormTypeEnum.Rectangle)
            {
                img = Image.FromFile(GetExePath() + "RectangleRoom.JPG");
            }
            else if (drawBase.DrawFormType == DrawFormTypeEnum.Triangle)
            {
                // Corner to file: BR gives TriangleRoom1, BL gives 2, TR gives 3 and TL gives 4.
                if (((DrawTriangle)drawBase).TriangleForm == TriangleFormEnum.BR)
                {
                    img = Image.FromFile(GetExePath() + "TriangleRoom1.JPG");
                }
                else if (((DrawTriangle)drawBase).TriangleForm == TriangleFormEnum.BL)
                {
                    img = Image.FromFile(GetExePath() + "TriangleRoom2.JPG");
                }
                else if (((DrawTriangle)drawBase).TriangleForm == TriangleFormEnum.TR)
                {
                    img = Image.FromFile(GetExePath() + "TriangleRoom3.JPG");
                }
                else if (((DrawTriangle)drawBase).TriangleForm == TriangleFormEnum.TL)
                {
                    img = Image.FromFile(GetExePath() + "TriangleRoom4.JPG");
                }
            }
            else
            { 
            
            }

            return img;
        }
        /// <summary>
        /// 根据房间类型返回不同的图片
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Image GetImgByRoomType(RoomTypeEnum type,int tag=0)
        {
            Image img = null;
            if (type==RoomTypeEnum.Rectangle)
            {
                img = Image.FromFile(GetExePath() + "RectangleRoom.JPG");
            }
            else if (type==RoomTypeEnum.LForm)
            {
                // tag picks the variant, for example tag 2 loads images/LForm2.JPG, and the
                // default 0 loads LForm0.JPG.
                string path=GetExePath() + "LForm";
                path+=tag.ToString()+".JPG";
                img = Image.FromFile(path);
            }
            else if (type==RoomTypeEnum.Rhombus)
            {
                img = Image.FromFile(GetExePath() + "RhombusRoom.JPG");
            }
            else if (type == RoomTypeEnum.Triangle)
            {
                // Unlike GetDrawBaseImg, the triangle file comes straight from tag, so tag 3 gives
                // TriangleRoom3.JPG.
                string path=GetExePath() + "TriangleRoom";
                path += tag.ToString() + ".JPG";
                img = Image.FromFile(path);
            }
            else 
            { 
            
            }

            return img;
        }
        /// <summary>
        /// 门图片
        /// </summary>
        /// <returns></returns>
        public static Image GetDoorImg()
        {
            return Image.FromFile(GetExePath() + "Door.JPG");
        }
        /// <summary>
        /// 窗图片
        /// </summary>
        /// <returns></returns>
        public static Image GetWindowImg()
        {
            return Image.FromFile(GetExePath() + "Window.JPG");
        }
        /// <summary>
        /// 缩略图片
        /// </summary>
        /// <param name="originalImage"></param>
        /// <param name="toWidth"></param>
        /// <param name="toHeight"></param>
        /// <returns></returns>
        public static Image ReduceImage(Image originalImage, int toWidth, int toHeight)
        { 
            // The new Bitmap uses the default 32bpp ARGB format whatever the source format is; a
            // width or height of zero or less makes the constructor throw.
            Image img = new Bitmap(toWidth, toHeight);
            using (Graphics graphics=Graphics.FromImage(img))
            {
                graphics.InterpolationMode = InterpolationMode.Default;
                // The whole source is stretched to fill the target, so aspect ratio is not kept:
                // an 800x600 source drawn into 100x100 is squeezed horizontally more than
                // vertically.
                graphics.DrawImage(originalImage, new System.Drawing.Rectangle(0, 0, toWidth, toHeight), new System.Drawing.Rectangle(0, 0, originalImage.Width, originalImage.Height), GraphicsUnit.Pixel);
                // The source is disposed here, so callers must not use the image they passed in
                // afterwards; pass a copy to keep it.
                originalImage.Dispose();
            }
            return img;

        }
        /// <summary>
        /// 画廊图片
        /// </summary>
        /// <returns></returns>
        public static Image GetGalleryImg(ShowTypeEnum type)
        {
            if (type == ShowTypeEnum.Room)
            {
                // Gallery pictures come from the skin folder rather than the images folder used by
                // the other loaders.
                return Image.FromFile(Application.StartupPath + @"/skin/RoomGallery.png");
            }
            else if (type==ShowTypeEnum.AC)
            {
                return Image.FromFile(Application.StartupPath + @"/skin/ACGallery.png");
            }
            else
                   return null;
        }

        private static string GetExePath()
        {
            // The path ends in a separator so file names can be appended directly.
            return Application.StartupPath + "/images/";
        }
        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="originalImage"></param>
        /// <param name="corner"></param>
        public static void OverturnImage(ref Image originalImage, int corner)
        {
            // Only 0, 90, 180 and 270 are recognised; any other angle, such as 45, leaves the
            // image unchanged. Rotation happens in place on the Image object, and the ref
            // parameter is never reassigned.
            if (corner==0)
            {
            }
            else if (corner==90)
            {
                // A 90 or 270 turn swaps Width and Height, so a 100x40 image becomes 40x100.
                originalImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (corner==180)
            {
                originalImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
            else if (corner==270)
            {
                originalImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else
            { 
            
            }
           
        }
    }
}
