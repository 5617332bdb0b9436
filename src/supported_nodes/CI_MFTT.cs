/*
 * The empty constructor adds nothing, so the register map comes wholly from DALBETIA_xx.
 */
namespace PelbeLix.supported_nodes
{
    class CI_MFTT : DALBETIA_xx
    {
        public CI_MFTT()
        {
        }
    }
}
