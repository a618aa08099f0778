/*
 * Adds nothing to PLVNormValueObject; INorm and IPLV both return it from GetNPLVNorms.
 */
namespace ALRITRA.ValueObjects
{
    public class NPLVNormValueObject:PLVNormValueObject
    {
        
    }
}
