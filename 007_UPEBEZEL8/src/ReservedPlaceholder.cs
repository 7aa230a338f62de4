/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace UPE_BEZEL8
{
    public class ReservedPlaceholder
    {
        public ReservedPlaceholder()
        {
        }
    }

}
