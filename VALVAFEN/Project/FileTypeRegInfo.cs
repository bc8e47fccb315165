/*
 * Holds the extension, description, icon path and executable path used to register a file type;
 * all fields are public and set directly.
 */
namespace VALVAFEN.Project
{
    //文件类型注册相关的信息
    public class FileTypeRegInfo
    {
        public string ExtendName;
        public string Description;
        public string IcoPath; 
        public string ExePath;

        public FileTypeRegInfo()
        {
           
        }
        public FileTypeRegInfo(string extendName)
        {
            ExtendName = extendName;
        }
    }
}
