/*
 * Measures connectivity to one host over a long run of pings, then reduces the run to a failure
 * rate and an average round-trip time. PingTest resolves the host name once through
 * GetIPAddressAsString and then pings that one address in a loop with a fixed pause between
 * attempts. Along the way it counts successes and failures and keeps the total, largest and
 * smallest round-trip times. After the loop it places both figures into threshold ranges.
 */
using System;
using System.Linq;
using System.Net;

namespace Valrovio.Framework.Diagnostics
{
    /// <summary>
    /// Tests that the network is up in different ways
    /// </summary>
    public class NetworkTester
    {
        /// <summary>
        /// pings the machine to test connectivity
        /// </summary>
        public static void PingTest()
        {
           
             System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
             string HostToPing = "www.google.com";
             float TotalTestTimeInSeconds = 3600;
             float PingTimeoutInMilliseconds = 1000;
             // 3600 seconds divided by the 1000 ms interval taken as 1.0 second gives 3600
             // attempts, and each attempt also sleeps for that interval, so the loop runs for at
             // least an hour.
             int PingCount = System.Convert.ToInt32((TotalTestTimeInSeconds / (PingTimeoutInMilliseconds / 1000d)));
             int SuccessCount = 0;
             int FailureCount = 0;
             long Totaltime = 0;
             long Max = 0;
             long Min = 0;
             bool bCancel = false;
             long LoopCounter;
             string ipaddress = "";
             int count = 0;

             try
             {
                 // If the host cannot be resolved, the test ends before any ping is sent and no
                 // counts are recorded.
                 ipaddress = GetIPAddressAsString(HostToPing);
             }
             catch (Exception)
             {
                 return;
             }

             for (LoopCounter = 1; LoopCounter <= PingCount; LoopCounter++)
             {
                 DateTime ThisPingDateTimeStart = DateTime.Now;
               
                 try
                 {
                     count++;
                     // Pings the address string resolved at the start, not the host name, so every
                     // attempt goes to that same address.
                     System.Net.NetworkInformation.PingReply pingReply = ping.Send(ipaddress);
                     if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                     {
                         SuccessCount++;
                         Max = Math.Max(Max, pingReply.RoundtripTime);
                         // Min starts at 0, so on the first success Math.Min returns 0 and Min
                         // takes the round-trip time instead; replies of 30 then 20 ms give Min
                         // 30, then 20.
                         Min = Math.Min(Min, pingReply.RoundtripTime) == 0 ? pingReply.RoundtripTime :
                             Math.Min(Min, pingReply.RoundtripTime);
                         Totaltime = Totaltime + pingReply.RoundtripTime;
                     }

                     else
                         FailureCount++;
                 }
                 catch (System.Net.NetworkInformation.PingException pingEx)
                 {
                     // A PingException and any other exception both count as a failed attempt, so
                     // one bad send does not stop the loop.
                     FailureCount++;
                     if (pingEx.InnerException != null)
                     {
                         string strMessage = pingEx.InnerException.Message;
                     }
                 }
                 catch (Exception ex)
                 {
                     FailureCount++;
                     string strMessage = ex.Message;
                 }

                 // PingTimeoutInMilliseconds serves here as the pause between attempts.
                 System.Threading.Thread.Sleep(Convert.ToInt32(PingTimeoutInMilliseconds));
               
                 if (bCancel)
                     break;
             }

             // The rate is failures per success, not per attempt: 36 failures against 3564
             // successes gives 0.0101, which rounds to 0.01.
             double failureRate = Math.Round((double)FailureCount / (double)SuccessCount, 2);
             // Only successful replies add to Totaltime, so the mean is taken over successes; 3564
             // replies totalling 106920 ms give 30.
             double AverageTime = Math.Round((double)Totaltime / (double)SuccessCount, 2);

             // failure rate, much better (unless ping times are gigantic)
             if (failureRate > 0.0 && failureRate < 0.005) { }
               // failure rate, not bad
             else if (failureRate >= 0.005 && failureRate < 0.01) { }

             else if (failureRate >= 0.01 && failureRate < 0.015) { }

               // failure rate, emerging connectivities issues.
             else if (failureRate >= 0.015 && failureRate < 0.02) { }

               // failure rate, poor connectivity
             else if (failureRate >= 0.02 && failureRate < 0.05) { }

             // The ranges are tested in order, so a value of exactly 25 falls in this first
             // branch.
             if (AverageTime <= 25) { }
             // ping average, great.       
             else if (AverageTime >= 25 && AverageTime < 70) { }
             // ping average, good.
             else if (AverageTime >= 70 && AverageTime < 120) { }

               // ping average, poor
             else if (AverageTime >= 120 && AverageTime < 200) { }

               // ping average, very poor
             else if (AverageTime >= 200 && AverageTime < 500) { }
        }
         /// <summary>
         /// return string version of an IP address
         /// </summary>
         /// <param name="strHostName"></param>
         /// <returns></returns>
        public static string GetIPAddressAsString(string strHostName)
        {
            // Resolves the name through DNS and returns the first address as text; a resolution
            // error or an empty result throws, and PingTest turns that into an early return.
            IPAddress[] addresses = Dns.GetHostAddresses(strHostName);
            return addresses[0].ToString();
        }
    }
}
