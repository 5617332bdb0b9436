/*
 * Pairs an IP address with an optional six-byte MAC and formats the two for display.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace PelbeLix
{
    public class IpMacInfo
    {
        public IpMacInfo(IPAddress _IpAddress, byte[] _MacAddress)
        {
            this.Ip = _IpAddress;
            this.Mac = new byte[6];
            // Copies only the first six bytes, so later changes to the caller's array don't show
            // here; an array shorter than six bytes makes Array.Copy throw.
            Array.Copy(_MacAddress, this.Mac, this.Mac.Length);
        }
        /// <summary>
        /// Mac stays null here, so ToString shows "Mac Unknown".
        /// </summary>
        public IpMacInfo(IPAddress _IpAddress)
        {
            this.Ip = _IpAddress;
        }
        public override string ToString()
        {
            return "IP: " + Ip.ToString() + " MAC: " + FormatMac(Mac, '-');
        }

        public IPAddress Ip { get; set; }

        public Byte[] Mac { get; set; }

        /// <summary>
        /// Returns "Mac Unknown" for null, empty or under-six-byte arrays and ignores bytes past
        /// the sixth. For example, bytes 00 1A 2B 3C 4D 5E with '-' give "00-1A-2B-3C-4D-5E".
        /// </summary>
        public string FormatMac(byte[] macArray, char separator)
        {
            // Exit if array is null
            if (macArray == null)
                return "Mac Unknown";

            // Exit if array size is zero
            if (macArray.Length == 0)
                return "Mac Unknown";

            // Create String object
            StringBuilder sb = new StringBuilder(17);

            // Exit if macArray is less than expected
            if (macArray.Length < 6)
                return "Mac Unknown";

            // Append characters to String
            sb.Append(macArray[0].ToString("X2")); sb.Append(separator);
            sb.Append(macArray[1].ToString("X2")); sb.Append(separator);
            sb.Append(macArray[2].ToString("X2")); sb.Append(separator);
            sb.Append(macArray[3].ToString("X2")); sb.Append(separator);
            sb.Append(macArray[4].ToString("X2")); sb.Append(separator);
            sb.Append(macArray[5].ToString("X2"));

            // Return result
            return sb.ToString();
        }
    }
}
