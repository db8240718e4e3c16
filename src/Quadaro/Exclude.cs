/*
 * Item returns true for names to skip: any name lacking Exclusive when it is set, otherwise any
 * name containing "potion", ignoring case.
 */
using System;

namespace Quadaro
{
    internal static class Exclude
    {
        public static String Exclusive = "";

        public static bool Item(String Name)
        {
            if (Exclusive != "")
            {
                return Name.ToLower().IndexOf(Exclusive.ToLower()) == -1;
            }
            return Name.ToLower().IndexOf("potion") != -1;

        }
    }
}
