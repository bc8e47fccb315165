/*
 * Names the three positions a connection point can take on a unit: one entrance and two exits.
 */
namespace VALVAFEN.ACSystem
{
    public class myEnumerator
    {
        /// <summary>
        /// 连接点在部件对象中的描述（ConnectPoint.Position）
        /// </summary>
        public enum ConnectPointenumerator
        {
            entrance,
            exit_first,
            exit_second
        }
    }
}
