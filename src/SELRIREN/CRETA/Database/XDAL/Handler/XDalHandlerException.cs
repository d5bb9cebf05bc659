/*
 * Reads the XDal.ThrowException application setting once and caches it, telling XDAL code whether
 * to rethrow caught exceptions; a missing or unparsable value means false.
 */
using System.Configuration;

namespace SELRIREN.CRETA.Database.XDAL.Handler
{
    public static class XDalHandlerException
    {
        
        static bool? _shallXdalThrowException;

        public static bool ShallXDalThrowException
        {
            get
            {
                // After the first read the cached value is returned, so changes to the setting at
                // run time are not picked up.
                if (!_shallXdalThrowException.HasValue)
                {
                    bool result;
                    _shallXdalThrowException = bool.TryParse(
                        ConfigurationManager.AppSettings["XDal.ThrowException"], out result)
                        ? result
                        : false;
                }

                return _shallXdalThrowException.Value;
            }
        }
    }
}
