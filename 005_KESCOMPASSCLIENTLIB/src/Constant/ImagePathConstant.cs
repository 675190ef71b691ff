/*
 * Declares a public class whose only member is an empty parameterless constructor.
 */
namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    public class ImagePathConstant
    {
        public ImagePathConstant()
        {
        }
    }
}
