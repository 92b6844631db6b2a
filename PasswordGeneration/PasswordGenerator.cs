/*
 * Builds random passwords from a pool made of four character sets and places one character from
 * each set in every password. Generate draws each position from the combined pool through a
 * cryptographic byte source, redrawing bytes to avoid modulo bias. It then picks four distinct
 * positions by a random sort and overwrites them with the required characters in shuffled order.
 * CryptoRandom adapts the cryptographic provider to the Random API, and RandomSource holds that
 * instance so its methods can serve as random sort keys.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace PasswordGeneration
{
  internal class PasswordGenerator
  {
    /// <summary>
    /// The length must be at least 4, because four positions are overwritten with the required
    /// characters; a smaller length makes Take(4) return fewer positions and leaves some sets
    /// unrepresented.
    /// </summary>
    public string Generate(int length = 12)
    {
      PasswordGenerator.RandomSource source = new PasswordGenerator.RandomSource();
      string password = string.Empty;
      string str1 = "UJ7R1GY87KP4CTT74Q6ZC92F32J759AZORL1P021E0X4XFKT7OZ385CFL654XDXH";
      string str2 = "KAWJ30Q54M7GI73HH23T3A768IY5CCPPIUJNLD1WOV55P2V38NH0W5NSB9NDXNU3";
      string str3 = "44LZXKGJIC768NY6UHH9G3A6859MQQA2AJX52YTQZX05NC58Y3033B12HXT208W4H";
      string str4 = "WNLVH8B6J604BHA06EJWBJ4ZTB0JUZ3HWXX6QZP52XA1FYWS41E2Z56IMXD6GYQO8ACHW2ZQR6SA6PUYWUJNFR3D8YNS85Q0OS87PC6QREWLOSPY1XM4RBQH72028YXB8WN7T1RB46O5IHHTK8N";
      // str5 is the full pool. Every output position is drawn from it, so characters from any set
      // can also appear outside the four required positions.
      string str5 = (string) PasswordGenerator.ConcatParts((object) str1, (object) str2, (object) str3, (object) str4);
      source.random = new PasswordGenerator.CryptoRandom();

      char ch = PasswordGenerator.CharAt((object) str1, PasswordGenerator.NextRandom((object) source.random, PasswordGenerator.GetLength((object) str1) - 1));
      string part1 = ch.ToString();
      ch = PasswordGenerator.CharAt((object) str2, PasswordGenerator.NextRandom((object) source.random, PasswordGenerator.GetLength((object) str2) - 1));
      string part2 = ch.ToString();
      ch = PasswordGenerator.CharAt((object) str3, PasswordGenerator.NextRandom((object) source.random, PasswordGenerator.GetLength((object) str3) - 1));
      string part3 = ch.ToString();
      ch = PasswordGenerator.CharAt((object) str4, PasswordGenerator.NextRandom((object) source.random, PasswordGenerator.GetLength((object) str4) - 1));
      string required = (string) PasswordGenerator.ConcatParts((object) part1, (object) part2, (object) part3, (object) ch.ToString());
      // Sorting by a random bool key splits the four characters into two groups, with false first.
      // OrderBy is stable, so characters keep their order within a group.
      required = new string(((char[]) PasswordGenerator.ToCharArray2((object) required)).OrderBy<char, bool>(new Func<char, bool>(source.CoinFlip)).ToArray<char>());

      RNGCryptoServiceProvider cryptoServiceProvider = new RNGCryptoServiceProvider();
      try
      {
        byte[] single = null;
        byte[] numArray = new byte[length];
        // Rejection bound for the modulo below: bytes above limit are redrawn so that value %
        // the pool's length favours no index. A pool longer than 256 characters needs no rejection.
        int limit = (int) byte.MaxValue - 256 % Math.Min(256, PasswordGenerator.GetLength((object) str5));
        PasswordGenerator.FillRandomBytes((object) cryptoServiceProvider, (object) numArray);
        char[] chArray1 = new char[length];
        for (int index = 0; index < length; ++index)
        {
          byte value = numArray[index];
          // Only a redrawn byte that is no greater than limit ends this loop.
          while ((int) value > limit)
          {
            if (single == null)
              single = new byte[1];
            PasswordGenerator.FillRandomBytes((object) cryptoServiceProvider, (object) single);
            value = single[0];
          }
          chArray1[index] = PasswordGenerator.CharAt((object) str5, (int) value % PasswordGenerator.GetLength((object) str5));
        }
        password = new string(chArray1);
      }
      finally
      {
        if (cryptoServiceProvider != null)
          PasswordGenerator.DisposeObject((object) cryptoServiceProvider);
      }

      int[] numArray1 = new int[length];
      for (int index = 0; index < length; ++index)
        numArray1[index] = index;
      // Each index gets a fresh random key whatever its value, so the sort shuffles the indices.
      // Taking the first four gives four distinct positions.
      int[] positions = numArray1.OrderBy<int, int>(new Func<int, int>(source.NextInt)).Take<int>(4).ToArray<int>();
      char[] chArray2 = password.ToArray<char>();
      for (int index = 0; index < positions.Length; ++index)
        chArray2[positions[index]] = PasswordGenerator.CharAt((object) required, index);
      password = new string(chArray2);
      return password;
    }

    internal static object ConcatParts(object o, object s, object w, object x)
    {
      return (object) string.Concat((string) o, (string) s, (string) w, (string) x);
    }

    internal static int GetLength(object o) => ((string) o).Length;

    internal static int NextRandom(object o, int s) => ((Random) o).Next(s);

    internal static char CharAt(object o, int s) => ((string) o)[s];

    internal static object ToCharArray2(object o) => (object) ((string) o).ToCharArray();

    internal static void FillRandomBytes(object o, object s)
    {
      ((RandomNumberGenerator) o).GetBytes((byte[]) s);
    }

    internal static void DisposeObject(object o) => ((IDisposable) o).Dispose();

    private sealed class CryptoRandom : Random
    {
      private readonly RNGCryptoServiceProvider generator = new RNGCryptoServiceProvider();

      protected override double Sample()
      {
        byte[] buffer = new byte[8];
        this.generator.GetBytes(buffer);
        // Keeps the top 53 bits of a 64-bit value and divides by 2^53, giving a double in [0, 1).
        // The largest result is (2^53 - 1) / 2^53, so Next(n) never reaches n.
        return (double) (BitConverter.ToUInt64(buffer, 0) >> 11) / 9007199254740992.0;
      }

      /// <summary>
      /// Routes the parameterless Next through Sample so it also uses the cryptographic bytes,
      /// returning 0 to int.MaxValue - 1.
      /// </summary>
      public override int Next() => this.Next(int.MaxValue);
    }

    private sealed class RandomSource
    {
      /// <summary>
      /// Must be set before CoinFlip or NextInt is used; Generate assigns it right after creating
      /// the source.
      /// </summary>
      public Random random;

      internal bool CoinFlip(char s) => RandomSource.NextBounded((object) this.random, 2) % 2 == 0;

      internal int NextInt(int x) => RandomSource.NextAny((object) this.random);

      internal static int NextBounded(object o, int s) => ((Random) o).Next(s);

      internal static int NextAny(object o) => ((Random) o).Next();
    }
  }
}
