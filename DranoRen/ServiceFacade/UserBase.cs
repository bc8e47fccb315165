using DranoRen.ServiceEntity;

namespace DranoRen.ServiceFacade
{
    /// <summary>
    /// 当前用户
    /// </summary>
    public class UserBase
    {
        /// <summary>
        /// One instance from start-up; logon fills it in place (States stays 0 until logon
        /// succeeds).
        /// </summary>
        public static MyUser User = new MyUser();
    }
}
