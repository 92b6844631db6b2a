/*
 * Static accessors that hand out fixed strings and string arrays for the crypto keys, the salt and
 * the older passwords, and newly generated strings for the current passwords. The generated values
 * come from PasswordGenerator, so each call to one of those methods yields a new random string
 * rather than a stored one.
 */
using PasswordGeneration;

namespace Bis.SecureInfo
{
  public class Declares
  {
    public static string BIS_CRYPTO_DBUSER_PWHASH()
    {
      return "C3CH2T4DFHM9B145DU51M14010ETTFLFW4DDB46ULO5UMNLI69UKI28CLP";
    }

    public static string BIS_CRYPTO_DBUSER_VIKEY()
    {
      return "2NTN3TXFC383D5958X2TTWN9SKY37XUTV26FW38AA28I9WJFC52VW7If";
    }

    public static string BIS_CRYPTO_SALTKEY()
    {
      return "J2B1DYT92KEQCVXA4RD2KMH64KT32BBBHB7IIFRRIDYV8C24PKID6M344Z9SAD31";
    }

    /// <summary>
    /// Builds a new generator on every call, so repeated calls give different 12-character values;
    /// a caller that needs the same value twice must keep the first result.
    /// </summary>
    public static string BIS_LOGBUCH_QUERY_PWD()
    {
      return new PasswordGenerator().Generate(12);
    }

    public static string BIS_LOGBUCH_W_PWD()
    {
      // Uses length 23, the only generated password here that is not 12 characters long.
      return new PasswordGenerator().Generate(23);
    }

    public static string BIS_DB9000_QUERY_PWD()
    {
      return new PasswordGenerator().Generate(12);
    }

    public static string BIS_DB9000_W_PWD()
    {
      return new PasswordGenerator().Generate(12);
    }

    public static string BIS_MGTSSSRSVWR_PWD()
    {
      return new PasswordGenerator().Generate(12);
    }

    public static string BIS_MGTSSSRSVWR_OLD_PWD()
    {
      return "C3CH2T4DFHM9B145DU51M14010ETTFLFW4DDB46ULO5UMNLI69UKI28CLP";
    }

    public static string BIS_LOGBUCH_QUERY_OLD_PWD()
    {
      return "IC55854QPD8K81GUERKEW2NU1XV38RAMIB7VFOJUKOJ3OHI4Y3NG35JWFJ5TRILX";
    }

    public static string BIS_LOGBUCH_W_OLD_PWD()
    {
      return "RTT192BKY1TV383Y97YIJB5OO79W7H6991U1I49OCX6G28VYI1F384B9G11579K5";
    }

    public static string BIS_DB9000_QUERY_OLD_PWD()
    {
      return "WKO7AEQH3SZPCWV89RAAGO19MKHTK217YQZ8O97ZGPB3HJE948AMSJ9T";
    }

    public static string BIS_DB9000_W_OLD_PWD()
    {
      return "Tfi3896J96A46Q4OU7KJBV62L90Y9817WAU18I0XYJ3UZJJE9O3N6D783Y7Y0X9";
    }

    /// <summary>
    /// Returns a new three-element array on every call, so a caller that changes its entries does
    /// not affect later calls.
    /// </summary>
    public static string[] BIS_CRYPTO_AD_KEY()
    {
      return new string[3]{ "2016625M2C2WM7UV3I3EI8ADMAVK0WMMEGS7SI2KUXP39YK87I51", "JEQ5P0T7F5DLA810JZ1O08IIXB629360YT6TQ5005JNQO", "H6GBHRRRJSE3O9GGRZ0EGEJVPJ68UDRI1EB6G85WBR49MGCHVC8NSMSYGC" };
    }

    public static string[] BIS_CRYPTO_UA_KEY()
    {
      return new string[3]{ "RSR92FDYGFD6G35LTJV0R1O03S88T0F983R8GG7QGQ9IS9U538", "NBSU8A2B8JUFNQ2NIL605EI95PS4RUZG54BU6GVURIUSF8JZZLE5565P", "WUZY6N1204K3O0664ZRNAY91YG26PF4CGU2YETB6ZHP680IHK55M952PWCHZ9Q8VV" };
    }

    public static string BIS_SMARTCLIENT_USER_PWD()
    {
      return new PasswordGenerator().Generate(12);
    }
  }
}
