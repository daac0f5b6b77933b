/*
 * Three registration states whose explicit values set Unregistered to 2 and Registerextwhois28 to
 * 1.
 */
namespace Whois_Extractor_v2._8
{
    internal enum Regi_Type
    {
        Expired = 0, Unregistered = 2, Registerextwhois28 = 1
    }
}
