using System.Collections.Generic;
using Pelranix.Components.Tobit.TobitConnector;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Components.Tobit.TobitConnector
{
    public class TobitConnector
    {
        public static IApplicationClass ConnectToTobit
          ( 
            bool developerTestMode,
            bool tryToUseTobit66,
            bool tryToUseTobit8,
            MapiNoConnectionException tobitException,
            bool createNoConnectionAppOnError,
            bool tobit66LibaryDebugOutputEnabled,
            string  tobit66LogFileName
              
          )
        {
           IApplicationClass tobit=null;

            try
            {
                // Test mode skips both real libraries.
                if (developerTestMode)
                {
                    tobit = new Tobit.Test.ApplicationClass();
                }
                else
                {
                    try
                    {
                        if (tryToUseTobit8)
                        {
                            
                                tobit = new Tobit.Tobit8.ApplicationClass();
                        }
                    }
                    catch (WrongVersionException)
                    {
                        // The older library is tried after the newer one reported a wrong
                        // version, or on its own when the newer flag is false (below).
                        if (tryToUseTobit66)
                        {
                            tobit = new Tobit.Tobit66.ApplicationClass(tobit66LibaryDebugOutputEnabled, tobit66LogFileName);
                        }

                    }
                    if (!tryToUseTobit8 && tryToUseTobit66)
                    {
                        tobit = new Tobit.Tobit66.ApplicationClass(tobit66LibaryDebugOutputEnabled, tobit66LogFileName);
                    }
                }

            }
            catch (MapiNoConnectionException ex)
            {

                // Details are appended to the caller's exception, so it must not be null.
                tobitException.DetailList.AddRange(ex.DetailList);
            }

            if (tobit == null && createNoConnectionAppOnError)
            {
                // Reached when every attempt failed or none was enabled, for example with both
                // flags false: on request the caller gets a usable object carrying the collected
                // details instead of null.
                tobit = new NoConnectionApplication(tobitException);
            }

            return tobit;
        }
    }
}
