/*
 * Entry point that runs the same service class either as a Windows service or, when started
 * interactively, as a console program. In console mode it first refuses to start if a named mutex
 * shows another console instance, or if the installed service is running or starting. It then
 * starts the service, waits for Enter and stops it.
 */
using LogLib;
using System;
using System.Threading;
using System.ServiceProcess;
using System.Configuration.Install;

using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

namespace UPE100Service
{
    static class Program
    {
        private static Mutex m_Mutex;
        private static string ServiceName = "V-UPE-Service";

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        static void Main()
        {
            // Mono's service host names the exe folder without a trailing separator, while every
            // file here is opened as BaseDirectory + name: the domain's setup gets the separator.
            string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
            // SetupInformationNoCopy is a non-public AppDomain property; where it does not exist
            // the lookup returns null and the base directory is left unchanged.
            var SetupProperty = typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (!BaseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) && SetupProperty != null)
            {
                ((AppDomainSetup)SetupProperty.GetValue(AppDomain.CurrentDomain)).ApplicationBase = BaseDir + System.IO.Path.DirectorySeparatorChar;
            }

            if (Environment.UserInteractive)
            {
                // 先確認是否已有程式在執行中
                bool Created;
                // The mutex is named after the service. Created comes back false when another
                // process already created it. The static field keeps the mutex alive for the whole
                // run.
                Program.m_Mutex = new Mutex(false, Program.ServiceName, out Created);
                if (!Created)
                {
                    MessageBox.Show(Program.ServiceName + " (Console Mode) is running and is not allowed to be executed again.", Program.ServiceName);
                    return;
                }
                // A service that is Running or StartPending also blocks console mode, so the two
                // modes never run side by side.
                if (IsServiceRunning())
                {
                    MessageBox.Show(Program.ServiceName + " (Service Mode) is running and is not allowed to be executed again.", Program.ServiceName);
                    return;
                }

                // Logging is set up only after both single-instance checks pass.
                Log.Init();

                //'讀入參數
                string[] args = System.Environment.GetCommandLineArgs();

                //'服務開始
                var service = new UPE100Service();
                service.StartService(args);

                // Blocks until Enter is pressed; initialisation carries on meanwhile on the thread
                // that OnStart started.
                Console.ReadLine();

                //'服務結束
                service.StopService();
            }
            else
            {
                // In service mode the mutex and service checks are skipped, and logging is set up
                // before ServiceBase.Run so that OnStart can log.
                Log.Init();
                Log.Info("Service Start");
                // More than one service can be defined and run in process
                ServiceBase.Run(new ServiceBase[] { new UPE100Service() });
            }
        }

        /// <summary>
        /// Scans every installed service for this exact name. Only Running and StartPending count
        /// as running; stopped, paused and other pending states do not.
        /// </summary>
        private static bool IsServiceRunning()
        {
            //check whether the service is running
            foreach (ServiceController sc in ServiceController.GetServices())
            {
                if (sc.ServiceName == Program.ServiceName)
                {
                    if (sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.StartPending)
                        return true;
                }
            }
            return false;
        }
    }
}
