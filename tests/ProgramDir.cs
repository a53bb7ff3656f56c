using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The parts keep static state (the connection, the open project), so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main program finds its data files beside Application.ExecutablePath, which under the test
/// host is the host's own folder. A test that needs them calls Run at its start: the test is then
/// run again in a child process started from Tests.exe in the output folder, beside LorbeRex.exe
/// and its data files, and Run returns true there.
/// </summary>
public static class ProgramDir
{
    public static bool Run(object test, string method)
    {
        if (Path.GetDirectoryName(Application.ExecutablePath).TrimEnd('/', '\\') == AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'))
            return true;
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests.exe") + "\" " + test.GetType().FullName + " " + method)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
        };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process child = Process.Start(start))
        {
            var output = child.StandardOutput.ReadToEndAsync();
            var errors = child.StandardError.ReadToEndAsync();
            bool ended = child.WaitForExit(120000);
            if (!ended)
                child.Kill();
            Assert.True(ended && child.ExitCode == 0, output.Result + errors.Result);
        }
        return false;
    }

    [STAThread]
    public static int Main(string[] args)
    {
        Type type = Assembly.GetExecutingAssembly().GetType(args[0]);
        object test = Activator.CreateInstance(type);
        try
        {
            type.GetMethod(args[1]).Invoke(test, null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
            return 1;
        }
        finally
        {
            (test as IDisposable)?.Dispose();
        }
    }
}
