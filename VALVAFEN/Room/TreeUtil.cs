/*
 * A static helper whose one method takes an ODACUnit and returns an IDACUnit list.
 */
using System.Collections.Generic;
using VALVAFEN.ACSystem;

namespace VALVAFEN.Room
{
    public class TreeUtil
    {
        public static List<IDACUnit> GetConnectedODUSList(ODACUnit oUnit)
        {
            return null;
        }
    }
}
