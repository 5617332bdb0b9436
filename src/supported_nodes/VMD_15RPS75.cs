/*
 * A unit type whose register list comes entirely from VMD_02RPS54's constructor.
 */
namespace PelbeLix.supported_nodes
{
    class VMD_15RPS75 : VMD_02RPS54
    {
        public VMD_15RPS75() : base()
        {
        }

    }
}
