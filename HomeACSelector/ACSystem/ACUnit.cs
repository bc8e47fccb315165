/*
 * Declares an empty serializable class with no members.
 */
using System;

namespace HomeACSelector.ACSystem
{
    [Serializable]
    public class ACUnit
    {
    }
}
