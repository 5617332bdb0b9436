/*
 * Reads the link time stamp from the assembly's PE file header and returns it in a chosen time
 * zone, local by default.
 */
using System;
using System.Reflection;
using System.IO;

namespace PelbeLix
{
    public static class AssemblyExtension
    {
        public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null)
        {
            var filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            var buffer = new byte[2048];

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            // Offset 60 of the DOS header holds the position of the PE header. The time stamp lies
            // 8 bytes past it, after the signature, machine and section-count fields; only 2048
            // bytes are read, so a header beyond that makes BitConverter throw.
            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // The stamp is seconds since 1970 in UTC and is then converted to the target zone.
            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            var tz = target ?? TimeZoneInfo.Local;
            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }
    }
}
