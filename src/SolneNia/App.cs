/*
 * Declares two attributes with no behaviour of their own: one carries no data, and the other holds
 * a single boolean that its constructor sets.
 */
using System;

namespace SolneNia
{
    public class ExpandableObjectAttribute : Attribute
    {
        public ExpandableObjectAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public class BrowsableAttribute : Attribute
    {
        public bool Browsable{ get; set; }

        public BrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }   
    }
}
