/*
 * Maps a StatusCode to how a failed in-app purchase is handled by looking up iapFailRes with the
 * status's enum name; a status with no entry gets a new response whose handler is IGNORE.
 */
using System.Collections.Generic;

namespace rot.config
{
    public class HandlerConfig
    {
        public Dictionary<string, HandleIAPFailResponse> iapFailRes = new Dictionary<string, HandleIAPFailResponse>();
        public HandlerConfig()
        { 
        } 

        public HandleIAPFailResponse GetIAPFailHander(StatusCode status)
        {
            HandleIAPFailResponse config;
            if(iapFailRes.TryGetValue(status.ToString(), out config))
            {
                return config;
            }
            return new HandleIAPFailResponse();
        }
    }

    public class HandleIAPFailResponse
    {
        public HandleIAPFailResponse()
        {
            handler = HandleIAPFail.IGNORE;
        }

        public HandleIAPFail handler { get; set; }
    }
}
