/*
 * Attributes that give a member a string name; HybridViewAttribute takes all of its behaviour from
 * HybridMethodAttribute.
 */
using System;

namespace LanlaLix
{
    public class HybridViewAttribute : HybridMethodAttribute
    {
        public HybridViewAttribute(string name) : base(name)
        {
        }
    }

    /// <summary>
    /// Name is set in the constructor and can be changed later.
    /// </summary>
    public class HybridMethodAttribute : Attribute
    {
        public string Name { get; set; }

        public HybridMethodAttribute(string name)
        {
            Name = name;
        }
    }
}
