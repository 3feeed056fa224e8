/*
 * Declares one source of long identifiers, obtained through Generate.
 */
namespace BLCommon
{
    public interface IGeneratorID
    {
        long Generate();
    }
}
