using System.Runtime.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 调用者信息（GetUserLogTime 的参数）
    /// </summary>
    [DataContract]
    public class CallerUser
    {
    }
}
