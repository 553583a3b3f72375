// Stand-in for EtherX, the LAN search tool that indFace2x starts from EtherX\EtherX.exe beside
// the program. It searches nothing: it says what it is and exits.
using System;

namespace EtherX
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("EtherX stand-in: the LAN search tool is not part of this build.");
        }
    }
}
