using System;
using System.Collections.Generic;
using System.Text;

namespace EasyEmailClassLibrary
{
    public class C_EmailAddressParser
    {
        /// <summary>
        /// The addresses of a To, Cc or Bcc box, split at ',' and ';'. A separator inside quotes
        /// belongs to the display name, so "Doe, John" &lt;john@example.test&gt; stays one address.
        /// Empty entries are dropped.
        /// </summary>
        public static List<string> Parse(string text)
        {
            List<string> addresses = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            foreach (char c in text ?? "")
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                if (!quoted && (c == ',' || c == ';'))
                {
                    Add(addresses, current);
                }
                else
                {
                    current.Append(c);
                }
            }
            Add(addresses, current);
            return addresses;
        }

        private static void Add(List<string> addresses, StringBuilder current)
        {
            string address = current.ToString().Trim();
            if (address.Length > 0)
            {
                addresses.Add(address);
            }
            current.Length = 0;
        }
    }
}
