/*
 * Splits "name=value" lines at the first '=' into a name and either a string or an integer value,
 * with a fallback when the line has no '='.
 */
using System;

namespace Extension.Parameter
{
    static class Parameter
    {
        public static string getParameterName(this string Line)
        {
            int I = Line.IndexOf("=");
            // An '=' at index 0 counts as absent, so "=5" gives the whole line as the name and the
            // default as the value.
            if (I>0)
            {
                return Line.Substring(0,I);
            }
            return Line;
        }

        public static string getStringValue(this string Line, string Default)
        {
            int I = Line.IndexOf("=");
            if (I>0)
            {
                return Line.Substring(I+1);
            }
            return Default;
        }

        public static int getIntegerValue(this string Line, int Default)
        {
            int I = Line.IndexOf("=");
            if (I>0)
            {
                return int.Parse(Line.Substring(I+1));
            }
            return Default;
        }
    }
        
}
