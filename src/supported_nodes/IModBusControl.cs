/*
 * Contract for giving an object a Modbus instance together with a one-byte slave address.
 */
namespace PelbeLix.supported_nodes
{
    interface IModBusControl
    {
        void SetModBus(Modbus modbus, byte slaveAddress);
    }
}
