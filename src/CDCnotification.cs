/*
 * Registers a window to receive device-change notifications for one device interface class and
 * unregisters it on disposal. The constructor fills a DEV_BROADCAST_DEVICEINTERFACE filter and
 * passes it, with the window handle, to RegisterDeviceNotification. The returned handle is the
 * only state, and Dispose or the finalizer releases it once.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace PelbeLix
{
    class CDCnotification : IDisposable
    {
        // Device change
        [StructLayout(LayoutKind.Sequential)]
        private struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            /// <summary>
            /// The name is not used when filtering by class, so only one character is declared.
            /// </summary>
            public char dbcc_name;
            /// <summary>
            /// Computed once by marshalling and written into dbcc_size, so the API knows the
            /// structure's length.
            /// </summary>
            public static readonly int Size = Marshal.SizeOf(typeof(DEV_BROADCAST_DEVICEINTERFACE));
        }

        private const int DBT_DEVTYP_DEVICEINTERFACE = 5; // device interface class
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, ref DEV_BROADCAST_DEVICEINTERFACE NotificationFilter, uint Flags);

        [DllImport("user32.dll")]
        private static extern bool UnregisterDeviceNotification(IntPtr handle);
        
        private IntPtr handle;

        private bool disposedValue = false; // To detect redundant calls

        public CDCnotification(IntPtr windowHandle)
        {
            try
            {
                DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE();
                devBroadcastDeviceInterface.dbcc_size = DEV_BROADCAST_DEVICEINTERFACE.Size;
                devBroadcastDeviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
                devBroadcastDeviceInterface.dbcc_classguid = new Guid("{86e0d1e0-8089-11d0-9ce4-08003e301f73}"); // serial port interfaces

                // Flags 0 means hRecipient is a window handle, so notifications arrive as messages
                // to that window. On failure the call returns IntPtr.Zero without throwing, and
                // Dispose then skips the unregister step.
                handle = RegisterDeviceNotification(windowHandle, ref devBroadcastDeviceInterface, 0);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Only the unmanaged handle needs releasing, so disposing and finalizing do the same work;
        /// disposedValue makes any later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                if (IntPtr.Zero != handle)
                {
                    UnregisterDeviceNotification(handle);
                    handle = IntPtr.Zero;
                }

                disposedValue = true;
            }
        }

        ~CDCnotification()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The handle is already released, so the finalizer would have nothing left to do.
            GC.SuppressFinalize(this);
        }
    }
}
