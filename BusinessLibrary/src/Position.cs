/*
 * Links an investment to how its quantity is split across funds.
 */
namespace BusinessLibrary
{
    public class Position
    {
        public Investment Investment { get; set; }
        public Allocations Allocations { get; set; }
    }
}
