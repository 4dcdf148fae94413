/*
 * Turns command-line words into a two-level list. A word starting with '-' or '\' opens an
 * Argument whose name is its second character and whose value is the rest of the word. Each
 * following plain word becomes a name=value child of the latest such Argument.
 */
using System;
using System.Collections.Generic;

namespace WSMeter
{
    class Argument
    {
        public string Name;
        public string Value;
        public List<Argument> Arguments = new List<Argument>();
    }

    class ArgumentParser
    {
        private string[] arglist;

        public List<Argument> Arguments = new List<Argument>();

        public ArgumentParser(string[] args)
        {
            arglist = args;
            Parse();
        }

        public int Count
        {
            get
            {
                return arglist.Length;
            }
        }

        private void Parse()
        {
            // Stays null until the first switch, so plain words that come before any switch are
            // dropped.
            Argument lastarg = null;
            foreach (string s in arglist)
            {
                // For example, "-p5554" gives the name "p" and the value "5554".
                if (s[0] == '-' || s[0] == '\\')
                {
                    lastarg = new Argument();
                    lastarg.Name = Convert.ToString(s[1]);
                    lastarg.Value = s.Substring(2);
                    Arguments.Add(lastarg);
                }
                else if (lastarg != null)
                {
                    string Name, Value;
                    int I = s.IndexOf('=');
                    // Without '=' the whole word is the name and the value is empty; "mode=fast"
                    // splits at the first '=' into "mode" and "fast".
                    if (I < 0)
                    {
                        Name = s;
                        Value = "";
                    }
                    else
                    {
                        Name = s.Substring(0, I);
                        Value = s.Substring(I + 1);
                    }
                    Argument arg = new Argument();
                    arg.Name = Name;
                    arg.Value = Value;
                    lastarg.Arguments.Add(arg);
                }
            }
        }
    }

}
