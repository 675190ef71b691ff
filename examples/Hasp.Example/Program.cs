using System;
using K_ESCOMPASS_HASP_LIB;

namespace Hasp.Example
{
  // Runs the protection-key check on this machine (no key: -1) and decodes a key-clock date.
  internal static class Program
  {
    private static void Main()
    {
      var hasp = new KHasp();
      Console.WriteLine("HaspCheck() = " + hasp.HaspCheck());
      Console.WriteLine("Hasp_Sub31(\"25\", \"2A\") = " + hasp.Hasp_Sub31("25", "2A"));
      Console.WriteLine("Hasp_Sub31(\"E3\", \"2B\") = " + hasp.Hasp_Sub31("E3", "2B"));
    }
  }
}
