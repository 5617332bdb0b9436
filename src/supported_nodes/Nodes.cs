/*
 * Static registry mapping numeric device IDs to node classes. LoadSupportedNodes fills a shared
 * dictionary whose keys come from DeviceId.GetDeviceId with three parts, GetNodeTypeIfSupported
 * looks an ID up and falls back to DeviceGeneral, and SupportedDeviceIDs copies out the keys.
 * LoadSupportedNodes must run before the other two are useful: until then every lookup yields
 * DeviceGeneral and the ID list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelbeLix.supported_nodes
{
    public static class Nodes
    {
        /// <summary>
        /// Shared by all callers for the life of the process; keys are unique, but several keys may
        /// map to the same type.
        /// </summary>
        static Dictionary<uint, Type> supportedDeviceTypes = new Dictionary<uint, Type>();

        /// <summary>
        /// Uses Dictionary.Add, which throws ArgumentException on a key already present, so a
        /// second call, or two entries producing the same ID, fails at that entry and stops loading
        /// the rest.
        /// </summary>
        public static void LoadSupportedNodes()
        {
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(0x1234, 0, 1), typeof(CI_ioNode));

            // Consecutive third parts under 0xFB map to CI_ node types; no entry passes (01, 0xFB,
            // 01).
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 00), typeof(CI_MFTT));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 02), typeof(CI_co2_s8_uart));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 03), typeof(CI_gpio));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 04), typeof(CI_led));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 05), typeof(CI_pwm_out));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 06), typeof(CI_pwm_in));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFB, 07), typeof(CI_NTCSimulation));


            // Two IDs, 0xC8/0x48 and 0xC8/0x7E, share DALBETIA_03EM23, and the next pair shares
            // DALBETIA_03R13; each still counts separately in SupportedDeviceIDs.
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x48), typeof(DALBETIA_03EM23));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x7E), typeof(DALBETIA_03EM23));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x49), typeof(DALBETIA_03R13));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x6E), typeof(DALBETIA_03R13));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC9, 0x00), typeof(DALBETIA_02JAS01));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC9, 0x2A), typeof(DALBETIA_02A55));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x4F), typeof(VMD_02RPS54));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x8E), typeof(VMD_02RPS66_02RPS78));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x92), typeof(VMD_02RPS66_02RPS78));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x7D), typeof(VMD_15RMS64));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x5E), typeof(VMD_15RPS75));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x3A), typeof(VMD_17RPS01));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x1C), typeof(VMC_17RP01));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x25), typeof(VMS_17HB01));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x22), typeof(VMS_17C01));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x40), typeof(VMN_17LMP01));
            // BELTEVIA_VMC_FAN is reached from three IDs, one under 0xC8 and two under 0xD2.
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x5D), typeof(BELTEVIA_VMC_FAN));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xD2, 0x01), typeof(BELTEVIA_VMC_FAN));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xD2, 0x02), typeof(BELTEVIA_VMC_FAN));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x05), typeof(VMS_05C08));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x4E), typeof(VMS_05HB07));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x2A), typeof(VMS_05MB01));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x3E), typeof(VMN_05LM02));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x17), typeof(RST_D));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x39), typeof(T87C2055));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x38), typeof(T87RF2025));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x45), typeof(VMS_02C05));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x46), typeof(VMS_02HB04));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x44), typeof(VMC_02VJ04));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0x00, 0x1B), typeof(CVE_RF));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0x00, 0x1D), typeof(CVE_RF_EP));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0x00, 0x2B), typeof(CVE_RF_EP));
            // The middle part is written in decimal here: 250 equals 0xFA, the same value used by
            // HCF_HCW and the later 0xFA entries.
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 250, 0x10), typeof(CVE_RF_EP));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0x00, 0x22), typeof(CCU12T20));


            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x00), typeof(HCF_HCW));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x01), typeof(hr92_hce80_zone));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(02, 0xFF, 0x04), typeof(hr92));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(03, 0xFF, 0x02), typeof(HCE80));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0x00, 0x14), typeof(CVE_RF_U1));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(02, 0xFA, 0x05), typeof(heat_cool_demand_receiver));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(02, 0xFA, 0x06), typeof(heat_cool_demand_producer));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x07), typeof(production_node));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x08), typeof(selneria_vms_vmn));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x02), typeof(SelneriaFanNode));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x09), typeof(Heat_Cool_Switch));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x0A), typeof(RamsesRepeater));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x0B), typeof(FanController));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x0C), typeof(FanSensor));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x0D), typeof(GossipClientRAM));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x0E), typeof(GossipMaster));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFA, 0x0F), typeof(GossipCollectorRAM));

            // VMD_22RES22_22RPS44 again serves two IDs, 0xC8/0x53 and 0xC8/0x74.
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x53), typeof(VMD_22RES22_22RPS44));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x74), typeof(VMD_22RES22_22RPS44));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x7C), typeof(DFGT_03MC18));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x50), typeof(VMS_15C16));
            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x51), typeof(VMS_15CM17));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xFF, 0xFF), typeof(flyingfish));

            supportedDeviceTypes.Add(DeviceId.GetDeviceId(01, 0xC8, 0x83), typeof(VMD_07RPS13));
        }


        /// <summary>
        /// Returns the correct type from the dictionary, if the deviceId is unkown, default to DeviceGeneral
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static Type GetNodeTypeIfSupported(uint deviceId)
        {
            // Unknown IDs, including every ID before LoadSupportedNodes has run, fall through to
            // typeof(DeviceGeneral), so the result is never null.
            if (supportedDeviceTypes.ContainsKey(deviceId))
            {
                return supportedDeviceTypes[deviceId];
            }
            else
            {
                return typeof(DeviceGeneral);
            }
                       
        }

        /// <summary>
        /// Builds a new array on every read, sized to the dictionary's count, so changing the
        /// returned array leaves the registry untouched.
        /// </summary>
        public static uint[] SupportedDeviceIDs
        {
            get
            {
                uint[] result = new uint[supportedDeviceTypes.Count];
                int index = 0;
                
                // Fills in the order Dictionary enumerates its keys, which the Dictionary class
                // does not guarantee to match insertion order.
                foreach (uint deviceIds in supportedDeviceTypes.Keys)
                {
                    result[index++] = deviceIds;
                }
                return result;
            }
        }
    }
}
