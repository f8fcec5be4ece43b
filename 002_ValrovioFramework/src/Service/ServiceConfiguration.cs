using System;
using System.Runtime.InteropServices;

namespace Valrovio.Framework.Service
{

    /// <summary>
    /// The service configuration class represents a subset of the Win32 api
    /// that provides functions to change service settings for existing services
    /// as well as install new services.
    /// </summary>
    /// <example>
    /// The following is sample code showing how to call the s class
    ///
    /// try
    /// {
    /// 		//If the user wants to change the config...
    /// 	ServiceConfiguration sc = new ServiceConfiguration();
    /// 	bool blnChangeService = sc.ChangeService(ServiceConfiguration.ServiceControlType.ServiceNoChange,
    /// 		ServiceConfiguration.ServiceStartType.DemandStart, ServiceConfiguration.ServiceErrorType.ErrorNormal,
    /// 		lblFriendlyServiceName.Text, strStartName, strStartPass);
    /// }
    /// catch(Exception exc)
    /// {
    /// 	throw new Exception("Error changing service: " + exc.Message);
    /// }
    /// </example>
    public class ServiceConfiguration
    {
        /// <summary>
        /// Changes the configuration of an existing service on the current pc.
        /// </summary>
        /// <param name="servicecontroltype">enum ServiceControlType - specifies the existing service control type</param>
        /// <param name="servicestarttype">enum ServiceStartType - Specifies the start type for the service</param>
        /// <param name="serviceerrortype">enum ServiceErrorType - Specifies the service error type</param>
        /// <param name="strServiceName">string - Specifies the service name</param>
        /// <param name="strStartName">string - specifies the service account</param>
        /// <param name="strStartPass">string - specifies the services account password</param>
        public bool ChangeService(ServiceControlType servicecontroltype, ServiceStartType servicestarttype, ServiceErrorType serviceerrortype, string strServiceName, string strStartName, string strStartPass)
        {
            // Both the manager and the service are opened with full access. The process therefore
            // needs administrative rights, or a zero handle comes back and the method returns
            // false.
            try
            {
                IntPtr hSCManager = ServiceConfiguration.OpenSCManager(null, null, ServiceControlAccessRights.AllAccess);
                if (hSCManager == IntPtr.Zero)
                    return false;
                IntPtr hService = ServiceConfiguration.OpenService(hSCManager, strServiceName, ServiceControlAccessRights.AllAccess);
                if (hService == IntPtr.Zero)
                    return false;
                // The null path, group, dependencies and display name, with a zero tag pointer,
                // leave those settings unchanged. Only the type, start, error control, account and
                // password passed in are applied.
                bool blnChanged = ServiceConfiguration.ChangeServiceConfig(hService, servicecontroltype, servicestarttype, serviceerrortype, null, null, System.IntPtr.Zero, null, strStartName, strStartPass, null);
                return blnChanged;
            }
            catch(Exception exc)
            {
                // Exceptions are rethrown to the caller. A failed native call shows up as a false
                // return, not as an exception.
                throw exc;
            }
        }

