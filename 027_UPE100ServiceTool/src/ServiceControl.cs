/*
 * Registers, removes, starts and stops the Windows service named V-UPE-Service through the
 * ServiceProcess and Configuration.Install APIs. Install, Uninstall, Start and Stop each open
 * their own ServiceController and first check registration with IsServiceExisted. When the service
 * is not in a suitable state they throw an exception with a message instead of acting. Starting is
 * refused while a process named V-UPE_Service, with an underscore, is running, which the messages
 * call console mode. ConfigService offers a second way to register the running executable itself
 * with a /service argument.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;

namespace UPE100ServiceTool
{
    internal class ServiceControl
    {
        /// <summary>
        /// This single name is used both to look up the service and to register it in
        /// ConfigService.
        /// </summary>
        private static string ServiceName = "V-UPE-Service";
        /// <summary>
        /// Timeouts are in seconds and become milliseconds below, so 1000 * 30 = 30000 ms for a
        /// start and 5000 ms for a stop. WaitForStatus throws
        /// System.ServiceProcess.TimeoutException when the status is not reached in time.
        /// </summary>
        private static int StartTimeout_Sec = 30;
        private static int StopTimeout_Sec = 5;

        // 등록되어 있는지 판단
        public static bool IsServiceExisted()
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController controller in services)
            {
                // The comparison is exact and case-sensitive.
                if (controller.ServiceName == ServiceName)
                    return true;
            }

            return false;
        }

        // 서비스 등록 혹은 제거
        public static void ConfigService(bool install)
        {
            // Registers the service to run as LocalSystem with automatic start. The quotes around
            // the entry assembly path keep a path that contains spaces intact, and /service is
            // appended as the command-line argument of the registered service.
            var ti = new TransactedInstaller();

            var pi = new ServiceProcessInstaller();
            pi.Account = ServiceAccount.LocalSystem;
            ti.Installers.Add(pi);

            var si = new ServiceInstaller();
            si.ServiceName = ServiceName;
            si.StartType = ServiceStartMode.Automatic;
            ti.Installers.Add(si);

            ti.Context = new InstallContext();
            ti.Context.Parameters["assemblypath"] = "\"" + Assembly.GetEntryAssembly().Location + "\" /service";

            if (install == true)
                ti.Install(new Hashtable());
            else
                ti.Uninstall(null);
        }

        // 서비스 INSTALL
        public static void Install(string FilePath)
        {
            try
            {
                // The controller is created before the existence check, but its Status is read
                // only after IsServiceExisted returns true, since reading the status of a service
                // that does not exist throws.
                using (ServiceController controller = new ServiceController(ServiceName))
                {
                    // An already registered service always ends Install with an exception, and the
                    // message depends on whether it is running or start-pending.
                    if (IsServiceExisted())
                    {
                        if (controller.Status != ServiceControllerStatus.Running && controller.Status != ServiceControllerStatus.StartPending)
                        {
                            throw new Exception("The service (" + ServiceName + ") has been installed but has not yet started");
                        }
                        else
                        {
                            throw new Exception("The service (" + ServiceName + ") has been installed and has been started");
                        }
                    }

                    IDictionary myDictionary = new Hashtable();
                    AssemblyInstaller myAssemblyInstaller = new AssemblyInstaller();
                    try
                    {
                        myAssemblyInstaller.UseNewContext = true;
                        myAssemblyInstaller.Path = FilePath;
                        // Install and Commit share one state dictionary, and Commit runs only if
                        // Install did not throw.
                        myAssemblyInstaller.Install(myDictionary);
                        myAssemblyInstaller.Commit(myDictionary);

                        TimeSpan timeout = TimeSpan.FromMilliseconds(1000 * ServiceControl.StartTimeout_Sec);
                        // This check comes after the assembly was installed and committed, so a
                        // running console process leaves the service registered but not started.
                        if (IsRunning() == true)
                        {
                            throw new Exception(ServiceName + " (Console Mode) is running and is not allowed to be executed again.");
                        }
                        controller.Start();
                        controller.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    }
                    catch (Exception ex)
                    {
                        // The error is written to the console and then rethrown with its stack
                        // trace intact.
                        Console.WriteLine(ex.ToString());
                        throw;
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        // 서비스 UNINSTALL
        public static void Uninstall(string FilePath)
        {
            try
            {
                using (ServiceController controller = new ServiceController(ServiceName))
                {
                    if (IsServiceExisted())
                    {
                        IDictionary myDictionary = new Hashtable();
                        AssemblyInstaller myAssemblyInstaller = new AssemblyInstaller();

                        myAssemblyInstaller.UseNewContext = true;
                        myAssemblyInstaller.Path = FilePath;
                        // Uninstall is done on the assembly at FilePath whatever the service's
                        // current status is.
                        myAssemblyInstaller.Uninstall(myDictionary);
                        myAssemblyInstaller.Dispose();
                    }
                    else
                    {
                        throw new Exception("The service (" + ServiceName + ") is not installed and can not be uninstalled");
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        // 서비스 START
        public static void Start()
        {
            try
            {
                using (ServiceController controller = new ServiceController(ServiceName))
                {
                    if (IsServiceExisted())
                    {
                        // A start is attempted only from a state other than Running or
                        // StartPending, for example Stopped or Paused.
                        if (controller.Status != ServiceControllerStatus.Running && controller.Status != ServiceControllerStatus.StartPending)
                        {
                            if (IsRunning() == true)
                            {
                                throw new Exception(ServiceName + " (Console Mode) is running and is not allowed to be executed again.");
                            }
                            TimeSpan timeout = TimeSpan.FromMilliseconds(1000 * ServiceControl.StartTimeout_Sec);
                            // Waits up to 30 seconds for Running and throws if that state is not
                            // reached.
                            controller.Start();
                            controller.WaitForStatus(ServiceControllerStatus.Running, timeout);
                        }
                        else
                        {
                            throw new Exception("The service (" + ServiceName + ") has been started, can not start the service again");
                        }
                    }
                    else
                    {
                        throw new Exception("The service (" + ServiceName + ") is not installed and can not start the service");
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        // 서비스 STOP
        public static void Stop()
        {
            try
            {
                using (ServiceController controller = new ServiceController(ServiceName))
                {
                    if (IsServiceExisted())
                    {
                        // A stop is attempted in any state other than Stopped or StopPending, and
                        // the method waits up to 5 seconds for Stopped.
                        if (controller.Status != ServiceControllerStatus.Stopped && controller.Status != ServiceControllerStatus.StopPending)
                        {

                            TimeSpan timeout = TimeSpan.FromMilliseconds(1000 * ServiceControl.StopTimeout_Sec);
                            controller.Stop();
                            controller.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                        }
                        else
                        {
                            throw new Exception("The service (" + ServiceName + ") has been stopped, can not stop the service again");
                        }
                    }
                    else
                    {
                        throw new Exception("The service (" + ServiceName + ") is not installed and can not be stopped");
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including the not-installed and already-stopped cases above,
                // reaches the caller as a new Exception with no message and no inner exception.
                throw new Exception();
            }
        }

        // 서비스 실행 여부 (StartPending 도 실행 중으로 본다, 028 Program 과 같음)
        public static bool IsRunning_Service()
        {
            using (ServiceController controller = new ServiceController(ServiceName))
            {
                // The && short-circuits, so Status is not read for a service that is not
                // registered, and false is returned.
                return IsServiceExisted() && (controller.Status == ServiceControllerStatus.Running || controller.Status == ServiceControllerStatus.StartPending);
            }
        }

        public static bool IsRunning()
        {
            Process[] ps = Process.GetProcesses();
            foreach (Process p in ps)
            {
                // ProcessName has no ".exe" suffix. The comparison is exact and case-sensitive, so
                // any process with this name blocks a start. A process that has exited since the
                // listing has no name any more and is passed over.
                try
                {
                    if (p.ProcessName == "V-UPE_Service")
                    {
                        return true;
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            // false when no process in the snapshot has the exact name.
            return false;
        }
    }
}
