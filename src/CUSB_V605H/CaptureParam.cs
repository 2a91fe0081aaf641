/*
 * Declares an empty parameter class that has only a default constructor.
 */
namespace CUSB_V605H
{
    class CaptureParam
    {
        public CaptureParam()
        {
        }
    }
}
