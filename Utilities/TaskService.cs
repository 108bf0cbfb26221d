/*
 * Manages scheduled tasks by name through the schtasks command. Each call starts schtasks with no
 * window, drains its redirected output, waits for it to exit and returns the exit code. Only
 * IsTaskExist looks at that code.
 */
using System.Diagnostics;

namespace taltaVel.Utilities
{
    /// <summary>
    /// Scheduled tasks by name, through the Task Scheduler's schtasks command.
    /// </summary>
    public static class TaskService
    {
        public static bool IsTaskExist(string name)
        {
            // Exit code 0 means the query found the task; any other code counts as absent.
            return RunSchTasks("/Query /TN \"" + name + "\"") == 0;
        }

        public static void DeleteTask(string name)
        {
            // /F deletes without asking for confirmation.
            RunSchTasks("/Delete /TN \"" + name + "\" /F");
        }

        public static void CreateTask(string name, string xmlFile)
        {
            RunSchTasks("/Create /TN \"" + name + "\" /XML \"" + xmlFile + "\"");
        }

        private static int RunSchTasks(string arguments)
        {
            var startInfo = new ProcessStartInfo("schtasks", arguments)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(startInfo))
            {
                // Reading both redirected streams asynchronously keeps a full pipe buffer from
                // stalling schtasks while WaitForExit waits.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
