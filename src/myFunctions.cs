using System;

namespace DalbeLix
{
    /// <summary>
    /// Small conversions shared by the forms.
    /// </summary>
    public static class myFunctions
    {
        /// <summary>
        /// A Guid is returned as it is; anything else is read from its text, so a grid cell
        /// holding either form gives the same key.
        /// </summary>
        public static Guid ObjectToGuid(object value)
        {
            if (value is Guid)
                return (Guid)value;
            return new Guid(value.ToString());
        }
    }
}
