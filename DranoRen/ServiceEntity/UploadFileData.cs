using System.IO;
using System.ServiceModel;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// Sent as a raw message like DownloadFileData: the stream is the only body member and the
    /// descriptive fields travel as headers.
    /// </summary>
    [MessageContract]
    public class UploadFileData
    {
        /// <summary>
        /// 服务器上的存放目录
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string FileFolder;
        [MessageHeader(MustUnderstand = true)]
        public string Extension;
        /// <summary>
        /// 工程信息（ProjectData 序列化后的 XML）
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string DataXML;
        [MessageBodyMember(Order = 1)]
        public Stream FileData;
    }
}
