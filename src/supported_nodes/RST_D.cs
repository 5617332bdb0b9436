/*
 * Lists one register for this sensor: a read-only float covering 41000 and 41001.
 */
namespace PelbeLix.supported_nodes
{
    class RST_D : DeviceGeneral
    {
        public RST_D()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Ambient Temperature", RegisterValueFormat.Float));
        }
    }
}
