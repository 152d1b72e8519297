/*
 * Sets the priority class of an existing process, chosen by the id in the first argument, to the
 * mode in the second argument, prints the outcome, then waits the optional third argument in
 * milliseconds (default 1000) before exiting.
 */
using System;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            int pid = int.Parse(args[0].Trim());
            // Upper-casing makes the mode case-insensitive, so "high" matches HIGH.
            string mode = args[1].ToUpper().Trim();
            int interval = 1000;
            if (args.Length > 2)
            {
                interval = int.Parse(args[2].Trim());
            }
            // Any unrecognized mode keeps this Normal default, so "LOW" sets Normal.
            System.Diagnostics.ProcessPriorityClass classType = System.Diagnostics.ProcessPriorityClass.Normal;
            if (mode.Equals("HIGH"))
            {
                classType = System.Diagnostics.ProcessPriorityClass.High;
            }
            else if (mode.Equals("NORMAL"))
            {
                classType = System.Diagnostics.ProcessPriorityClass.Normal;
            }
            else if (mode.Equals("ABOVE_NORMAL") || mode.Equals("ABOVENORMAL"))
            {
                classType = System.Diagnostics.ProcessPriorityClass.AboveNormal;
            }
            else if (mode.Equals("REALTIME"))
            {
                classType = System.Diagnostics.ProcessPriorityClass.RealTime;
            }
            // GetProcessById throws if no process has that id, so nothing is printed.
            using (System.Diagnostics.Process existingProcess = System.Diagnostics.Process.GetProcessById(pid))
            {
                existingProcess.PriorityClass = classType;
            }
            Console.WriteLine("Set Process Priority: " + classType.ToString() + " of pid:" + pid.ToString());
            System.Threading.Thread.Sleep(interval);
        }
    }
}
