using System;
using System.Drawing;
using System.IO;

namespace GarsaLin.Properties
{
    /// <summary>
    /// 图片资源。Each image is read from the images folder beside the exe, a new Bitmap on every
    /// get, as a resource file would give.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap GetImage(string name)
        {
            return new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", name + ".png"));
        }

        /// <summary>
        /// 按钮背景
        /// </summary>
        internal static Bitmap button
        {
            get { return GetImage("button"); }
        }

        /// <summary>
        /// 登录界面的横幅
        /// </summary>
        internal static Bitmap 登录
        {
            get { return GetImage("登录"); }
        }
    }
}
