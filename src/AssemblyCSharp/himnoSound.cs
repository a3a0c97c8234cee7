/*
 * Declares an empty class with a constructor that does nothing.
 */
namespace AssemblyCSharp
{
    public class himnoSound
    {
        public himnoSound()
        {
        }
    }
}
