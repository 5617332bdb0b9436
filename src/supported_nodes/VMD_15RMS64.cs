/*
 * A unit type that takes its whole register map unchanged from VMD_02RPS54.
 */
namespace PelbeLix.supported_nodes
{
    class VMD_15RMS64 : VMD_02RPS54
    {

        public VMD_15RMS64() : base()
        {
        }

    }
}
