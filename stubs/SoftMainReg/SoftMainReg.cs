// Stand-in for SoftMainReg, the maker's registration-number component, which is not part of this
// repository. It replaces only what LocalSetting.GetRegCode, FrmRegister and LoginHelper call:
// GetMMNum() gives this machine's code (derived from the machine name); GetRNum() and GetRMNum()
// give no registration number at all (null), so no entered or stored code ever matches and the
// registration check never passes.
using System;
using System.Security.Cryptography;
using System.Text;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 机器码/注册码
    /// </summary>
    public class SoftMainReg
    {
        /// <summary>
        /// 本机机器码：机器名的MD5，16位十六进制分4组，例如 1A2B-3C4D-5E6F-7A8B
        /// </summary>
        public string GetMMNum()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
            }
        }

        /// <summary>
        /// 注册码：本替代件不计算注册码，返回null(与任何注册码都不相等)
        /// </summary>
        public string GetRNum()
        {
            return null;
        }

        /// <summary>
        /// 机器码对应的注册码：本替代件不计算注册码，返回null(与任何注册码都不相等)
        /// </summary>
        public string GetRMNum()
        {
            return null;
        }
    }
}
