/*
 * Loads each image file once and returns the same Image instance for later requests with the same
 * path. When the file is missing, it falls back to a placeholder bitmap under the startup folder.
 * The cache is one static Hashtable, so returned images are shared by every caller and live for
 * the whole process.
 */
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
namespace GarsaLin.Common
{
    public class ImageBufferHelper
    {
        private static Hashtable _imgHash = new Hashtable();
        public static Image GetImageByKey(string strKey)  //key必须为文件中的绝对路径
        {
            Image img = null;
            // Matching is exact, case-sensitive string equality, so differently spelled paths to
            // one file are loaded and cached separately.
            foreach (DictionaryEntry k in _imgHash)
            {
                if (k.Key.ToString() == strKey)
                {
                    img = (Image)k.Value;
                    break;
                }
            }
            if (null == img)
            {
                if (File.Exists(strKey))
                {
                    img = Image.FromFile(strKey);
                    _imgHash.Add(strKey, img);
                }
                else
                {
                    string imagepath = Application.StartupPath + "/images/ToolImage/none.bmp";
                    if (_imgHash.ContainsKey(imagepath))
                    {
                        img = (Image)_imgHash[imagepath];
                    }
                    else
                    {
                        img=Image.FromFile(imagepath);
                        _imgHash.Add(imagepath, img);
                    }
                    
                }
            }
            return img;
        }
    }
}
