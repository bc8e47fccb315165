using System;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 客户信息，成员与ThePerson相同
    /// </summary>
    [Serializable]
    public class CustomInf : ThePerson
    {
    }
}
