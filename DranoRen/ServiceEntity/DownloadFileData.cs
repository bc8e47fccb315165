/*
 * Streamed download message: the GUID and extension go as must-understand SOAP headers, and the
 * file bytes as the single body member.
 */
using System.IO;
using System.ServiceModel;

namespace DranoRen.ServiceEntity
{
    [MessageContract]
    public class DownloadFileData
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileGUID;
        [MessageHeader(MustUnderstand = true)]
        public string Extension;
        [MessageBodyMember(Order = 1)]
        public Stream FileData;
    }
}
