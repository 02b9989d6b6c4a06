/*
 * Produces random strings, integers and doubles. Some methods draw from one shared cryptographic
 * generator, and others create a new System.Random on each call.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace DrameVo.Data.Helpers;

public static class RandomHelper
{
    private static readonly RandomNumberGenerator _randomNumberGenerator = RandomNumberGenerator.Create();

    public const string alphanumericCharSet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
    public const string hexCharSet = "0123456789ABCDEF";

    public static string GenerateRandomString(int length, string charSet)
    {
        return length < 1
            ? throw new ArgumentException("Length must be a positive integer", nameof(length))
            : new string(Enumerable.Repeat(charSet, length).Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
    }

    public static int Generate(int min = 0, int max = int.MaxValue)
    {
        var bytes = new byte[4];
        _randomNumberGenerator.GetBytes(bytes);
        var randomUInt32 = BitConverter.ToUInt32(bytes, 0);

        // Scales the 32-bit value into [0, 1), then into [min, max) by truncation; with min 0 and
        // max 10, a value at half of the range gives 5.
        return (int)(min + ((max - min) * (randomUInt32 / (uint.MaxValue + 1.0))));
    }

    public static double GenerateDouble()
    {
        var buffer = new byte[8];
        _randomNumberGenerator.GetBytes(buffer);
        // Keeps the top 53 bits and divides by 2^53, which gives a double in [0, 1) with even
        // 2^-53 spacing.
        return (BitConverter.ToUInt64(buffer, 0) >> 11) / (double)(1UL << 53);
    }

    public static int GenerateInt(int min = 0, int max = int.MaxValue)
    {
        // max is exclusive, as with Random.Next.
        return new Random().Next(min, max);
    }

    public static double GenerateDouble(int decimalPlaces, double min = 0, double max = 1)
    {
        var random = new Random();

        //First calculate the subrange from which we will get the result
        var range = max - min;

        //calculate the random value
        return Math.Round((random.NextDouble() * range) + min, decimalPlaces);
    }
}
