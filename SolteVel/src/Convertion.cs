/*
 * Declares a constructor and two methods, all with empty bodies.
 */
namespace SolteVel
{
    public class Convertion
    {
        public Convertion()
        {

        }

        public void unixTime()
        {

        }

        public void pacificTime()
        {

        }
    }
}
