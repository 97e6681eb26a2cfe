/*
 * Declares four attribute types whose constructors accept a description, a category name and
 * order, or item types, and keep none of them for later reading.
 */
using System;

namespace SolneNia
{
    public class DescriptionAttribute : Attribute {
        public DescriptionAttribute(string desc) { }
    }
    public class CategoryOrderAttribute : Attribute
    {
        public CategoryOrderAttribute(string name, int order) { }
    }
    public class CategoryAttribute : Attribute
    {
        public CategoryAttribute(string name)
        {

        }
    }
    public class NewItemTypesAttribute : Attribute
    {
        public NewItemTypesAttribute(params Type[] types) { }
    }
}
