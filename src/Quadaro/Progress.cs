/*
 * Sets a ProgressBar's Value or Maximum from any thread by routing the change through
 * Control.Invoke, which runs it on the thread that owns the bar.
 */
using System;
using System.Windows.Forms;

namespace Quadaro
{
    internal static class Progress
    {
        public static void Update(ref ProgressBar Bar, int Value)
        {
            object[] o = { Bar, Value };
            // Invoke passes the array elements as the delegate's arguments: Bar to the ref
            // parameter and the int second.
            Bar.Invoke(new InvokeCallBack(InvokeValue), o);
        }

        public static void InvokeValue(ref ProgressBar Bar, int Value)
        {
            Bar.Value = Value;
        }

        public static void Maximum(ref ProgressBar Bar, int Max)
        {
            object[] o = { Bar, Max };
            Bar.Invoke(new InvokeMaximumCallBack(InvokeMaximum), o);
        }

        public static void InvokeMaximum(ref ProgressBar Bar, int Max)
        {
            Bar.Maximum = Max;
        }

        public delegate void InvokeCallBack(ref ProgressBar Bar, int Value);
        public delegate void InvokeMaximumCallBack(ref ProgressBar Bar, int Max);
    }
}
