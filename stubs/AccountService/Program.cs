// Stand-in for the maker's account service, which can't be had here. It keeps its accounts in
// memory and answers the JSON POSTs of AppsApiWrapper with that library's own contract types.
using System;
using System.Threading;

namespace AccountService
{
    public static class Program
    {
        /// <summary>
        /// AccountService [PORT [COMPANY_ID [SESSION_SECONDS]]], defaults 8731, "1" and 3600.
        /// </summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            var companyId = args.Length > 1 ? args[1] : "1";
            var timeToLive = args.Length > 2 ? int.Parse(args[2]) : 3600;
            using (new Service(port, companyId, timeToLive))
            {
                Console.WriteLine("Account service stand-in on port {0}, company {1}, sessions of {2} s", port, companyId, timeToLive);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
