using System;
using com1005;

namespace example
{
    // Fills one TaxInfo from Name=value arguments and logs each value it set.
    class Program
    {
        static void Main(string[] args)
        {
            // Switches the detailed log (Log.txt) on when mx.txt stands beside com1005.dll.
            Log.CheckLog();
            var info = new TaxInfo();
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                string name = equals < 0 ? arg : arg.Substring(0, equals);
                string value = equals < 0 ? "" : arg.Substring(equals + 1);
                var property = typeof(TaxInfo).GetProperty(name);
                if (property == null)
                {
                    Console.WriteLine("TaxInfo has no property " + name);
                    continue;
                }
                property.SetValue(info, value);
                Console.WriteLine("set " + name + " = " + property.GetValue(info));
                Log.WriteLog(name + "=" + value);
                Log.WriteLogMx(name + "=" + value);
            }
        }
    }
}
