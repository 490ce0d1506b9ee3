using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Cloud;

namespace Example
{
    /// <summary>
    /// Does the caller's part: prints the device report, then fetches the URL given, if any, with
    /// the second argument as the POST body.
    /// </summary>
    internal static class Example
    {
        static void Main(string[] args)
        {
            foreach (var pair in new SystemInfoProvider().Provide())
            {
                Console.WriteLine(pair.Key + ": " + pair.Value);
            }

            if (args.Length > 0)
            {
                byte[] body = args.Length > 1 ? Encoding.UTF8.GetBytes(args[1]) : null;
                new WWWCreator().Create(args[0], body, new Dictionary<string, string>(), response => Console.Write(response));
            }
        }
    }
}
