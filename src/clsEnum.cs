/*
 * Declares two numeric enums: one parser kind, and daily, weekly or monthly graph grouping.
 */
namespace BradaNex
{
    public class clsEnum
    {

        public enum ParserType
        {
            Google = 1
        }
        public enum GraphBy
        {
            Daily = 1,
            Weekly = 2,
            Monthly =3

        }

    }
}
