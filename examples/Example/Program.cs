using System;
using ContractEndPoint;

namespace Example
{
    public class Program
    {
        //
        // prints the service's text, then args[0] as the service repeats it
        public static void Main(string[] args)
        {
            MvcProxy proxy = new MvcProxy();
            Console.WriteLine(proxy.GetText());
            // Needs at least one argument; without one, args[0] throws IndexOutOfRangeException.
            Console.WriteLine(proxy.RepeatText(args[0]));
        }
    }
}
