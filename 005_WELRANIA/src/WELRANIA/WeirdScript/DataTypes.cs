/*
 * Byte enums for system call kinds and literal types. In LiteralType, members without a value
 * continue from the previous one: ULong follows Long=7 and becomes 8, and Bool follows Double=10
 * and becomes 11.
 */
using System;

namespace WELRANIA.WeirdScript
{
    public enum SystemCall : byte
    {
        None,
        Sleep,
        MTTask,
        Lock,
        Unlock
    }

    public enum LiteralType : byte
    {
        /// <summary>
        /// Explicit numbers fix these bytes, so members can be reordered without changing existing
        /// data.
        /// </summary>
        Null = 0,

        //Misc
        Int = 5,
        Long = 7,
        ULong,
        Double = 10,
        //继续留着bool的标记，不会影响二进制兼容性
        Bool,

        String = 13,
    }
}
