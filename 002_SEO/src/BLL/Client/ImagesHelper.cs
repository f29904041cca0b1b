/*
 * Declares an empty public class in the BLL.Client namespace.
 */
using System.Web;
using Common;

namespace BLL.Client
{
    public class ImagesHelper
    {
    }
}
