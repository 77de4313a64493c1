/*
 * Picks a tweak by the first argument and runs its result action, or its reverse action when the
 * second argument is exactly "reverse". With no arguments or an unknown name it prints usage.
 */
using System;

namespace Win_10_Tweaker
{
    class Program
    {
        public static void Main(string[] args)
        {
            // Only the second argument is checked, and the match is case-sensitive, so "Reverse"
            // runs result.
            bool reverse = args.Length > 1 && args[1] == "reverse";
            switch (args.Length > 0 ? args[0] : "")
            {
                case "RemoveTelemetry":
                    (reverse ? (Action)RemoveTelemetry.reverse : RemoveTelemetry.result)();
                    break;
                case "DesktopCreateCMD":
                    (reverse ? (Action)DesktopCreateCMD.reverse : DesktopCreateCMD.result)();
                    break;
                case "DesktopCreateREG":
                    (reverse ? (Action)DesktopCreateREG.reverse : DesktopCreateREG.result)();
                    break;
                default:
                    Console.WriteLine("Usage: Win_10_Tweaker.exe RemoveTelemetry|DesktopCreateCMD|DesktopCreateREG [reverse]");
                    break;
            }
        }
    }
}
