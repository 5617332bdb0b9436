/*
 * Reads the system's IPv4 address-to-MAC table through the native GetIpNetTable call and returns
 * it as managed ARPEntry values, and sends single echo requests that make the system resolve
 * addresses. GetTable calls the native function twice: first to learn the buffer size, then to
 * fill an unmanaged buffer that it walks row by row and frees in a finally block.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ComponentModel;

// Class to access the Windows IpHlpApi C library

namespace PelbeLix
{
	public class ARP
	{
        /// <summary>
        /// One table row: the IPv4 address and the first six bytes of its physical address.
        /// </summary>
        public struct ARPEntry
        {
            public IPAddress IPAddress;
            public byte[] MAC;
        }

		/// <summary>
		/// Mirrors the native row layout field by field: index, address length, eight address
		/// bytes, IPv4 address and entry type. Each row is therefore 24 bytes, the step
		/// PtrToStructure uses to walk the buffer.
		/// </summary>
		private struct MIB_IPNETROW
		{
			[MarshalAs(UnmanagedType.U4)]
			public int dwIndex;
			[MarshalAs(UnmanagedType.U4)]
			public int dwPhysAddrLen;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac0;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac1;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac2;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac3;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac4;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac5;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac6;
			[MarshalAs(UnmanagedType.U1)]
			public byte mac7;
			[MarshalAs(UnmanagedType.U4)]
			public int dwAddr;
			[MarshalAs(UnmanagedType.U4)]
			public int dwType;
						
		}

		[DllImport("IpHlpApi.dll")]
		[return:MarshalAs(UnmanagedType.U4)]
        private static extern int GetIpNetTable(IntPtr pIpNetTable, [MarshalAs(UnmanagedType.U4)] ref int pdwSize, bool bOrder);

		private const int MAXLEN_PHYSADDR = 8;
		private const int ERROR_INSUFFICIENT_BUFFER = 122;

		public static ARPEntry[] GetTable()
		{
			ARPEntry[] arpTable = null;

			int structSize = 0;
			// A zero-sized call is expected to fail with ERROR_INSUFFICIENT_BUFFER and write the
			// needed byte count into structSize; any other result is thrown as a Win32Exception.
			// The false argument asks for the table unsorted.
			int ret = GetIpNetTable(IntPtr.Zero, ref structSize, false);
			if (ret != ERROR_INSUFFICIENT_BUFFER) 
				throw (new Win32Exception(ret));

			// Allocate the memory, do it in a try/finally block, to ensure
			// that it is released.
			IntPtr buffer = IntPtr.Zero;

			try
			{
				// Allocate the memory.
				buffer = Marshal.AllocCoTaskMem(structSize);

				// Obtain the IP-to-physical address mapping table.
				ret = GetIpNetTable(buffer, ref structSize, false);
				if (ret != 0)
					throw (new Win32Exception(ret));

				// The buffer consists firstly of a DWORD holding the number of entries
				// the table contains.
				int Entries = Marshal.ReadInt32(buffer);

				// Now get a pointer to the first entry in the table.
				IntPtr buffptr = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(int)));
				// Create the new table.
				MIB_IPNETROW entry = new MIB_IPNETROW();

				arpTable = new ARPEntry[Entries];
				for (int i = 0; i < Entries; i++)
				{
					entry = (MIB_IPNETROW)Marshal.PtrToStructure(new IntPtr(buffptr.ToInt64()
						+ (i * Marshal.SizeOf(typeof(MIB_IPNETROW)))), typeof(MIB_IPNETROW));

                    // dwAddr holds the address in network byte order. Going through UInt32 keeps
                    // values whose top bit is set positive, because IPAddress rejects the negative
                    // long that sign extension would produce.
                    arpTable[i].IPAddress = new IPAddress((Int64)(UInt32)entry.dwAddr);
                    // Only six of the eight address bytes are kept, whatever dwPhysAddrLen says.
                    arpTable[i].MAC = new byte[] { entry.mac0, entry.mac1, entry.mac2, entry.mac3, entry.mac4, entry.mac5 };
				}
			}
			finally
			{
				Marshal.FreeCoTaskMem(buffer);
			}

			return arpTable;
		}

        public static void PingAll()
        {
            using (Ping testPing = new Ping())
            {
                // Blocks for up to 100 ms; the reply is discarded and a PingException is not caught
                // here.
                testPing.Send("10.255.255.255", 100);
            }
        }

        /// <summary>
        /// Sending to an address on the local subnet makes the system resolve its MAC, so the pair
        /// can then appear in GetTable; DalbetiaEthFinder calls this for each newly found device.
        /// </summary>
        public static void PingIP(IPAddress ip)
        {
            using (Ping testPing = new Ping())
            {
                testPing.Send(ip, 100);
            }
        }
	}
}
