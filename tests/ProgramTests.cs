/*
 * Runs the console program's entry point in-process, checking that each mode string sets a child
 * process's priority class and prints a matching line, and that bad arguments raise specific
 * exceptions.
 */
using System;
using Xunit;

namespace ConsoleApp1.Tests
{
    public class ProgramTests
    {
        static void Run(params string[] args)
        {
            // DoNotWrapExceptions lets the program's own exception reach Assert.Throws rather than
            // a TargetInvocationException.
            System.Reflection.Assembly.Load("ConsoleApp1").EntryPoint.Invoke(null, System.Reflection.BindingFlags.DoNotWrapExceptions, null, new object[] { args }, null);
        }

        [Fact]
        public void SetsThePriorityClassOfEachMode()
        {
            System.Diagnostics.Process child = System.Diagnostics.Process.Start("sleep", "30");
            try
            {
                // Pairs of mode argument and expected class name that vary case and padding;
                // "idle" is expected to read back as Normal.
                string[] modesAndClasses = { "high", "High", "NORMAL", "Normal", "above_normal ", "AboveNormal", "REALTIME", "RealTime", "AboveNormal", "AboveNormal", "idle", "Normal" };
                for (int i = 0; i < modesAndClasses.Length; i += 2)
                {
                    System.IO.StringWriter output = new System.IO.StringWriter();
                    Console.SetOut(output);
                    Run(" " + child.Id, modesAndClasses[i], "0");
                    // Refresh drops cached process data so PriorityClass reads the new value.
                    child.Refresh();
                    Assert.Equal(modesAndClasses[i + 1], child.PriorityClass.ToString());
                    Assert.Equal("Set Process Priority: " + modesAndClasses[i + 1] + " of pid:" + child.Id + Environment.NewLine, output.ToString());
                }
            }
            finally
            {
                child.Kill();
            }
        }

        [Fact]
        public void ThrowsOnBadArguments()
        {
            // One argument should fail on indexing, a non-numeric pid on parsing, and pid
            // int.MaxValue with ArgumentException.
            Assert.Throws<IndexOutOfRangeException>(() => Run("1"));
            Assert.Throws<FormatException>(() => Run("one", "HIGH", "0"));
            Assert.Throws<ArgumentException>(() => Run(int.MaxValue.ToString(), "HIGH", "0"));
        }
    }
}
