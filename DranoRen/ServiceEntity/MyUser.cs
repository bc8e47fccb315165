namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 当前登录用户
    /// </summary>
    public class MyUser
    {
        public MyUser()
        { }

        public string UserName { get; set; }
        public string Password { get; set; }
        public string CompanyName { get; set; }
        public string PeopleName { get; set; }
        public string TelephoneNum { get; set; }
        public string Email { get; set; }
        public string CompanyAddress { get; set; }
        /// <summary>
        /// 经销商
        /// </summary>
        public string Dealer { get; set; }

        /// <summary>
        /// Starts as an empty UserPotency (no rights), so the rights can be read before logon.
        /// </summary>
        private UserPotency _potency = new UserPotency();
        /// <summary>
        /// 用户权限
        /// </summary>
        public UserPotency Potency
        {
            get { return _potency; }
            set { _potency = value; }
        }

        /// <summary>
        /// 登录状态：EnumLoginReturn.SUCCESS 表示已登录；0 为未登录
        /// </summary>
        public int States { get; set; }
    }
}
