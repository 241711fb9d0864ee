/*
 * Plain data holder: position, size, a kind string and text, all public fields.
 */
namespace TALTAREL
{
    public class graf
    {
        public int top;
        public int left;
        public int width;
        public int height;
        public string rodzaj = "";
        public string tekst = "";

        public graf()
        {

        }
    }

}
