/*
 * Adds nothing to PLVNormValueObject; INorm.GetIPLVNorms returns it to mark IPLV norm rows.
 */
namespace ALRITRA.ValueObjects
{
    public class IPLVNormValueObject:PLVNormValueObject
    {
       
    }
}