        /// <summary>
        /// Installs a service on the current pc.
        /// </summary>
        /// <param name="strPath">string - Specifies the path of the executable</param>
        /// <param name="strServiceName">string - Specifies the service name</param>
        /// <param name="strDispName">string - Specifies the display name</param>
        /// <param name="strStartName">string - Specifies the start name</param>
        /// <param name="strStartPass">string - Specifies the start password</param>
        public bool InstallService(string strPath, string strServiceName, string strDispName, string strStartName, string strStartPass)
        {
            try
            {
                IntPtr hSCManager = ServiceConfiguration.OpenSCManager(null, null, ServiceControlAccessRights.AllAccess);
                if (hSCManager == IntPtr.Zero)
                    return false;
                // The new service runs in its own process, may interact with the desktop when it
                // runs under the local system account (no start name), starts
                // on demand and reports errors at the normal level. The requested access covers
                // creating the service and changing the boot configuration.
                ServiceControlType serviceType = strStartName == null ? ServiceControlType.OwnProcess | ServiceControlType.InteractiveProcess : ServiceControlType.OwnProcess;
                IntPtr hService = ServiceConfiguration.CreateService(hSCManager, strServiceName, strDispName, ServiceControlAccessRights.CreateService | ServiceControlAccessRights.ModifyBootConfig | ServiceControlAccessRights.StandardRightsRequired, serviceType, ServiceStartType.DemandStart, ServiceErrorType.ErrorNormal, strPath, null, null, null, strStartName, strStartPass);
                if (hService == IntPtr.Zero)
                {
                    // GetLastError must be read straight after the failed call, before any other
                    // native call overwrites it.
                    int err = GetLastError();
                    CloseServiceHandle(hService);
                    CloseServiceHandle(hSCManager);
                    return false;
                }
                else
                {
                    CloseServiceHandle(hService);
                    CloseServiceHandle(hSCManager);
                    // Returns true only when the service was created. The handles are closed in
                    // both branches.
                    return true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        #region External Members

        /// <summary>
        /// The CloseServiceHandle function
        /// closes a handle to a service control manager object.
        /// </summary>
        /// <param name="hSCObject">SC_HANDLE - Specifies the service control manager object handle to be closed</param>
        /// <returns>Non-zero if success; zero otherwise.</returns>
        [DllImport("advapi32.dll")]
        public static extern bool CloseServiceHandle(IntPtr hSCObject);

        /// <summary>
        /// The ChangeServiceConfig function
        /// changes the configuration parameters
        /// of a service.
        /// </summary>
        /// <param name="hService">SC_HANDLE - Specifies the service handle</param>
        /// <param name="dwServiceType">DWORD - Specifies the service type.</param>
        /// <param name="dwStartType">DWORD - Specifies when to start the service.</param>
        /// <param name="dwErrorControl">DWORD - Specifies the severity of the error if the service fails to start during boot.</param>
        /// <param name="lpBinaryPathName">LPCTSTR - Pointer to a null-terminated string that contains the fully qualified path to the service binary file.</param>
        /// <param name="lpLoadOrderGroup">LPCTSTR - Pointer to a null-terminated string that names the load ordering group.</param>
        /// <param name="lpdwTagId">LPDWORD - Pointer to a variable that receives a tag value that is unique in the group specified in the lpLoadOrderGroup parameter.</param>
        /// <param name="lpDependencies">LPCTSTR -Pointer to a double null-terminated array of null-separated names of services or load ordering groups that the system must start before this service.</param>
        /// <param name="lpServiceStartName">LPCTSTR - Pointer to a null-terminated string that specifies the name of the account under which the service should run.</param>
        /// <param name="lpPassword">LPCTSTR - Pointer to a null-terminated string that contains the password to the account name specified by the lpServiceStartName parameter.</param>
        /// <param name="lpDisplayName">LPCTSTR - Pointer to a null-terminated string that contains the display name.</param>
        /// <returns>Non-zero if success; zero otherwise.</returns>
        [DllImport("advapi32.dll")]
        public static extern bool ChangeServiceConfig(IntPtr hService, ServiceControlType dwServiceType,
            ServiceStartType startType, ServiceErrorType errorControl, string lpBinaryPathName,
            string lpLoadOrderGroup, IntPtr lpdwTagId,
            string lpDependencies, string lpServiceStartName, string lpPassword,
            string lpDisplayName);

        /// <summary>
        /// The CreateService function
        /// creates a service object
        /// and adds it to the specified service control manager database.
        /// </summary>
        /// <param name="hSCManager">SC_HANDLE - Specifies the handle to the service control manager database</param>
        /// <param name="serviceName">LPCTSTR - Pointer to null-terminated string containing the name of the service</param>
        /// <param name="displayName">LPCTSTR - Pointer to null-terminated string containing the display name</param>
        /// <param name="desiredAccess">DWORD - Specifies the access to the service. </param>
        /// <param name="serviceType">DWORD - Specifies the service type.</param>
        /// <param name="startType">DWORD - Specifies the start option</param>
        /// <param name="errorControl">DWORD - Specifies the severity of the error, and action taken, if this service fails to start.</param>
        /// <param name="pathName">LPCTSTR - Pointer to null-terminated string that names the binary file.</param>
        /// <param name="loadOrderGroup">LPCTSTR - Pointer to null-terminated string that names the load ordering group of which this service is a member.</param>
        /// <param name="tagId">LPDWORD - Pointer to a variable that receives a tag value that is unique in the group specified in the lpLoadOrderGroup parameter.</param>
        /// <param name="dependencies">LPTSTR - Pointer to a double null-terminated array of null-separated names of services or load ordering groups that the system must start before this service.</param>
        /// <param name="serviceStartName">LPCTSTR - Pointer to a null-terminated string that specifes the name of the account under wich the service should run.</param>
        /// <param name="password">LPCTSTR - Pointer to a null-terminated string that contains the password to the account name specified by the lpServiceStartName parameter.</param>
        /// <returns>Service Record (Handle or 0)</returns>
        [DllImport("advapi32.dll")]
        public static extern IntPtr CreateService(IntPtr hSCManager, string serviceName, string displayName,
            ServiceControlAccessRights desiredAccess, ServiceControlType serviceType, ServiceStartType startType,
            ServiceErrorType errorControl, string pathName, string loadOrderGroup, string tagId,
            string dependencies, string serviceStartName, string password);

        /// <summary>
        /// Returns the error code returned by the last function call
        /// that indicated failure.</summary>
        /// <returns>last thread error</returns>
        [DllImport("kernel32.dll")]
        public static extern int GetLastError();

        /// <summary>
        /// The LockServiceDatabase function
        /// locks the specified service control manager database.
        /// </summary>
        /// <param name="handle">SC_HANDLE - Specifies a service control manager database handle</param>
        /// <returns>Returns a lock handle to the service</returns>
        [DllImport("advapi32.dll")]
        public static extern IntPtr LockServiceDatabase(IntPtr handle);

        /// <summary>
        /// The OpenSCManager function
        /// establishes a connection to the service control manager
        /// on the specified computer and opens the specified
        /// service control managerdatabase.
        /// </summary>
        /// <param name="machineName">LPCTSTR - Pointer to a null-terminated string that specifies the name of the target computer.
        /// If the pointer is NULL, the function connects to the service controlmanager on the local computer.</param>
        /// <param name="databaseName">LPCTSTR - Pointer to a null-terminated string that specifies the name of the service controlmanager database to open.
        /// If the pointer is NULL, the SERVICES_ACTIVE_DATABASE database is opened by default.</param>
        /// <param name="desiredAccess">DWORD - Specifies the access to the service control manager.</param>
        /// <returns>Returns a service control manager database connection (handle) or zero for certain errors.</returns>
        [DllImport("advapi32.dll")]
        public static extern IntPtr OpenSCManager(string machineName, string databaseName, ServiceControlAccessRights desiredAccess);

        /// <summary>
        /// The OpenService function
        /// opens an existing service.
        /// </summary>
        /// <param name="hSCManager">SC_HANDLE - Specifies a handle to open service control manager</param>
        /// <param name="serviceName">LPCTSTR - Pointer to a null-terminated string that specifies the name of the service object to open.\</param>
        /// <param name="desiredAccess">DWORD - Specifies the access to the service.</param>
        /// <returns>Service Connection (handle) or 0 for certain errors.</returns>
        [DllImport("advapi32.dll")]
        public static extern IntPtr OpenService(IntPtr hSCManager, string serviceName, ServiceControlAccessRights desiredAccess);

        /// <summary>
        /// The UnlockServiceDatabase function
        /// unlocks the specified service control manager database.
        /// </summary>
        /// <param name="handle">LPVOID - Specifies the lock obtained by calling the LockServiceDatabase function</param>
        /// <returns>Non-zero if success; zero otherwise.</returns>
        [DllImport("advapi32.dll")]
        public static extern bool UnlockServiceDatabase(IntPtr handle);

        #endregion

        #region Enumarations
        /// <summary>
        /// The ServiceControlAccessRights enumeration
        /// holds flags used for the service control manager access.
        /// </summary>
        [Flags]
        public enum ServiceControlAccessRights : int
        {
            /// <summary>
            /// STANDARD_RIGHTS_REQUIRED
            /// </summary>
            StandardRightsRequired = 0xF0000,
            /// <summary>
            /// SC_MANAGER_CONNECT
            /// </summary>
            Connect = 0x00001,
            /// <summary>
            /// SC_MANAGER_CREATE_SERVICE
            /// </summary>
            CreateService = 0x00002,
            /// <summary>
            /// SC_MANAGER_ENUMERATE_SERVICE
            /// </summary>
            EnumerateService = 0x00004,
            /// <summary>
            /// SC_MANAGER_LOCK
            /// </summary>
            Lock = 0x00008,
            /// <summary>
            /// SC_MANAGER_QUERY_LOCK_STATUS
            /// </summary>
            QueryLockStatus = 0x00010,
            /// <summary>
            /// SC_MANAGER_MODIFY_BOOT_CONFIG
            /// </summary>
            ModifyBootConfig = 0x00020,
            /// <summary>
            /// SC_MANAGER_ALL_ACCESS
            /// </summary>
            AllAccess = 0xf003F
        };

        /// <summary>
        /// The ServiceControlType enumeration
        /// holds flags used for service types
        /// </summary>
        [Flags]
        public enum ServiceControlType : int
        {
            /// <summary>
            /// SERVICE_WIN32_OWN_PROCESS
            /// </summary>
            OwnProcess = 0x00000010,
            /// <summary>
            /// SERVICE_WIN32_SHARE_PROCESS
            /// </summary>
            ShareProcess = 0x00000020,
            /// <summary>
            /// SERVICE_KERNEL_DRIVER
            /// </summary>
            KernelDriver = 0x00000001,
            /// <summary>
            /// SERVICE_FILE_SYSTEM_DRIVER
            /// </summary>
            FileSystemDriver = 0x00000002,
            /// <summary>
            /// SERVICE_INTERACTIVE_PROCESS
            /// </summary>
            InteractiveProcess = 0x00000100,
            /// <summary>
            /// SERVICE_NO_CHANGE
            /// </summary>
            ServiceNoChange= -1,

        }

        /// <summary>
        /// The ServiceErrorType enumeration
        /// holds flags used to specify service error types.
        /// </summary>
        [Flags]
        public enum ServiceErrorType : int
        {
            /// <summary>
            /// SERVICE_ERROR_IGNORE
            /// </summary>
            ErrorIgnore = 0x00000000,
            /// <summary>
            /// SERVICE_ERROR_NORMAL
            /// </summary>
            ErrorNormal = 0x00000001,
            /// <summary>
            /// SERVICE_ERROR_SEVERE
            /// </summary>
            ErrorSevere = 0x00000002,
            /// <summary>
            /// SERVICE_ERROR_CRITICAL
            /// </summary>
            ErrorCritical = 0x00000003,
            /// <summary>
            /// SERVICE_NO_CHANGE
            /// </summary>
            ServiceNoChange= -1,
        }

        /// <summary>
        ///The ServiceSpecificAccessType enumeration
        ///holds the access rights for a specific service.
        /// </summary>
        [Flags]
        public enum ServiceSpecificAccessType : int
        {
            /// <summary>
            /// SERVICE_QUERY_CONFIG
            /// </summary>
            QueryConfig = 0x00001,
            /// <summary>
            /// SERVICE_CHANGE_CONFIG
            /// </summary>
            ChangeConfig = 0x00002,
            /// <summary>
            /// SERVICE_QUERY_STATUS
            /// </summary>
            QueryStatus = 0x00004,
            /// <summary>
            /// SERVICE_ENUMERATE_DEPENDENTS
            /// </summary>
            EnumerateDependents = 0x00008,
            /// <summary>
            /// SERVICE_START
            /// </summary>
            Start = 0x00010,
            /// <summary>
            /// SERVICE_STOP
            /// </summary>
            Stop = 0x00020,
            /// <summary>
            /// SERVICE_PAUSE_CONTINUE
            /// </summary>
            PausContinue = 0x00040,
            /// <summary>
            /// SERVICE_INTERROGATE
            /// </summary>
            Interrogate = 0x00080,
            /// <summary>
            /// SERVICE_USER_DEFINED_CONTROL
            /// </summary>
            UserDefinedControl = 0x00100,
            /// <summary>
            /// SERVICE_ALL_ACCESS
            /// </summary>
            AllAccess = 0xF01FF
        }

        /// <summary>
        /// The ServiceStartType enumeration
        /// holds flags used to specify the service start types.
        /// </summary>
        [Flags]
        public enum ServiceStartType : int
        {
            /// <summary>
            /// SERVICE_BOOT_START
            /// </summary>
            BootStart = 0x00000000,
            /// <summary>
            /// SERVICE_SYSTEM_START
            /// </summary>
            SystemStart = 0x00000001,
            /// <summary>
            /// SERVICE_AUTO_START
            /// </summary>
            AutoStart = 0x00000002,
            /// <summary>
            /// SERVICE_DEMAND_START
            /// </summary>
            DemandStart = 0x00000003,
            /// <summary>
            /// SERVICE_DISABLED
            /// </summary>
            Disabled = 0x00000004
        }

        #endregion

    }
}
