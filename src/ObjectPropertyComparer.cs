using System;
using System.Collections;
using System.ComponentModel;

namespace DalbeLix
{
    /// <summary>
    /// Compares two objects by the value of one of their properties, as used to sort bound lists.
    /// </summary>
    public class ObjectPropertyComparer : IComparer
    {
        private readonly string propertyName;

        public ObjectPropertyComparer(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public int Compare(object x, object y)
        {
            object a = TypeDescriptor.GetProperties(x)[propertyName].GetValue(x);
            object b = TypeDescriptor.GetProperties(y)[propertyName].GetValue(y);
            return Comparer.Default.Compare(a, b);
        }
    }
}
