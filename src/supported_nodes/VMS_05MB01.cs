/*
 * Adds no registers; its list is whatever DeviceGeneral itself provides.
 */
namespace PelbeLix.supported_nodes
{
    class VMS_05MB01: DeviceGeneral
    {
        public VMS_05MB01()
        {
        }
    }
}
