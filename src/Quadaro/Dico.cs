/*
 * Stores items in a dictionary keyed by name, Head and Checksum, and lists every holder of each
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Quadaro
{
    internal static class Dico
    {
        public static bool Add(ref Dictionary<string, ArrayList> Collector, String Character, String Name, uint Head, uint Checksum)
        {
            // An empty name, or a zero Head or Checksum, adds nothing and returns false.
            if (Name != "" && Head != 0 && Checksum != 0)
            {
                // The key is the Base64 of the joined text, so Ring, 12 and 5 encode "Ring125".
                var Key = Hexadecimal.HexKey(Name + Head.ToString() + Checksum.ToString());

                if (!Collector.ContainsKey(Key))
                {
                    // Index 0 holds the name, 1 the Head, 2 the Checksum, and holders start at
                    // index 3.
                    var List = new ArrayList();

                    List.Add(Name);
                    List.Add(Head.ToString());
                    List.Add(Checksum.ToString());
                    List.Add(Character);

                    Collector.Add(Key, List);
                    return true;
                }
                else
                {
                    // A known key returns false and gains each holder only once.
                    if (!Collector[Key].Contains(Character))
                    {
                        Collector[Key].Add(Character);
                    }
                }
            }
            return false;
        }
    }
}
