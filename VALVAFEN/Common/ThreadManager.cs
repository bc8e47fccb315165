/*
 * Holds a single Thread reference in a static field, shared by every caller through a static
 * property; the instance constructor does nothing.
 */
using System.Threading;

namespace VALVAFEN.Common
{
    public class ThreadManager
    {
        public ThreadManager()
        {

        }
        /// <summary>
        /// 欢迎界面线程
        /// </summary>
        static Thread threadWelcomeScreen;
        public static Thread ThreadWelcomeScreen
        {
            get { return ThreadManager.threadWelcomeScreen; }
            set { ThreadManager.threadWelcomeScreen = value; }
        }
    }
}
